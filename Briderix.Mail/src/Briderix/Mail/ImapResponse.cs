using System;
using System.Globalization;

namespace Briderix.Mail
{
        /// <summary>
        /// Parses one server reply line into its tag, status, response code, operation and trailing
        /// text; a reply with no tag, "+" or "*" in front is kept as Raw.
        /// </summary>
        public class ImapResponse
        {
                internal int LiteralSize = 0;
                private ImapStatus m_Status;
                private ImapCode m_Code;
                internal string Raw = null;
                private string m_Explanation = string.Empty;
                private string m_Operation = null;
                private ImapResponseType m_ResponseType = ImapResponseType.Status;
                internal bool HasLiteral = false;
                private Imap imap;
                private string m_Value = "";
                private string m_CodeValue = "";
                private string m_Tag = "";

                internal ImapResponse()
                {
                }

                internal ImapResponse(string response, Imap imap)
                {
                        this.Raw = response;
                        this.imap = imap;
                        // LIST and LSUB replies get their mailbox name decoded before splitting,
                        // so Explanation already carries the readable name.
                        string response2 = this.FixResponse(response);
                        string text = response2.Trim();
                        int num = text.IndexOf(" ");
                        // A reply with no space is a single token, so the whole text becomes the
                        // first word.
                        if (num == -1)
                        {
                                num = text.Length;
                        }
                        string text2 = text.Substring(0, num);
                        if (text2 == "+")
                        {
                                this.m_ResponseType = ImapResponseType.Continuation;
                        }
                        else if (text2 == "*")
                        {
                                this.m_ResponseType = ImapResponseType.Data;
                                // Only the last "{n}" counts, so a reply like "* 1 FETCH (BODY
                                // {342}" sets LiteralSize to 342 and HasLiteral to true.
                                int num2 = this.Raw.LastIndexOf('{');
                                if (num2 != -1)
                                {
                                        num2++;
                                        int num3 = this.Raw.IndexOf('}', num2);
                                        // A brace not followed by a digit is not a literal length;
                                        // a number too large for int is dropped by the empty catch
                                        // and HasLiteral stays false.
                                        if (num3 != -1 && char.IsDigit(this.Raw[num2]) && this.Raw.Substring(num3 + 1).Trim().Length == 0)
                                        {
                                                try
                                                {
                                                        this.LiteralSize = Convert.ToInt32(this.Raw.Substring(num2, num3 - num2));
                                                        this.HasLiteral = true;
                                                }
                                                catch
                                                {
                                                }
                                        }
                                }
                        }
                        else
                        {
                                this.m_ResponseType = ImapResponseType.Status;
                        }
                        // Pulled back by one so the search for the second space starts inside the
                        // string instead of past its end.
                        if (num == text.Length)
                        {
                                num = text.Length - 1;
                        }
                        int num4 = text.IndexOf(" ", num + 1);
                        string text3 = "";
                        int num5 = -1;
                        if (num4 != -1)
                        {
                                text3 = text.Substring(num + 1, num4 - (num + 1));
                                num5 = text.IndexOf(" ", num4);
                                text3.ToUpper(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                                text3 = text.Substring(num + 1);
                        }
                        string text4 = text3;
                        // Comparison is case-sensitive, because the ToUpper result above is
                        // discarded; a lower-case "ok" falls through to the untagged branch.
                        if (text4 == "OK")
                        {
                                this.m_Status = ImapStatus.Ok;
                                this.m_Tag = text2;
                        }
                        else if (text4 == "BAD")
                        {
                                this.m_Status = ImapStatus.Bad;
                                this.m_Tag = text2;
                        }
                        else if (text4 == "NO")
                        {
                                this.m_Status = ImapStatus.No;
                                this.m_Tag = text2;
                        }
                        else if (text4 == "PREAUTH")
                        {
                                this.m_Status = ImapStatus.PreAuth;
                                this.m_Tag = text2;
                        }
                        else if (text4 == "BYE")
                        {
                                this.m_Status = ImapStatus.Bye;
                                this.m_Tag = text2;
                        }
                        else
                        {
                                this.m_Status = ImapStatus.None;
                                this.m_Tag = "";
                                // A tagged line without a known status word is not parsed further.
                                if (text2 != "+" && text2 != "*")
                                {
                                        this.m_ResponseType = ImapResponseType.Raw;
                                        return;
                                }
                                this.m_Value = text3;
                                string text7 = this.m_Value.ToUpper(CultureInfo.InvariantCulture);
                                // For these operations the word after "*" is the operation itself,
                                // so Value stays empty and Explanation holds the list that
                                // follows.
                                if (text7 == "CAPABILITY" || text7 == "LIST" || text7 == "FLAGS" || text7 == "LSUB" || text7 == "SEARCH")
                                {
                                        this.m_Operation = this.m_Value;
                                        this.m_Value = "";
                                }
                                else
                                {
                                        // Otherwise the second word is a value and the third the
                                        // operation, as in "* 12 EXISTS" giving Value "12" and
                                        // Operation "EXISTS".
                                        int num6 = text.IndexOf(" ", num4 + 1);
                                        if (num6 == -1)
                                        {
                                                this.m_Operation = text.Substring(num4 + 1, text.Length - (num4 + 1));
                                        }
                                        else
                                        {
                                                this.m_Operation = text.Substring(num4 + 1, num6 - (num4 + 1));
                                                this.m_Operation.ToUpper(CultureInfo.InvariantCulture);
                                        }
                                        num5 = num6;
                                }
                        }
                        if (this.m_Status != ImapStatus.None)
                        {
                                int num7 = text.IndexOf("[", num4 + 1);
                                // A response code is read only when "[" directly follows the
                                // status word; a bracket elsewhere is left in Explanation.
                                if (num7 == num4 + 1)
                                {
                                        int num8 = text.IndexOf("]", num7 + 1);
                                        string text6 = text.Substring(num7 + 1, num8 - num7 - 1);
                                        int num9 = text6.IndexOfAny(Imap.ResponseSplitChars);
                                        string text8;
                                        if (num9 == -1)
                                        {
                                                text8 = text6;
                                        }
                                        else
                                        {
                                                text8 = text6.Substring(0, num9);
                                        }
                                        text8.ToUpper(CultureInfo.InvariantCulture);
                                        // With no split character num9 is -1, so the code value
                                        // becomes the whole bracket text.
                                        string cstr_CodeValue = text6.Substring(num9 + 1);
                                        string text9 = text8;
                                        switch (text9)
                                        {
                                        case "ALERT":
                                                this.m_Code = ImapCode.Alert;
                                                break;
                                        case "BADCHARSET":
                                                this.m_Code = ImapCode.BadCharset;
                                                break;
                                        case "CAPABILITY":
                                                this.m_Code = ImapCode.Capability;
                                                break;
                                        case "PARSE":
                                                this.m_Code = ImapCode.Parse;
                                                break;
                                        case "READ-ONLY":
                                                this.m_Code = ImapCode.ReadOnly;
                                                break;
                                        case "READ-WRITE":
                                                this.m_Code = ImapCode.ReadWrite;
                                                break;
                                        case "TRYCREATE":
                                                this.m_Code = ImapCode.TryCreate;
                                                break;
                                        case "PERMANENTFLAGS":
                                                this.m_Code = ImapCode.PermanentFlags;
                                                this.m_CodeValue = cstr_CodeValue;
                                                break;
                                        case "UIDNEXT":
                                                this.m_Code = ImapCode.UidNext;
                                                this.m_CodeValue = cstr_CodeValue;
                                                break;
                                        case "UNSEEN":
                                                this.m_Code = ImapCode.Unseen;
                                                this.m_CodeValue = cstr_CodeValue;
                                                break;
                                        case "UIDVALIDITY":
                                                this.m_Code = ImapCode.UidValidity;
                                                this.m_CodeValue = cstr_CodeValue;
                                                break;
                                        }
                                        // Explanation starts after the first space following "]".
                                        num5 = text.IndexOf(" ", num8 + 1);
                                }
                        }
                        if (num5 != -1)
                        {
                                this.m_Explanation = text.Substring(num5 + 1, text.Length - (num5 + 1));
                        }
                }

                /// <summary>
                /// Swaps an encoded mailbox name at the end of a LIST or LSUB line for its decoded
                /// form; other replies pass unchanged.
                /// </summary>
                private string FixResponse(string response)
                {
                        int num = -1;
                        string text = "";
                        string text2 = "";
                        string text3 = "";
                        if (response.Length < 6)
                        {
                                return response;
                        }
                        // Reads four characters after "* ", so only untagged LIST and LSUB lines
                        // qualify.
                        text3 = response.Substring(2, 4).ToUpper(CultureInfo.InvariantCulture);
                        if (!(text3.CompareTo("LIST") == 0) && !(text3.CompareTo("LSUB") == 0))
                        {
                                return response;
                        }
                        // A line ending in a quote two characters from the end, before the line
                        // break, holds a quoted name; otherwise the name is the last
                        // space-separated word.
                        if (response[response.Length - 3] == '"')
                        {
                                text2 = response.Substring(0, response.Length - 3);
                                num = text2.LastIndexOf("\"");
                        }
                        else
                        {
                                text2 = response;
                                num = response.LastIndexOf(" ");
                        }
                        if (num == -1)
                        {
                                return response;
                        }
                        text = text2.Substring(num + 1);
                        if (text.Length == 0)
                        {
                                return response;
                        }
                        // Replace swaps every occurrence of the name in the line, not only the
                        // trailing one.
                        response = response.Replace(text, this.imap.DecodeMailboxName(text));
                        return response;
                }

                public override string ToString()
                {
                        return this.Raw;
                }

                public ImapStatus Status
                {
                        get
                        {
                                return this.m_Status;
                        }
                }

                internal ImapResponseType ResponseType
                {
                        get
                        {
                                return this.m_ResponseType;
                        }
                }

                public ImapCode Code
                {
                        get
                        {
                                return this.m_Code;
                        }
                }

                public string Explanation
                {
                        get
                        {
                                return this.m_Explanation;
                        }
                }

                public string Tag
                {
                        get
                        {
                                return this.m_Tag;
                        }
                }

                public string Value
                {
                        get
                        {
                                return this.m_Value;
                        }
                }

                public string CodeValue
                {
                        get
                        {
                                return this.m_CodeValue;
                        }
                }

                public string Operation
                {
                        get
                        {
                                return this.m_Operation;
                        }
                }
        }
}
