namespace ImapCommands
{
	/// <summary>
	/// Encapsulates the request sent and the response received by an IMAP command.
	/// </summary>
	internal class Exchange
	{
		private string m_request;
		private Briderix.Mail.Response m_response;

		/// <summary>
		/// Create a new instance of the <see cref="Exchange" /> class.
		/// </summary>
		
		public Exchange()
		{
			// Empty values keep ToString from meeting a null, but Code or Text on this response
			// would throw.
			m_request = "";
			m_response = new Briderix.Mail.Response("");
		}

		/// <summary>
		/// Create a new instance of the <see cref="Exchange" /> class.
		/// </summary>
		/// <param name="request">The request sent to the IMAP server.</param>
		/// <param name="response">The response recieved from the IMAP Server.</param>

		public Exchange(string request, Briderix.Mail.Response response)
		{
			// Neither argument is checked; a null response makes ToString throw.
			m_request = request;
			m_response = response;
		}

		/// <summary>
		/// Overrides the base object ToString() method.
		/// </summary>
		/// <returns>A string representation of the Exchange</returns>

		public override string ToString()
		{
			// Gives two lines, for example "Request: X" then "Response: Y", joined by CRLF.
			return "Request: " + m_request + "\r\nResponse: " + m_response.ToString();
		}
		
		/// <summary>
		/// Gets the IMAP request sent.
		/// </summary>
		
		public string Request
		{
			get
			{
				return m_request;
			}
		}

		/// <summary>
		/// Gets the IMAP response to the request.
		/// </summary>
		
		public Briderix.Mail.Response Response
		{
			get
			{
				return m_response;
			}
		}
	}
}
