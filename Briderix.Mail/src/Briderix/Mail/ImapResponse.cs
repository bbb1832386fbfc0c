/*
 * Parses one server line into its parts: the kind of response, tag, status, bracketed response
 * code, value, operation and trailing explanation. The constructor first rewrites LIST and LSUB
 * lines through FixResponse so that mailbox names arrive decoded. It then classifies the first and
 * second words, and last extracts the code and the explanation. Untagged data lines that end in a
 * {n} size marker are flagged, so the reader knows a literal of n bytes follows. The parameterless
 * constructor leaves every field at its default, which gives the empty response a command starts
 * with.
 */
using System;
using System.Globalization;

namespace Briderix.Mail
{
        public class ImapResponse
        {
                /// <summary>
                /// LiteralSize and HasLiteral are set only for untagged data lines whose raw text
                /// ends in a {n} marker; otherwise they stay 0 and false.
                /// </summary>
                internal int LiteralSize = 0;
                private ImapStatus m_Status;
                private ImapCode m_Code;
                /// <summary>
                /// Keeps the line exactly as received, before mailbox names are decoded; ToString
                /// returns it.
                /// </summary>
                internal string Raw = null;
                private string m_Explanation = string.Empty;
                /// <summary>
                /// Stays null for status lines and Raw lines, because only untagged or continuation
                /// lines without a status word set it.
                /// </summary>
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

                /// <summary>
                /// Traced for a tagged reply A1 OK [READ-WRITE] done: A1 becomes the tag, OK sets
                /// the status, READ-WRITE sets the code, and done becomes the explanation.
                /// </summary>
                internal ImapResponse(string response, Imap imap)
                {
                        this.Raw = response;
                        this.imap = imap;
                        // Decoding happens before splitting, so the words and explanation below
                        // come from the decoded text, while the literal check further down still
                        // reads Raw.
                        string line = this.FixResponse(response).Trim();
                        int firstWordEnd = line.IndexOf(" ");
                        if (firstWordEnd == -1)
                        {
                                firstWordEnd = line.Length;
                        }
                        string firstWord = line.Substring(0, firstWordEnd);
                        // The first word decides the kind: + is a continuation request, * is an
                        // untagged data line, and anything else is a tagged line, which may be
                        // changed to Raw below.
                        if (firstWord == "+")
                        {
                                this.m_ResponseType = ImapResponseType.Continuation;
                        }
                        else if (firstWord == "*")
                        {
                                this.m_ResponseType = ImapResponseType.Data;
                                // The size marker comes from the last opening brace. It counts
                                // only if it starts with a digit and nothing but whitespace
                                // follows the closing brace; a line ending in {120} gives
                                // LiteralSize 120.
                                int sizeStart = this.Raw.LastIndexOf('{');
                                if (sizeStart != -1)
                                {
                                        sizeStart++;
                                        int sizeEnd = this.Raw.IndexOf('}', sizeStart);
                                        if (sizeEnd != -1 && char.IsDigit(this.Raw[sizeStart]) && this.Raw.Substring(sizeEnd + 1).Trim().Length == 0)
                                        {
                                                try
                                                {
                                                        // A size too large for an int makes the conversion
                                                        // throw; the empty catch leaves HasLiteral false, so
                                                        // the line is handled as an ordinary one.
                                                        this.LiteralSize = Convert.ToInt32(this.Raw.Substring(sizeStart, sizeEnd - sizeStart));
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
                        // For a one-word line such as a bare +, firstWordEnd equals the length.
                        // Stepping it back one keeps the search start below inside the string,
                        // where length plus one would throw, and it leaves the second word empty.
                        if (firstWordEnd == line.Length)
                        {
                                firstWordEnd = line.Length - 1;
                        }
                        int secondSpace = line.IndexOf(" ", firstWordEnd + 1);
                        string secondWord = "";
                        int explanationSpace = -1;
                        if (secondSpace != -1)
                        {
                                secondWord = line.Substring(firstWordEnd + 1, secondSpace - (firstWordEnd + 1));
                                // The character at secondSpace is itself a space, so this yields
                                // secondSpace and the explanation begins right after the second
                                // word.
                                explanationSpace = line.IndexOf(" ", secondSpace);
                                secondWord.ToUpper(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                                secondWord = line.Substring(firstWordEnd + 1);
                        }
                        // A recognised status word makes the first word the tag, so untagged
                        // status lines such as * OK get the tag *.
                        if (secondWord == "OK")
                        {
                                this.m_Status = ImapStatus.Ok;
                                this.m_Tag = firstWord;
                        }
                        else if (secondWord == "BAD")
                        {
                                this.m_Status = ImapStatus.Bad;
                                this.m_Tag = firstWord;
                        }
                        else if (secondWord == "NO")
                        {
                                this.m_Status = ImapStatus.No;
                                this.m_Tag = firstWord;
                        }
                        else if (secondWord == "PREAUTH")
                        {
                                this.m_Status = ImapStatus.PreAuth;
                                this.m_Tag = firstWord;
                        }
                        else if (secondWord == "BYE")
                        {
                                this.m_Status = ImapStatus.Bye;
                                this.m_Tag = firstWord;
                        }
                        else
                        {
                                // Any other second word means there is no status. Tagged lines of
                                // that kind become Raw and skip the rest of the parse, leaving
                                // Value, Operation and Explanation at their defaults.
                                this.m_Status = ImapStatus.None;
                                this.m_Tag = "";
                                if (firstWord != "+" && firstWord != "*")
                                {
                                        this.m_ResponseType = ImapResponseType.Raw;
                                        return;
                                }
                                // For untagged lines the second word is the value, as with the
                                // count in * 3 EXISTS, unless it is one of the keyword replies
                                // listed next.
                                this.m_Value = secondWord;
                                string upperValue = this.m_Value.ToUpper(CultureInfo.InvariantCulture);
                                // These replies carry their keyword in second place. The keyword
                                // becomes the operation, the value is cleared, and the explanation
                                // keeps everything after it, such as the capability list.
                                if (upperValue == "CAPABILITY" || upperValue == "LIST" || upperValue == "FLAGS" || upperValue == "LSUB" || upperValue == "SEARCH")
                                {
                                        this.m_Operation = this.m_Value;
                                        this.m_Value = "";
                                }
                                else
                                {
                                        // Otherwise the third word is the operation and the rest
                                        // is the explanation. * 1 FETCH (FLAGS (\Seen)) gives
                                        // value 1, operation FETCH and explanation (FLAGS
                                        // (\Seen)); * 3 EXISTS gives operation EXISTS and an empty
                                        // explanation.
                                        int thirdSpace = line.IndexOf(" ", secondSpace + 1);
                                        if (thirdSpace == -1)
                                        {
                                                this.m_Operation = line.Substring(secondSpace + 1, line.Length - (secondSpace + 1));
                                        }
                                        else
                                        {
                                                this.m_Operation = line.Substring(secondSpace + 1, thirdSpace - (secondSpace + 1));
                                                this.m_Operation.ToUpper(CultureInfo.InvariantCulture);
                                        }
                                        explanationSpace = thirdSpace;
                                }
                        }
                        // A response code is read only when a status word was found and the
                        // opening bracket sits directly after it, as in OK [ALERT] text.
                        if (this.m_Status != ImapStatus.None)
                        {
                                int openBracket = line.IndexOf("[", secondSpace + 1);
                                if (openBracket == secondSpace + 1)
                                {
                                        int closeBracket = line.IndexOf("]", openBracket + 1);
                                        string bracketText = line.Substring(openBracket + 1, closeBracket - openBracket - 1);
                                        // Imap.ResponseSplitChars marks where the code name ends
                                        // and its argument begins. If a space is among those
                                        // characters, [UIDNEXT 42] gives the name UIDNEXT and the
                                        // code value 42.
                                        int splitIndex = bracketText.IndexOfAny(Imap.ResponseSplitChars);
                                        string codeName;
                                        if (splitIndex == -1)
                                        {
                                                codeName = bracketText;
                                        }
                                        else
                                        {
                                                codeName = bracketText.Substring(0, splitIndex);
                                        }
                                        codeName.ToUpper(CultureInfo.InvariantCulture);
                                        // With no split character splitIndex is -1, so the code value
                                        // becomes the whole bracket text.
                                        string codeValue = bracketText.Substring(splitIndex + 1);
                                        // Codes without an argument set only Code, while the four
                                        // that carry a number or a flag list also keep CodeValue;
                                        // an unlisted name leaves Code at its default.
                                        switch (codeName)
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
                                                this.m_CodeValue = codeValue;
                                                break;
                                        case "UIDNEXT":
                                                this.m_Code = ImapCode.UidNext;
                                                this.m_CodeValue = codeValue;
                                                break;
                                        case "UNSEEN":
                                                this.m_Code = ImapCode.Unseen;
                                                this.m_CodeValue = codeValue;
                                                break;
                                        case "UIDVALIDITY":
                                                this.m_Code = ImapCode.UidValidity;
                                                this.m_CodeValue = codeValue;
                                                break;
                                        }
                                        // After a code, the explanation restarts at the first
                                        // space past the closing bracket, so OK [READ-ONLY] done
                                        // gives the explanation done; with no such space the
                                        // explanation stays empty.
                                        explanationSpace = line.IndexOf(" ", closeBracket + 1);
                                }
                        }
                        if (explanationSpace != -1)
                        {
                                this.m_Explanation = line.Substring(explanationSpace + 1, line.Length - (explanationSpace + 1));
                        }
                }

                /// <summary>
                /// Decodes the mailbox name at the end of an untagged LIST or LSUB line through the
                /// client and leaves every other line unchanged. The keyword is read from
                /// characters two to five, right after the leading * and space, and lines shorter
                /// than six characters are returned as they are.
                /// </summary>
                private string FixResponse(string response)
                {
                        int nameSeparator = -1;
                        string mailboxName = "";
                        string lineUpToName = "";
                        string keyword = "";
                        if (response.Length < 6)
                        {
                                return response;
                        }
                        keyword = response.Substring(2, 4).ToUpper(CultureInfo.InvariantCulture);
                        if (!(keyword.CompareTo("LIST") == 0) && !(keyword.CompareTo("LSUB") == 0))
                        {
                                return response;
                        }
                        // When the third character from the end is a quote, the name is taken as
                        // quoted and followed by two more characters, such as a line break. The
                        // text is then cut before that closing quote, and the name begins after
                        // the opening quote; otherwise the name is everything after the last
                        // space.
                        if (response[response.Length - 3] == '"')
                        {
                                lineUpToName = response.Substring(0, response.Length - 3);
                                nameSeparator = lineUpToName.LastIndexOf("\"");
                        }
                        else
                        {
                                lineUpToName = response;
                                nameSeparator = response.LastIndexOf(" ");
                        }
                        if (nameSeparator == -1)
                        {
                                return response;
                        }
                        mailboxName = lineUpToName.Substring(nameSeparator + 1);
                        if (mailboxName.Length == 0)
                        {
                                return response;
                        }
                        // Replace swaps every occurrence of the name text in the line for its
                        // decoded form.
                        response = response.Replace(mailboxName, this.imap.DecodeMailboxName(mailboxName));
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

                /// <summary>
                /// Empty for lines without a status word, such as * 3 EXISTS; an untagged status
                /// line gets * as its tag.
                /// </summary>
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

                /// <summary>
                /// Set only for the PERMANENTFLAGS, UIDNEXT, UNSEEN and UIDVALIDITY codes, and
                /// empty otherwise.
                /// </summary>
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
