/*
 * Holds one mail header line as raw "Name: body" text in rawHeader, which is the only state; the
 * name, body, value and parameters are all derived from it on each access. The parsing constructor
 * first joins RFC 2231 continuation pieces, then rewrites charset-tagged parameters, so later
 * reads only have to decode encoded words. Body decodes encoded words, and for address headers it
 * rebuilds each address with its host in Unicode. Value and Parameters both split that decoded
 * body. The setters rebuild rawHeader from the current Name and do no encoding of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Briderix.Mail;
using System.Text.RegularExpressions;

namespace Briderix.Mail
{
    /// <summary>
    /// Represents a header field of a mail message.
    /// </summary>
    public class HeaderField
    {
        /// <summary>
        /// Full header text as "Name: body"; Name and EncodedBody both depend on its first colon.
        /// </summary>
        internal string rawHeader;
        internal HeaderField(string headerField)
        {
            // A line with no colon has no name, and Name and EncodedBody both search for the first
            // colon, so it is rejected here.
            if (headerField.IndexOf(':') == -1)
            {
                throw new FormatException(string.Format(strings.BadHeader, headerField));
            }
            // Continuations are joined and tagged parameters rewritten before storing; trimming
            // then removes a trailing CRLF or leading whitespace.
            rawHeader = GetprocessedFieldbackslashNumrnsOfHeaderField(headerField).Trim();
        }
        #region
        /// <summary>
        /// Initializes a new header field with the given name and body.
        /// </summary>
        /// <param name="name">The header name.</param>
        /// <param name="body">The header body.</param>
        public HeaderField(string name,string body)
        {
            // No colon check or encoding is done here, so a name that itself holds a colon would
            // move where Name ends.
            rawHeader =name+": " +body;
        }
        #endregion
        /// <summary>
        /// Returns the Name:in the header.
        /// </summary>
        public string Name
        {
            get
            {
                // Text before the first colon, untrimmed, so "Subject : x" yields "Subject " with
                // the trailing space.
                return rawHeader.Substring(0, rawHeader.IndexOf(':'));
            }
        }
        /// <summary>
        /// Returns the Parameters in the header body.
        /// </summary>
        public Dictionary<string, string> Parameters
        {
            get
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                string body = Body;
                // Each name=value pair ends at the next "; " or at the end of the text, and the
                // name may not contain ';', '=' or whitespace, so a bare leading value is skipped;
                // "text/plain; charset=\"utf-8\"; format=flowed" yields charset to utf-8 and
                // format to flowed.
                MatchCollection match = System.Text.RegularExpressions.Regex.Matches(body, @"([^;=\s]+)=(.*?)(;\s|\Z)");
                foreach (Match item in match)
                {
                    // Quotes are removed anywhere in the value, not only at its ends;
                    // Dictionary.Add throws ArgumentException if a parameter name repeats.
                    dic.Add(item.Groups[1].Value, item.Groups[2].Value.Replace("\"", ""));
                }

                return dic;
            }
        }
        /// <summary>
        /// Gets or sets the Value:part of the header field.
        /// </summary>
        public string Value
        {
            get
            {
                string body = Body;
                // Subject and Comments are free text, so a semicolon in them is content rather
                // than a separator; the test is a case-insensitive prefix match on the raw line.
                if (rawHeader.StartsWith("Subject", StringComparison.OrdinalIgnoreCase) || rawHeader.StartsWith(Briderix.Mail.HeaderKey.Comments, StringComparison.OrdinalIgnoreCase))
                {
                    return body;
                }
                if (body.Contains(";"))
                {
                    // For other headers the value is the decoded body up to the first semicolon,
                    // untrimmed: "text/plain; charset=utf-8" gives "text/plain".
                    return body.Substring(0, body.IndexOf(';'));
                }
                return body;
            }
            set
            {
                // The parameter tail is taken from the raw, still-encoded body, so encoded words
                // in the parameters are kept as written instead of being decoded.
                string body = EncodedBody;
                if (rawHeader.StartsWith(Briderix.Mail.HeaderKey.Subject, StringComparison.OrdinalIgnoreCase) || rawHeader.StartsWith(Briderix.Mail.HeaderKey.Comments, StringComparison.OrdinalIgnoreCase))
                {
                    Body = value;
                    return;
                }
                if (body.Contains(";"))
                {
                    // Keeps everything from the first semicolon on; setting "text/html" on
                    // "Content-Type: text/plain; charset=utf-8" gives "Content-Type: text/html;
                    // charset=utf-8".
                    Body = value + body.Substring(body.IndexOf(';'));
                    return;

                }
                Body = value;
            }
        }
        /// <summary>
        /// Returns the complete header field, including the name and balue.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Decodes the whole line, name included, with no spaces added around plain text
            // between encoded words.
            return DecodeEncodedWords(rawHeader, false);

        }

        /// <summary>
        /// Gets or sets the body part of the header field.
        /// </summary>
        public string Body
        {
            get
            {

                // Address headers are parsed so that each address can be rebuilt with a Unicode
                // host; all other headers are only decoded.
                if (ImapCommands.HeaderStream.IsAddressHeader(Name))
                {
                    System.Net.Mail.MailAddressCollection mac = new System.Net.Mail.MailAddressCollection();
                    try
                    {
                        // MailAddressCollection.Add parses a comma-separated list and throws
                        // FormatException on text it cannot parse; that case falls back to plain
                        // decoding with spacing on.
                        mac.Add(EncodedBody);
                    }
                    catch
                    {
                        return HeaderField.DecodeEncodedWords(EncodedBody, true);
                    }
                    string result = "";
                    foreach (System.Net.Mail.MailAddress m in mac)
                    {
                        System.Globalization.IdnMapping idn = new System.Globalization.IdnMapping();
                        string enHost = "";
                        try
                        {
                            // Turns an ASCII punycode host into its Unicode form; a host that
                            // IdnMapping rejects is kept as it is.
                            enHost = idn.GetUnicode(m.Host);
                        }
                        catch (Exception)
                        {
                            enHost = m.Host;
                        }
                        string strOriginDomain = "";
                        if (m.DisplayName != null && m.DisplayName.Length > 0)
                        {
                            // A display name is put back in quotes, and the angle-bracket form is
                            // used only when one exists; otherwise the address comes out as
                            // user@host.
                            strOriginDomain = "\"" + m.DisplayName + "\" ";
                        }
                        if (strOriginDomain.Length > 0)
                        {
                            strOriginDomain = strOriginDomain + "<" + m.User + "@" + enHost + ">";
                        }
                        else
                        {
                            strOriginDomain = m.User + "@" + enHost;
                        }
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // Each rebuilt address is decoded on its own with spacing on, and the
                        // addresses are joined with ", ".
                        result += DecodeEncodedWords(strOriginDomain, true);
                    }
                    return result;
                }
                return DecodeEncodedWords(EncodedBody, false);
            }
            set
            {
                // The value is stored verbatim, so any non-ASCII text must already be encoded by
                // the caller; the name is taken from the current rawHeader.
                rawHeader = Name + ": " + value;
            }
        }

        internal string EncodedBody
        {
            get
            {
                // Everything after the first colon, trimmed; for "X-Empty:" the colon is at index
                // 7 and the length is 8, so 8 < 8 fails and an empty string is returned.
                int indexOfColon = rawHeader.IndexOf(':');
                if (indexOfColon + 1 < rawHeader.Length)
                {
                    return rawHeader.Substring(indexOfColon + 1).Trim();
                }
                return string.Empty;
            }
        }

        // method
        #region
        /// <summary>
        /// Decodes the RFC 2047 encoded words in a header string.
        /// </summary>
        /// <param name="value">The header string to decode.</param>
        /// <param name="encodeword">True to surround unencoded text between encoded words with spaces.</param>
        /// <returns>The decoded string</returns>
        internal static string DecodeEncodedWords(string value, bool encodeword)
        {
            if (value == null)
            {
                return null;
            }
            // Matches encoded words of the form =?charset?B|Q?text?=; the encoding letter is
            // case-insensitive and the text may not contain '?'.
            MatchCollection result = Regex.Matches(value, @"=\?([^\?]+)\?(?i:(b|q))\?([^\?]*)\?=");
            int startIndex = 0;

            StringBuilder sb = new StringBuilder();
            
            // Text before the first encoded word is copied unchanged; with no matches nothing is
            // decoded and the whole value is appended at the end, so the input comes back as it
            // was.
            if (result.Count > 0 && result[0].Index > startIndex)
            {
                sb.Append(value.Substring(startIndex, result[0].Index));
                startIndex = result[0].Index;
            }

            Encoding lastEncoding = Encoding.ASCII;

            Encoding encoding = Encoding.ASCII;
            // Bytes from consecutive words are gathered here before conversion, so a multibyte
            // character split across adjacent words of the same charset is decoded whole.
            List<byte> decoded = new List<byte>();
            for (int i = 0; i < result.Count; i++)
            {
                string notEncoded = value.Substring(startIndex, result[i].Index - startIndex);

                // Gaps made only of whitespace are dropped, so adjacent encoded words join without
                // a space; any other gap text goes into the byte buffer as ASCII.
                notEncoded = notEncoded.Trim(' ', '\t', '\r', '\n');
                if (!string.IsNullOrEmpty(notEncoded))
                {
                    // With encodeword set, kept gap text gets a space on each side so that it does
                    // not run into the neighbouring decoded words.
                    if (encodeword)
                    {
                        decoded.Add(32);
                    }
                    decoded.AddRange(Encoding.ASCII.GetBytes(notEncoded));
                    if (encodeword)
                    {
                        decoded.Add(32);
                    }
                }

               
                startIndex = result[i].Index + result[i].Length;

                // decode

                encoding = Mail.Part.GetEncoding(result[i].Groups[1].Value);
                if (i == 0)
                {
                    lastEncoding = encoding;
                }
                else if (encoding != lastEncoding)
                {
                    // On a charset change, the buffered bytes, including any gap text just added,
                    // are converted with the previous charset, and then the buffer starts over.
                    sb.Append(lastEncoding.GetString(decoded.ToArray()));
                    decoded.Clear();
                    lastEncoding = encoding;
                }
                try
                {
                    if (result[i].Groups[2].Value.Equals("b", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] right = Convert.FromBase64String(result[i].Groups[3].Value);
                        decoded.AddRange(right);

                    }
                    else if (result[i].Groups[2].Value.Equals("q", StringComparison.OrdinalIgnoreCase))
                    {
                        // In Q encoding an underscore stands for a space, so it is replaced before
                        // the =XX escapes are decoded; "Hello_World" becomes "Hello World".
                        string right = result[i].Groups[3].Value.Replace("_", " ");
                        byte[] clip = Encoding.ASCII.GetBytes(right);
                        byte[] qdecoded = QcdecodeBytes(clip);
                        decoded.AddRange(qdecoded);
                    }
                }
                catch
                {
                    // Invalid base64 or any other decoding failure keeps the word's text as ASCII
                    // bytes instead of aborting the whole header.
                    decoded.AddRange(Encoding.ASCII.GetBytes(result[i].Groups[3].Value));//Anything else is encoded using US-ASCII.
                }
                

            }

            // Converts the last run of bytes with its charset; the text after the final encoded
            // word is then appended unchanged.
            sb.Append(lastEncoding.GetString(decoded.ToArray()));

            
            sb.Append(value.Substring(startIndex));


            return sb.ToString();
        }
        private static byte[] QcdecodeBytes(byte[] value)
        {
            // Runs the bytes through a QuotedPrintableStream that writes into rd and returns rd's
            // contents after Flush; callers pass text whose escapes are already in =XX form.
            Resource rs = new Resource();
            using (MemoryStream rd = new MemoryStream())
            {
                ImapCommands.QuotedPrintableStream s = new ImapCommands.QuotedPrintableStream(rs, rd);
                s.Write(value, 0, value.Length);
                s.Flush();
                return rd.ToArray();
            }
        }
        private static string ConvertBufferR(MemoryStream ms)
        {
            byte[] data = ms.ToArray();
            // The buffer is emptied so the caller can reuse it for the next escape-delimited
            // segment.
            ms.SetLength(0);
            // A segment of three bytes or fewer, such as a lone three-byte escape sequence, gives
            // no text.
            if (data.Length > 3)
            {
                // ESC $ A designates a GB2312 segment

                if (data[1] == 0x24 && data[2] == 0x41)
                {
                    // Index 0 holds the escape byte, so bytes 1 and 2 are the designator; from
                    // index 3 on, each byte gets its high bit by adding 0x80 (byte arithmetic
                    // wraps), so 0x30 becomes 0xB0, before GB18030 decoding.
                    for (int j = 3; j < data.Length; j++)
                    {
                        data[j] += 0x80;
                    }
                    return Encoding.GetEncoding("GB18030").GetString(data, 3, data.Length - 3);
                }
                else
                {
                    // any other segment is decoded as ISO-2022-JP
                    return Encoding.GetEncoding(50220).GetString(data);
                }
            }
            else
            {
                return string.Empty;
            }
        }
        private static string EnCodeToRFC2231String(string str)
        {
            try
            {
                // Only parameters written as name*= carry a charset and language prefix; a string
                // without "*=" is returned untouched.
                if (str.Contains("*="))
                {
                    string[] headerBodys = str.Split(new string[] { "; " }, StringSplitOptions.RemoveEmptyEntries);
                    StringBuilder new_rr = new StringBuilder();
                    
                    foreach (var item in headerBodys)
                    {
                        // Pieces that do not match the pattern are copied back unchanged, each
                        // followed by its separator.
                        Match result2 = rfc2231Regex.Match(item);
                        if (result2.Success)
                        {
                            // decode the RFC 2231 charset-tagged value
                            if (result2.Groups[2].Value == "iso-2022-jp")
                            {
                                // split the value at its escape sequences
                                string specialChar = result2.Groups[4].Value.Replace("%", "=");
                                // The %XX escapes become =XX so that the quoted-printable decoder
                                // yields the raw ISO-2022-JP bytes.
                                byte[] data2 = QcdecodeBytes(Encoding.ASCII.GetBytes(specialChar));
                                MemoryStream ms = new MemoryStream();
                                string strBuild = string.Empty;
                                for (int i = 0; i < data2.Length; i++)
                                {
                                    // an escape starts a new segment
                                    if (data2[i] == 27)
                                    {
                                        // Each ESC byte (27) closes the segment gathered so far
                                        // and starts the next one, so every segment passed to
                                        // ConvertBufferR begins with its own escape sequence.
                                        strBuild += ConvertBufferR(ms);
                                    }
                                    ms.Write(data2, i, 1);
                                }
                                strBuild += ConvertBufferR(ms);

                                 strBuild = "\"" + strBuild + "\"";
                                // The joined text is quoted and passed to HeaderStream.EncodeText
                                // with UTF-8, not with the tagged charset.
                                string rt = ImapCommands.HeaderStream.EncodeText(strBuild, System.Text.Encoding.UTF8);

                                // The parameter is written back without its asterisk, so name*=...
                                // becomes name=....
                                new_rr.Append(result2.Groups[1].Value.Trim() + "=");
                                new_rr.Append(rt + "; ");
                            }
                            else
                            {
                                // For name*=utf-8'en'a%20b the value a%20b becomes a=20b, decodes
                                // to the bytes of "a b", and is read with the charset that
                                // Part.GetEncoding returns for the tag.
                                byte[] buf = QcdecodeBytes(Encoding.ASCII.GetBytes(result2.Groups[4].Value.Replace("%", "=")));
                                Encoding encode = Mail.Part.GetEncoding(result2.Groups[2].Value.Trim());
                                string newString = encode.GetString(buf);
                                newString = "\"" + newString + "\"";
                                // The quoted text is encoded again with that same tagged charset.
                                string rt = ImapCommands.HeaderStream.EncodeText(newString, encode);
                               
                                new_rr.Append(result2.Groups[1].Value.Trim() + "=");
                                new_rr.Append(rt + "; ");


                            }

                        }
                        else
                        {
                            new_rr.Append(item + "; ");
                        }
                    }
                    // Drops the final "; " that was added after the last piece.
                    string new_r = new_rr.ToString(0, new_rr.Length - 2);
                    return new_r;
                }
                else
                {
                    return str;
                }
            }
            catch
            {
                // Any exception during the rewrite leaves the field as it was.
                return str;
            }

        }

        #endregion

        // rfc2231Regex 
        #region

        internal class MatchComparer : System.Collections.Generic.IComparer<Match>
        {
            public int Compare(Match x, Match y)
            {
                // Compares the full matched text with the culture-sensitive string.Compare, so
                // pieces sharing a name sort together in index order name*0, name*1 and so on.
                return string.Compare(x.ToString(), y.ToString());
            }
        }
        private static string GetprocessedFieldbackslashNumrnsOfHeaderField(string strinput)
        {
            // Continuations must be joined first: name*0*= pieces become a single name*=
            // parameter, which the next step then recognises by its "*=".
            strinput = HeaderField.ProcessRFC2231(strinput);
            string str = EnCodeToRFC2231String(strinput);
            return str;
        }
        /// <summary>
        /// Joins RFC 2231 parameter continuations into single parameters.
        /// </summary>
        /// <param name="field">The raw header field.</param>
        /// <returns>The header field with joined parameters.</returns>
        private static string ProcessRFC2231(string field)
        {
            try
            {
                // Only fields that contain a first continuation piece are rewritten; all others
                // pass through.
                if (field.Contains("*0=") || field.Contains("*0*="))
                {
                    string[] headerBodys = field.Split(new string[] { "; " }, StringSplitOptions.RemoveEmptyEntries);
                    StringBuilder new_str = new StringBuilder();

                    List<Match> mz = new List<Match>();
                    // Group 1 is the parameter name, group 2 the optional asterisk that marks a
                    // charset-tagged value, and group 3 the value up to the next quote; the index
                    // after the first asterisk is a single digit.
                    Regex patton = new Regex(@"(\w*)\*\d(\*?)=?""?([^""]*)");

                    foreach (var item in headerBodys)
                    {
                        Match result = patton.Match(item);
                        if (result.Success)
                        {
                            mz.Add(result);
                        }
                        else
                        {
                            // Pieces that are not continuations, such as the leading "Name: value"
                            // piece, are kept first in their original order.
                            new_str.Append(item + "; ");
                        }
                    }
                    mz.Sort(new HeaderField.MatchComparer());
                    string temp = string.Empty;
                    string groupname = null;
                    string groupsplit = null;

                    foreach (var item7 in mz)
                    {
                        // When the name changes, the finished group is written as name="joined
                        // value", with the asterisk kept for tagged values, and the buffer starts
                        // over.
                        if (item7.Groups[1].Value != groupname && !string.IsNullOrEmpty(groupname))
                        {
                            new_str.Append(groupname + groupsplit + "=\"" + temp + "\"; ");
                            temp = string.Empty;
                            groupname = null;
                        }
                        temp = temp + item7.Groups[3].Value;
                        groupname = item7.Groups[1].Value;
                        groupsplit = item7.Groups[2].Value;
                    }
                    // The last group gets no trailing separator; attachment; filename*0="a";
                    // filename*1="b.txt" becomes attachment; filename="ab.txt".
                    new_str.Append(groupname + groupsplit + "=\"" + temp + "\"");

                    string new_r = new_str.ToString(0, new_str.Length);

                    return new_r;
                }
                else
                {
                    return field;
                }
            }
            catch
            {
                return field;
            }

        }
        #endregion
        /// <summary>
        /// Splits name*="charset'language'value": group 1 is the name, group 2 the charset, group 3
        /// the language and group 4 the value up to a closing quote.
        /// </summary>
        private static Regex rfc2231Regex = new Regex("([^\\*]*)\\*=\"?(.*)'(.*)'([^\"]*)");
    }
}
