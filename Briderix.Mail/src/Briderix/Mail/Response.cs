using System;
using System.Globalization;

namespace Briderix.Mail
{
	/// <summary>
	/// Represents a response to an IMAP request.
	/// </summary>

	public class Response
	{
		private string m_value;

		internal Response(string value)
		{
			m_value = value;
		}

		/// <summary>
		/// String representation of the object.
		/// </summary>
		/// <returns>The response string.</returns>

		public override string ToString()
		{
			return m_value;
		}

		/// <summary>
		/// The result of the operation.
		/// </summary>
		/// <value>Greater than 200 indicates success. 400 and greater indicate failure.</value>

		public int Code
		{
			get
			{
				// Needs at least three leading digits; a shorter value, such as the empty one
				// Exchange's default constructor creates, throws here.
				return int.Parse(m_value.Substring(0,3), System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// The message associated with the response.
		/// </summary>
		/// <value>The response message.</value>

		public string Text
		{
			get
			{
				string strCode = m_value.Substring(0,3);
				string message = m_value.Substring(4);
				// A dash after the code marks a multi-line reply. For example, "250-a\r\n250
				// b\r\n" loses its repeated prefixes and becomes "a b ".
				if(m_value.Substring(3,1) == "-")
				{
					message = message.Replace(strCode + "-", "");
					message = message.Replace(strCode + " ", "");
					if(message.EndsWith(strCode + "\r\n"))
					{
						message = message.Replace(strCode + "\r\n", "");
					}
				}
				message = message.Replace("\r\n", " ");
				message = message.Replace("   ", " ");
				message = message.Replace("  ", " ");

				return message;
			}
		}
	}
}
