/*
 * Static helpers that pull values out of IMAP reply text: token and parenthesis-group readers,
 * size-prefixed literal extraction, quoted key/value pairs, address structures and the protocol's
 * date-time format. GetToken reads one item and returns the rest of the string, so callers chain
 * calls, as ParseMailAddress does for the four address fields. Literals are assumed to take the
 * form {n}, then a two-character line break, then n characters.
 */
using Briderix.Mail;
using System;
using System.Collections;
using System.Text;

namespace ImapCommands
{
	internal class ImapParser
	{
		internal ImapParser()
		{
		}

		/// <summary>
		/// Returns the text between starttoken and the next endtoken, falling back to the next )
		/// when endtoken is absent. ExtractValue("UID 12 FLAGS", "UID ", " ") gives 12, and a
		/// missing starttoken gives "".
		/// </summary>
		public static string ExtractValue(string buf, string starttoken, string endtoken)
		{
			string result = "";
			int startIndex = buf.IndexOf(starttoken);
			if (startIndex != -1)
			{
				int endIndex = buf.IndexOf(endtoken, startIndex + starttoken.Length);
				if (endIndex == -1)
				{
					endIndex = buf.IndexOf(")", startIndex + starttoken.Length);
				}
				if (endIndex != -1)
				{
					result = buf.Substring(startIndex + starttoken.Length, endIndex - (startIndex + starttoken.Length));
				}
			}
			return result;
		}

		/// <summary>
		/// Reads a size between the tokens, then takes that many characters starting two past the
		/// end token, which skips the line break. For a buffer of BODY[] {5}, CRLF and hello, the
		/// tokens { and } give hello. A non-numeric size throws FormatException, and a size running
		/// past the text throws ArgumentOutOfRangeException.
		/// </summary>
		public static string ExtractValueBySize(string buf, string starttoken, string endtoken)
		{
			string value = "";
			Part.EncodingMap["default"].GetBytes(buf);
			int startIndex = buf.IndexOf(starttoken);
			if (startIndex != -1)
			{
				int endIndex = buf.IndexOf(endtoken, startIndex + starttoken.Length);
				if (endIndex == -1)
				{
					endIndex = buf.IndexOf(")", startIndex + starttoken.Length);
				}
				if (endIndex != -1)
				{
					string sizeText = buf.Substring(startIndex + starttoken.Length, endIndex - (startIndex + starttoken.Length));
					int size = int.Parse(sizeText, Imap.GetNumberFormatProvider());
					value += buf.Substring(endIndex + endtoken.Length + 2, size);
				}
			}
			return value;
		}

		/// <summary>
		/// Works like ExtractValueBySize but returns only the size, with no fallback to ); -1 means
		/// a token was not found.
		/// </summary>
		public static int ExtractSizeOfValue(string buf, string starttoken, string endtoken)
		{
			Part.EncodingMap["default"].GetBytes(buf);
			int startIndex = buf.IndexOf(starttoken);
			if (startIndex != -1)
			{
				int endIndex = buf.IndexOf(endtoken, startIndex + starttoken.Length);
				if (endIndex != -1)
				{
					string sizeText = buf.Substring(startIndex + starttoken.Length, endIndex - (startIndex + starttoken.Length));
					return int.Parse(sizeText, Imap.GetNumberFormatProvider());
				}
			}
			return -1;
		}

		/// <summary>
		/// Counts parenthesis groups that follow one another, with spaces allowed between them, and
		/// is true when there are at least two: (a)(b) gives true and (a) gives false.
		/// </summary>
		public static bool HasMultipleParts(string s)
		{
			int nextIndex = 0;
			int groupCount = 0;
			string group = "";
			while (nextIndex != -1)
			{
				nextIndex = ImapParser.GetParenGroup(s, ref group);
				if (nextIndex != -1)
				{
					s = s.Substring(nextIndex);
					groupCount++;
				}
			}
			if (groupCount > 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the index just past the group's closing parenthesis and puts the group,
		/// parentheses included, in group; for "  (a (b)) x" it returns 9 with group (a (b)).
		/// Leading spaces are allowed. Any other character before the opening parenthesis, a string
		/// shorter than three characters or unbalanced parentheses give -1.
		/// </summary>
		public static int GetParenGroup(string s, ref string group)
		{
			try
			{
				if (s.Length < 3)
				{
					group = "";
					return -1;
				}
				char[] chars = s.ToCharArray();
				int openIndex;
				for (openIndex = 0; chars[openIndex] != '(' && openIndex < s.Length; openIndex++)
				{
					if (chars[openIndex] != ' ')
					{
						return -1;
					}
				}
				if (openIndex >= s.Length)
				{
					group = "";
					return -1;
				}
				string fromParen = s.Substring(openIndex);
				int position = 0;
				int depth = 0;
				bool inQuote = false;
				bool escaped = false;
				do
				{
					// A backslash toggles escaped, so a doubled backslash cancels itself and only
					// a single one escapes the next quote.
					if (fromParen[position] == '\\')
					{
						escaped = !escaped;
					}
					else
					{
						// A literal is skipped whole, so its contents cannot change the depth or
						// quoting. Position moves past the digits, both braces, the two-character
						// line break and the n literal characters, landing on the next character,
						// which is then checked. For {3}, CRLF, abc and ) starting at offset 0: 0
						// + 1 digit + 2 braces + 2 break characters + 3 literal characters = 8,
						// the ).
						if (!inQuote && !escaped && fromParen[position] == '{')
						{
							int closeBraceIndex = fromParen.IndexOf("}", position + 1);
							string sizeText = fromParen.Substring(position + 1, closeBraceIndex - (position + 1));
							int literalLength = Convert.ToInt32(sizeText);
							int bracesLength = 2;
							int lineBreakLength = 2;
							int digitCount = closeBraceIndex - (position + 1);
							position = position + literalLength + bracesLength + lineBreakLength + digitCount;
						}
						if (fromParen[position] == '"' && !escaped)
						{
							inQuote = !inQuote;
						}
						// Parentheses inside a quoted string are ignored, so ("a)") stays one
						// group.
						if (fromParen[position] == '(' & !inQuote)
						{
							depth++;
						}
						if (fromParen[position] == ')' & !inQuote)
						{
							depth--;
						}
						escaped = false;
					}
					position++;
				}
				while (depth > 0 && position < fromParen.Length && position != -1);
				if (depth == 0)
				{
                    group = fromParen.Substring(0, position);
					return openIndex + position;
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a malformed literal size, ends here, and the method
				// returns -1 after writing the message to the console.
				Console.WriteLine(ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// Reads consecutive pairs of quoted strings as key and value, skipping a leading (, so
		/// ("charset" "utf-8" "name" "a.txt") adds charset and name. It stops at the first
		/// incomplete pair, and Hashtable.Add throws ArgumentException if a key repeats.
		/// </summary>
		public static void ParseFields(string s, Hashtable fields)
		{
			int position = 0;
			if (s[0] == '(')
			{
				position = 1;
			}
			while (position < s.Length)
			{
				int keyStart = s.IndexOf("\"", position);
				if (keyStart == -1)
				{
					break;
				}
				int keyEnd = s.IndexOf("\"", keyStart + 1);
				if (keyEnd == -1)
				{
					break;
				}
				string key = s.Substring(keyStart + 1, keyEnd - (keyStart + 1));
				position = keyEnd + 1;
				int valueStart = s.IndexOf("\"", position);
				if (valueStart == -1)
				{
					break;
				}
				int valueEnd = s.IndexOf("\"", valueStart + 1);
				if (valueEnd == -1)
				{
					break;
				}
				string value = s.Substring(valueStart + 1, valueEnd - (valueStart + 1));
				fields.Add(key, value);
				position = valueEnd + 1;
			}
		}

		/// <summary>
		/// Reads only the first pair of quoted strings and stores it through the indexer, so a
		/// repeated key overwrites the old value. Returns false when fewer than four quotes are
		/// present.
		/// </summary>
		public static bool ParseNVP(string data, Hashtable fields)
		{
			int keyStart = data.IndexOf("\"");
			if (keyStart == -1)
			{
				return false;
			}
			int keyEnd = data.IndexOf("\"", keyStart + 1);
			if (keyEnd == -1)
			{
				return false;
			}
			string key = data.Substring(keyStart + 1, keyEnd - (keyStart + 1));
			int valueStart = data.IndexOf("\"", keyEnd + 1);
			if (valueStart == -1)
			{
				return false;
			}
			int valueEnd = data.IndexOf("\"", valueStart + 1);
			if (valueEnd == -1)
			{
				return false;
			}
			string value = data.Substring(valueStart + 1, valueEnd - (valueStart + 1));
			fields[key] = value;
			return true;
		}

		/// <summary>
		/// Reads one token from the front of data into token and returns the text after it. Quoted
		/// strings drop their quotes, parenthesis groups keep theirs, a literal {n} yields its n
		/// characters, and an atom runs to the next space, with NIL mapped to "". An atom at the
		/// very end, with no space after it, yields "" and returns "".
		/// </summary>
		public static string GetToken(string data, ref string token)
		{
            data = data.TrimStart(null);
			string quote = "\"";
			string space = " ";
			string openParen = "(";
			string openBrace = "{";
			string closeBrace = "}";
			if (data.StartsWith(quote))
			{
				int closeQuoteIndex = -1;
				int searchFrom = quote.Length;
				while (closeQuoteIndex == -1 && searchFrom < data.Length)
				{
					closeQuoteIndex = data.IndexOf(quote, searchFrom);
					if (closeQuoteIndex == -1)
					{
						break;
					}
					// A quote preceded by one backslash is escaped, so the search continues past
					// it; after two backslashes the quote ends the string. Escape sequences are
					// left in the token unchanged.
					if (closeQuoteIndex > 0 && data[closeQuoteIndex - 1] == '\\' && closeQuoteIndex > 1 && data[closeQuoteIndex - 2] != '\\')
					{
						searchFrom = closeQuoteIndex + 1;
						closeQuoteIndex = -1;
					}
				}
				if (closeQuoteIndex == -1)
				{
					token = "";
					return "";
				}
				token = data.Substring(1, closeQuoteIndex - 1);
				return data.Substring(closeQuoteIndex + quote.Length);
			}
			if (data.StartsWith(openParen))
			{
                int groupEnd = GetParenGroup(data, ref token);
				// If no balanced group is found, data is returned unchanged.
				return (groupEnd == -1) ? data : data.Substring(groupEnd);
			}
			if (data.StartsWith(openBrace))
			{
				int closeBraceIndex = data.IndexOf(closeBrace, openBrace.Length);
				if (closeBraceIndex == -1)
				{
					token = "";
					return "";
				}
				// The literal text begins three characters after the closing brace, skipping the
				// brace and a two-character line break; {5}, CRLF and "hello rest" give hello and
				// return " rest".
				int literalLength = Convert.ToInt32(data.Substring(1, closeBraceIndex - 1));
				token = data.Substring(closeBraceIndex + 3, literalLength);
				return data.Substring(closeBraceIndex + literalLength + 3);
			}
			int spaceIndex = data.IndexOf(space);
			if (spaceIndex == -1)
			{
				token = "";
				return "";
			}
			token = data.Substring(0, spaceIndex);
			if (token.Equals("NIL", StringComparison.OrdinalIgnoreCase))
			{
				token = "";
			}
			return data.Substring(spaceIndex + space.Length);
		}

		/// <summary>
		/// Converts to UTC, then builds dd-Mon-yyyy HH:mm:ss +0000 with English month
		/// abbreviations, padding day, hour, minute and second to two digits. A time of 7 hours, 4
		/// minutes and 9 seconds UTC renders as 07:04:09 +0000.
		/// </summary>
		public static string FormatDate(DateTime dt)
		{
			DateTime utc = dt.ToUniversalTime();
			utc.ToString(Imap.GetNumberFormatProvider());
			string formatted = "";
			if (utc.Day < 10)
			{
				formatted += "0";
			}
			formatted += utc.Day;
			formatted += "-";
			switch (utc.Month)
			{
			case 1:
				formatted += "Jan";
				break;
			case 2:
				formatted += "Feb";
				break;
			case 3:
				formatted += "Mar";
				break;
			case 4:
				formatted += "Apr";
				break;
			case 5:
				formatted += "May";
				break;
			case 6:
				formatted += "Jun";
				break;
			case 7:
				formatted += "Jul";
				break;
			case 8:
				formatted += "Aug";
				break;
			case 9:
				formatted += "Sep";
				break;
			case 10:
				formatted += "Oct";
				break;
			case 11:
				formatted += "Nov";
				break;
			case 12:
				formatted += "Dec";
				break;
			default:
				throw new FormatException(strings.InvalidMonth);
			}
			formatted += "-";
			formatted += utc.Year;
			formatted += " ";
			if (utc.Hour < 10)
			{
				formatted += "0";
			}
			formatted += utc.Hour;
			formatted += ":";
			if (utc.Minute < 10)
			{
				formatted += "0";
			}
			formatted += utc.Minute;
			formatted += ":";
			if (utc.Second < 10)
			{
				formatted += "0";
			}
			formatted += utc.Second;
			formatted += " +0000";
			return formatted;
		}

		/// <summary>
		/// Turns an address structure of four fields (name, route, mailbox and host) into text: a
		/// quoted name and a space when a name is present, then mailbox@host. The leading ( is
		/// dropped before reading. An empty input, an empty host or any exception gives null, and a
		/// mailbox holding a colon keeps only the text after it.
		/// </summary>
		public static string ParseMailAddress(string addr)
		{
			try
			{
				if (addr.Length == 0)
				{
					return null;
				}
				string original = addr;
				string name = "";
				string route = "";
				string mailbox = "";
				string host = "";
				string quote = "\"";
				addr = addr.Substring(1);
				string rest = GetToken(addr, ref name);
				// GetToken already maps an unquoted NIL to "", so a name that still reads NIL came
				// from a quoted token; it is cleared unless the whole input begins with a quote.
				if (name == "NIL" && original.Substring(0, 1) != quote)
				{
					name = "";
				}
				rest = GetToken(rest, ref route);
				rest = GetToken(rest, ref mailbox);
				rest = GetToken(rest, ref host);
				if (string.IsNullOrEmpty(host))
				{
					return null;
				}
				int colonIndex = mailbox.IndexOf(':');
				if (colonIndex != -1)
				{
					mailbox = mailbox.Substring(colonIndex + 1);
				}
				name = string.IsNullOrEmpty(name) ? "" : "\"" + name + "\" ";
				return name + mailbox + "@" + host;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
