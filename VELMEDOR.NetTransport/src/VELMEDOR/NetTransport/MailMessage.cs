/*
 * Holds one received mail as plain strings for callers of MailReceive.GetMessages. Each property
 * only reads or writes its backing field, with no checks of its own.
 */
using System;

namespace VELMEDOR.NetTransport
{
    /// <summary>
    /// SMTP 送出郵件
    /// </summary>
    public class MailMessage
    {
        /// <summary>
        /// GetMessages fills this from the POP3 message's Uid and also uses it to name the folder
        /// that receives a saved .eml copy.
        /// </summary>
        private string _MailID;
        private string _From;
        /// <summary>
        /// GetMessages fills To and CC, like From, with the mail library's ToString of the address
        /// list, so each holds a single string.
        /// </summary>
        private string _To;
        private string _CC;
        private string _Subject;
        /// <summary>
        /// This holds text, not a DateTime. GetMessages stores the message date through
        /// ToLongDateString, so it has no time of day and follows the current culture's format.
        /// </summary>
        private string _CreateDate;
        private string _Body;
        /// <summary>
        /// Holds file paths or names as strings, not attachment content. GetMessages may leave it
        /// null when it writes none.
        /// </summary>
        private string[] _Attachments;

        /// <summary>
        /// 郵件 ID
        /// </summary>
        public String MailID
        {
            set
            {
                _MailID = value;
            }
            get
            {
                return _MailID;
            }
        }

        /// <summary>
        /// 送件者
        /// </summary>
        public String From
        {
            get
            {
                return _From;
            }
            set
            {
                _From = value;
            }
        }

        /// <summary>
        /// 收件者
        /// </summary>
        public String To
        {
            get
            {
                return _To;
            }
            set
            {
                _To = value;
            }
        }

        /// <summary>
        /// 副本
        /// </summary>	
        public String CC
        {
            get
            {
                return _CC;
            }
            set
            {
                _CC = value;
            }
        }

        /// <summary>
        /// 標題
        /// </summary>
        public String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        /// <summary>
        /// 內容
        /// </summary>
        public String Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
            }
        }
        /// <summary>
        /// 附件
        /// </summary>
        public String[] Attachments
        {
            get
            {
                return _Attachments;
            }
            set
            {
                _Attachments = value;
            }
        }

        /// <summary>
        /// 傳送日期時間
        /// </summary>
        public String CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                _CreateDate = value;
            }
        }
    }
}
