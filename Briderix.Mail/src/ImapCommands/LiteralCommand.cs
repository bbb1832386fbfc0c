/*
 * Sends a command given as raw text, optionally followed by a literal of bytes, and gathers every
 * response line it is offered. When a buffer is given, the command ends in {n} with the buffer's
 * byte count, and the bytes are written once the server sends a continuation. The collected lines
 * are returned as an array.
 */
using Briderix.Mail;
using System.Collections.Generic;

namespace ImapCommands
{
        internal class LiteralCommand : ImapCommand
        {
                internal List<ImapResponse> Responses = new List<ImapResponse>();

                public LiteralCommand(string command, Imap imap)
                        : base(command, imap)
                {
                }

                public LiteralCommand(string command, byte[] buffer, Imap imap)
                        : base(command, imap)
                {
                        this.LiteralData = buffer;
                }

                /// <summary>
                /// Each line is recorded before it is checked, and only a continuation is claimed,
                /// by sending the whole buffer.
                /// </summary>
                public override bool ProcessData(ImapResponse data)
                {
                        this.Responses.Add(data);
                        if (data.ResponseType == ImapResponseType.Continuation)
                        {
                                this.Client.WriteBytes(this.LiteralData, 0, this.LiteralData.Length);
                                return true;
                        }
                        return false;
                }

                protected override string InternalToString()
                {
                        string text = "";
                        text += this.Name;
                        if (this.LiteralData != null)
                        {
                                text = text + " {" + this.LiteralData.Length + "}";
                        }
                        return text;
                }

                protected override object InternalComplete()
                {
                        return this.Responses.ToArray();
                }
        }
}
