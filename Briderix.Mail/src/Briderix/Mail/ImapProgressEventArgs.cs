/*
 * Progress event data for a message transfer. It adds the message being transferred to the
 * position, length and final flag kept by the base class.
 */
namespace Briderix.Mail
{
        public class ImapProgressEventArgs : ProgressEventArgs
        {
                public ImapMessage Message
                {
                        get;
                        private set;
                }

                internal ImapProgressEventArgs(ImapMessage message, long position, long length, bool final)
                        : base(position, length, final)
                {
                        Message = message;
                }
        }
}
