/*
 * Event data pairing the server response behind an update with the messages it concerns. Both
 * references are set at construction and cannot be reassigned by callers.
 */
using System;

namespace Briderix.Mail
{
        public class ImapUpdateEventArgs : EventArgs
        {
                public ImapResponse Response
                {
                        get;
                        private set;
                }

                public ImapMessage[] Messages
                {
                        get;
                        private set;
                }

                internal ImapUpdateEventArgs(ImapResponse response, ImapMessage[] messages)
                {
                        this.Response = response;
                        Messages = messages;
                }
        }
}
