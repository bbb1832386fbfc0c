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
		/// Text between starttoken and endtoken, falling back to ")" as the end; "" if starttoken
		/// is missing.
		/// </summary>
		public static string ExtractValue(string buf, string starttoken, string endtoken)
		{
			string result = "";
			int num = buf.IndexOf(starttoken);
			if (num != -1)
			{
				int num2 = buf.IndexOf(endtoken, num + starttoken.Length);
				if (num2 == -1)
				{
					num2 = buf.IndexOf(")", num + starttoken.Length);
				}
				if (num2 != -1)
				{
					result = buf.Substring(num + starttoken.Length, num2 - (num + starttoken.Length));
				}
			}
			return result;
		}

		public static string ExtractValueBySize(string buf, string starttoken, string endtoken)
		{
			string text = "";
			Part.EncodingMap["default"].GetBytes(buf);
			int num = buf.IndexOf(starttoken);
			if (num != -1)
			{
				int num2 = buf.IndexOf(endtoken, num + starttoken.Length);
				if (num2 == -1)
				{
					num2 = buf.IndexOf(")", num + starttoken.Length);
				}
				if (num2 != -1)
				{
					string s = buf.Substring(num + starttoken.Length, num2 - (num + starttoken.Length));
					int num3 = int.Parse(s, Imap.GetNumberFormatProvider());
					// Skips the end token and two characters, the line break, then takes exactly
					// the stated count of characters.
					text += buf.Substring(num2 + endtoken.Length + 2, num3);
				}
			}
			return text;
		}

		public static int ExtractSizeOfValue(string buf, string starttoken, string endtoken)
		{
			Part.EncodingMap["default"].GetBytes(buf);
			int num = buf.IndexOf(starttoken);
			if (num != -1)
			{
				int num2 = buf.IndexOf(endtoken, num + starttoken.Length);
				if (num2 != -1)
				{
					string s = buf.Substring(num + starttoken.Length, num2 - (num + starttoken.Length));
					return int.Parse(s, Imap.GetNumberFormatProvider());
				}
			}
			return -1;
		}

		/// <summary>
		/// True when the text holds two or more top-level parenthesised groups.
		/// </summary>
		public static bool HasMultipleParts(string s)
		{
			int num = 0;
			int num2 = 0;
			string empty = "";
			while (num != -1)
			{
				num = ImapParser.GetParenGroup(s, ref empty);
				if (num != -1)
				{
					s = s.Substring(num);
					num2++;
				}
			}
			if (num2 > 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the index just past the balanced group starting at the first "(", and the group
		/// text; -1 when there is none or leading text is not spaces.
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
				char[] array = s.ToCharArray();
				int num;
				for (num = 0; array[num] != '(' && num < s.Length; num++)
				{
					if (array[num] != ' ')
					{
						return -1;
					}
				}
				if (num >= s.Length)
				{
					group = "";
					return -1;
				}
				string text = s.Substring(num);
				int num2 = 0;
				int num3 = 0;
				bool flag = false;
				bool flag2 = false;
				do
				{
					// A backslash toggles escape so "\\" escapes nothing while "\"" does not end a
					// quote.
					if (text[num2] == '\\')
					{
						flag2 = !flag2;
					}
					else
					{
						if (!flag && !flag2 && text[num2] == '{')
						{
							int num4 = text.IndexOf("}", num2 + 1);
							string value = text.Substring(num2 + 1, num4 - (num2 + 1));
							int num5 = Convert.ToInt32(value);
							int num6 = 2;
							int num7 = 2;
							int num8 = num4 - (num2 + 1);
							// Jumps over a "{n}" literal: the digits, the braces and line break,
							// then n characters, so parentheses inside the literal are not
							// counted.
							num2 = num2 + num5 + num6 + num7 + num8;
						}
						if (text[num2] == '"' && !flag2)
						{
							flag = !flag;
						}
						if (text[num2] == '(' & !flag)
						{
							num3++;
						}
						if (text[num2] == ')' & !flag)
						{
							num3--;
						}
						flag2 = false;
					}
					num2++;
				}
				while (num3 > 0 && num2 < text.Length && num2 != -1);
				if (num3 == 0)
				{
                    group = text.Substring(0, num2);
					return num + num2;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// Adds quoted pairs "key" "value" from the text; a duplicate key throws from
		/// Hashtable.Add.
		/// </summary>
		public static void ParseFields(string s, Hashtable fields)
		{
			int num = 0;
			if (s[0] == '(')
			{
				num = 1;
			}
			while (num < s.Length)
			{
				int num2 = s.IndexOf("\"", num);
				if (num2 == -1)
				{
					break;
				}
				int num3 = s.IndexOf("\"", num2 + 1);
				if (num3 == -1)
				{
					break;
				}
				string key = s.Substring(num2 + 1, num3 - (num2 + 1));
				num = num3 + 1;
				int num4 = s.IndexOf("\"", num);
				if (num4 == -1)
				{
					break;
				}
				int num5 = s.IndexOf("\"", num4 + 1);
				if (num5 == -1)
				{
					break;
				}
				string value = s.Substring(num4 + 1, num5 - (num4 + 1));
				fields.Add(key, value);
				num = num5 + 1;
			}
		}

		/// <summary>
		/// Reads only the first quoted pair and overwrites an existing key.
		/// </summary>
		public static bool ParseNVP(string data, Hashtable fields)
		{
			int num = data.IndexOf("\"");
			if (num == -1)
			{
				return false;
			}
			int num2 = data.IndexOf("\"", num + 1);
			if (num2 == -1)
			{
				return false;
			}
			string key = data.Substring(num + 1, num2 - (num + 1));
			int num3 = data.IndexOf("\"", num2 + 1);
			if (num3 == -1)
			{
				return false;
			}
			int num4 = data.IndexOf("\"", num3 + 1);
			if (num4 == -1)
			{
				return false;
			}
			string value = data.Substring(num3 + 1, num4 - (num3 + 1));
			fields[key] = value;
			return true;
		}

		/// <summary>
		/// Takes one token from the front and returns the rest: a quoted string, a parenthesised
		/// group, a literal, or a word ending at a space.
		/// </summary>
		public static string GetToken(string data, ref string token)
		{
            data = data.TrimStart(null);
			string text = "\"";
			string text2 = " ";
			string text3 = "(";
			string text4 = ")";
			string text5 = "{";
			string text6 = "}";
			if (data.StartsWith(text))
			{
				int num = -1;
				int num2 = text.Length;
				while (num == -1 && num2 < data.Length)
				{
					num = data.IndexOf(text, num2);
					if (num == -1)
					{
						break;
					}
					// A quote preceded by one backslash is escaped and the search continues.
					if (num > 0 && data[num - 1] == '\\' && num > 1 && data[num - 2] != '\\')
					{
						num2 = num + 1;
						num = -1;
					}
				}
				if (num == -1)
				{
					token = "";
					return "";
				}
				token = data.Substring(1, num - 1);
				return data.Substring(num + text.Length);
			}
			if (data.StartsWith(text3))
			{
                int num3 = GetParenGroup(data, ref token);
				return (num3 == -1) ? data : data.Substring(num3);
			}
			if (data.StartsWith(text5))
			{
				int num4 = data.IndexOf(text6, text5.Length);
				if (num4 == -1)
				{
					token = "";
					return "";
				}
				int num5 = Convert.ToInt32(data.Substring(1, num4 - 1));
				// Literal content starts three characters after "{", skipping "}" and the line
				// break.
				token = data.Substring(num4 + 3, num5);
				return data.Substring(num4 + num5 + 3);
			}
			int num6 = data.IndexOf(text2);
			if (num6 == -1)
			{
				token = "";
				return "";
			}
			// A final word with no trailing space yields an empty token.
			token = data.Substring(0, num6);
			if (token.Equals("NIL", StringComparison.OrdinalIgnoreCase))
			{
				token = "";
			}
			return data.Substring(num6 + text2.Length);
		}

		/// <summary>
		/// Formats as date-time in UTC, as "05-Mar-2010 07:04:09 +0000".
		/// </summary>
		public static string FormatDate(DateTime dt)
		{
			DateTime dateTime = dt.ToUniversalTime();
			dateTime.ToString(Imap.GetNumberFormatProvider());
			string text = "";
			if (dateTime.Day < 10)
			{
				text += "0";
			}
			text += dateTime.Day;
			text += "-";
			switch (dateTime.Month)
			{
			case 1:
				text += "Jan";
				break;
			case 2:
				text += "Feb";
				break;
			case 3:
				text += "Mar";
				break;
			case 4:
				text += "Apr";
				break;
			case 5:
				text += "May";
				break;
			case 6:
				text += "Jun";
				break;
			case 7:
				text += "Jul";
				break;
			case 8:
				text += "Aug";
				break;
			case 9:
				text += "Sep";
				break;
			case 10:
				text += "Oct";
				break;
			case 11:
				text += "Nov";
				break;
			case 12:
				text += "Dec";
				break;
			default:
				throw new FormatException(strings.InvalidMonth);
			}
			text += "-";
			text += dateTime.Year;
			text += " ";
			if (dateTime.Hour < 10)
			{
				text += "0";
			}
			text += dateTime.Hour;
			text += ":";
			if (dateTime.Minute < 10)
			{
				text += "0";
			}
			text += dateTime.Minute;
			text += ":";
			if (dateTime.Second < 10)
			{
				text += "0";
			}
			text += dateTime.Second;
			text += " +0000";
			return text;
		}

		/// <summary>
		/// Builds "\"name\" mailbox@host" from an address list entry; returns null when the host is
		/// empty or parsing throws.
		/// </summary>
		public static string ParseMailAddress(string addr)
		{
			try
			{
				if (addr.Length == 0)
				{
					return null;
				}
				string text = addr;
				string text2 = "";
				string text3 = "";
				string text4 = "";
				string text5 = "";
				string text6 = "\"";
				addr = addr.Substring(1);
				string text7 = GetToken(addr, ref text2);
				if (text2 == "NIL" && text.Substring(0, 1) != text6)
				{
					text2 = "";
				}
				text7 = GetToken(text7, ref text3);
				text7 = GetToken(text7, ref text4);
				text7 = GetToken(text7, ref text5);
				if (string.IsNullOrEmpty(text5))
				{
					return null;
				}
				// Text up to a colon in the mailbox part is dropped.
				int num = text4.IndexOf(':');
				if (num != -1)
				{
					text4 = text4.Substring(num + 1);
				}
				text2 = string.IsNullOrEmpty(text2) ? "" : "\"" + text2 + "\" ";
				return text2 + text4 + "@" + text5;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
