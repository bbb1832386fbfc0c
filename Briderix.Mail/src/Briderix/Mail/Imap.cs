using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using ImapCommands;

namespace Briderix.Mail
{
	/// <summary>
	/// Internet Message Access Protocol version 4 client
	/// </summary>
	[ToolboxItem(true)]
	[LicenseProvider(typeof(ab.ImapLicenseProvider))]
	public class Imap : MailBase
	{
		private string pendingFetchData = string.Empty;
		internal const string PlusMarker = "+";
		internal const string StarMarker = "*";
		internal const char DefaultDelimiter = '/';
		internal const string CrLf = "\r\n";
		const string TagPrefix = "A";
		internal Mailbox selectedMailbox;
		internal ImapCommand currentCommand;
		internal int pendingLiteralSize;
		internal Stream outputStream;
		internal ImapMessage currentMessage;
		int tagCounter;
		internal volatile int commandCounter;
		EventHandler<ImapProgressEventArgs> progressHandler;
		EventHandler<ImapAlertEventArgs> alertHandler;
		EventHandler<ImapUpdateEventArgs> updateHandler;
		bool disposed;

		internal static char[] LineBreakChars = new char[] { '\r', '\n' };
		internal static char[] ResponseSplitChars = new char[] { ' ', '(', ']' };

		internal string NextTag()
		{
			tagCounter++;
			return TagPrefix + tagCounter.ToString(GetNumberFormatProvider());
		}

		internal static IFormatProvider GetNumberFormatProvider()
		{
			return (NumberFormatInfo) CultureInfo.InvariantCulture.GetFormat(typeof(NumberFormatInfo));
		}

		/// <summary>
		/// Creates a new IMAP4 client
		/// </summary>
		public Imap()
		{
			Mailboxes = new MailboxCollection(this);
			MailboxNameEncoding = new ImapUTF7();
			Delimiter = DefaultDelimiter;			
			Session = new ImapSession();
			Encoding = Encoding.ASCII;
		}

		/// <summary>
		/// Gets the connection that is being used to talk to the server
		/// </summary>
		[Description("TCP connection used for server communications.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TcpBase Connection
		{
			get { return Connection2; }
		}

		/// <summary>
		/// Returns default IMAP port number depending on the session settings
		/// </summary>
		/// <param name="session">Session settings</param>
		/// <returns></returns>
		public static int GetDefaultPort(MailSession session)
		{
			if (session.Security.Encrypt == Encrypt.Implicit) { return 993; }
			return 143;
		}

		/// <summary>
		/// Gets a list of mailboxes on the server
		/// </summary>
		[Browsable(false)]
		public MailboxCollection Mailboxes { get; private set; }

		/// <summary>
		/// Returns a list of all the mailboxes on the server. Warning - this method with recurse the 
		/// directories on the server until all have been read
		/// </summary>
		/// <returns></returns>
		public List<Mailbox> GetAllMailboxes()
		{
			var mailboxList = new List<Mailbox>();
			CollectMailboxes(mailboxList, Mailboxes);
			return mailboxList;
		}

		void CollectMailboxes(List<Mailbox> mailboxList, MailboxCollection collection)
		{
			collection.Refresh();
			foreach (var mailbox in collection)
			{
				if (mailbox.Selectable) { mailboxList.Add(mailbox); }
				CollectMailboxes(mailboxList, mailbox.Mailboxes);
			}
		}

		/// <summary>
		/// Gets or sets the session settings
		/// </summary>
		[Category("Behavior"), Description("Specifies connection, authentication and behavior configuration.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImapSession Session
		{
			get { return session as ImapSession; }
			set { session = value; }
		}

		/// <summary>
		/// Gets the Encoding object to facilitate decoding and encoding of mailbox names
		/// with characters outside of the ASCII value range
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Encoding MailboxNameEncoding { get; set; }

		internal string DecodeMailboxName(string encodedName)
		{
			if (MailboxNameEncoding == null) { return encodedName; }
			var bytes = Encoding.ASCII.GetBytes(encodedName);
			return MailboxNameEncoding.GetString(bytes);
		}

		internal string EncodeMailboxName(string decodedName)
		{
			if (MailboxNameEncoding == null) { return decodedName; }
			byte[] bytes = MailboxNameEncoding.GetBytes(decodedName);
			return Encoding.ASCII.GetString(bytes);
		}

		/// <summary>
		/// Gets the mailbox that was last successfully selected
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Mailbox SelectedMailbox
		{
			get { return selectedMailbox; }
			set
			{
				if ((ReferenceEquals(value, selectedMailbox)) == false)
				{
					if (value == null) { new CloseCommand(this).Execute(); }
					else { new SelectCommand(value, true).Execute(); }
				}
			}
		}

		/// <summary>
		/// Selects a mailbox on the IMAP server, regardless of whether it appears in the mailboxes listing
		/// </summary>
		/// <param name="mailboxPath">Delimited string containing the path to the mailbox</param>
		/// <returns>A mailbox object for the selected mailbox</returns>
		public Mailbox Select(string mailboxPath)
		{
			var m = new Mailbox(this);
			m.fullName = mailboxPath;
			SelectedMailbox = m;
			return m;
		}

		/// <summary>
		/// Gets the delimiter that is used to separate folders contained within one another.
		/// For example, a Folder called "Parent" containing "Child" will have a path like
		/// "Parent/Child"
		/// </summary>
		[Browsable(false)]
		public char Delimiter { get; internal set; }

		/// <summary>
		/// Gets a count of the total number of client commands sent to the server
		/// </summary>
		[Browsable(false)]
		public int CommandCount { get { return commandCounter; } }

		/// <summary>
		/// Connects to an IMAP4 server as described in `RemoteEndPoint`.
		/// </summary>		
		public void Connect()
		{
			var originalPort = Session.RemoteEndPoint.Port;
			try
			{
				try
				{
					if (MailboxNameEncoding == null)
					{
						Encoding = Connection.Encoding;
						MailboxNameEncoding = new ImapUTF7();
					}
					Close();
					selectedMailbox = null;
					currentCommand = null;
					commandCounter = 0;
					tagCounter = 0;
					Connection.SynchronizingObject = SynchronizingObject;
					if (Session.RemoteEndPoint.Port == 0)
					{
						Session.RemoteEndPoint.Port = GetDefaultPort(Session);
					}
					Mailboxes.Clear();
					Connection.Connect(Session);
					if (Session.Security.Encrypt == Encrypt.Implicit)
					{
						Authenticate2();
					}
					var data = Connection.ReadToDelimiter(ImapConstants.CrLfBytes);
					if (data == null) { throw new ProtocolException(strings.ServerClosed); }
					ServerGreeting = data.ToString().Trim();
					var response = new ImapResponse(ServerGreeting, this);
					ProcessResponse(response, false);
					if (Capabilities.Count == 0) { RefreshCapabilities(); }
				}
				catch (DataException e)
				{
					throw e.InnerException != null ? e.InnerException : e;
				}
			}
			finally
			{
				Session.RemoteEndPoint.Port = originalPort;
			}
		}

		void RefreshCapabilities()
		{
			var command = new CapabilityCommand(this);
			command.Execute();
		}

		/// <summary>
		/// Logs into the IMAP4 server.
		/// </summary>
		public void Authenticate()
		{
			try
			{
				if (Session.Security.Encrypt == Encrypt.Explicit)
				{
					var startTls = new StartTlsCommand(this);
					startTls.Execute();
					Authenticate2();
					RefreshCapabilities();
				}
				var login = new LoginCommand(this);
				login.Execute();
				RefreshCapabilities();

				try
				{
					if (Session.AutoUtf8)
					{
						if (Capabilities.Contains("UTF8=ACCEPT") || Capabilities.Contains("UTF8=ONLY"))
						{
							var utf8 = new LiteralCommand("ENABLE UTF8=ACCEPT", this);
							var response = (ImapResponse[])utf8.Execute();
							if (response[0].Value == "ENABLED")
							{
								Encoding = Encoding.UTF8;
								MailboxNameEncoding = null;
							}
						}
					}
				}
				// Some servers will not accept this command, but can handle UTF8 names anyway, so just carry on
				catch { }

				if (Session.PopulateMailboxTree) { GetAllMailboxes(); }
			}
			catch (DataException e)
			{
				throw e.InnerException != null ? e.InnerException : e;
			}
		}

		/// <summary>
		/// Places the server into an indefinite wait for activity to occur (automatically updates the mailboxes)
		/// </summary>
		/// <returns>Status, containing "Idle" instead of the normal "DONE" value</returns>
		/// <exception cref="InvalidOperationException"><see cref="Mailbox"/> is never selected or readable.</exception>
		public ImapResponse Idle()
		{
			if (selectedMailbox == null) { throw new InvalidOperationException(strings.NoMailboxSelected); }
			return new IdleCommand(this).Execute() as ImapResponse;
		}

		/// <summary>
		/// Closes this client session, returning the server to an unauthenticated state.
		/// </summary>
		/// <returns>
		/// The server's acknowledgement of the close request, or null if a request could not be made.
		/// </returns>
		public ImapResponse Close()
		{
			Capabilities.Clear();
			if (Connection.State != ConnectionState.Closed)
			{
				var command = new LogoutCommand(this);
				
				var response = (ImapResponse)command.Execute();

				if (response.Status == ImapStatus.Ok) { Connection.Close(); }
				
				if (outputStream != null)
				{
					outputStream.Flush();
					outputStream = null;
				}
				return response;
			}
			return null;
		}

		/// <summary>
		/// Sends a no-op request to the IMAP server
		/// </summary>
		/// <returns>A response indicating whether the command was successful</returns>
		public ImapResponse Noop()
		{
			var command = new NoopCommand(this);
			return (ImapResponse)command.Execute();
		}

		/// <summary>
		/// Executes a custom command on the server. This method is intended for administrators who are
		/// familiar with IMAP protocol. Not for use with commands that retrieve headers, messages or
		/// message body/structure info - use the `Message`/`Pop` commands for that.
		/// </summary>
		/// <param name="command">ASCII string containing the command to send to the server.</param>
		/// <returns>Response received from the server, or null if the connection was closed.</returns>
		public ImapResponse[] Invoke(string command)
		{
			var literalCommand = new LiteralCommand(command, this);
			return (ImapResponse[])literalCommand.Execute();
		}

		/// <summary>
		/// Executes a custom command on the server.`Invoke` is intended for administrators who
		/// are familar with IMAP protocol. This method is especially useful when you need
		/// to send non-ASCII data to the server e.g. for embedded fonts, images or e-card Flash
		/// files.
		/// </summary>
		/// <param name="command">Command string that you want to send to the server. New lines and control characters are not allowed</param>
		/// <param name="data">Any data to send to the server after the command. Is sent as-is, preceeding new lines or character sets are not assumed or declared</param>
		/// <returns>Response received from the server, or null if the connection was closed.</returns>
		public ImapResponse[] Invoke(string command, byte[] data)
		{
			var command2 = new LiteralCommand(command, data, this);
			return (ImapResponse[])command2.Execute();
		}

		/// <summary>
		/// Lists the mailboxes at the top level
		/// </summary>
		/// <returns>
		/// A list of the top-level mailboxes
		/// </returns>
		public Mailbox[] List()
		{
			return List(string.Empty, "%", false);
		}

		/// <summary>
		/// Overload. Lists mailboxes matching a filter.
		/// </summary>
		/// <param name="directory">
		/// A string specifying the top-level directory to search in, for example "Parent/". Specify
		/// an empty string here to use the root directory.
		/// </param>
		/// <param name="searchTerm">
		/// String that is used to filter mailboxes to search. Contains a wildcard, with "%" matching
		/// a single level and "*" matching multiple levels. e.g. "*Windows*" searches for any mailbox with
		/// Windows in the name at any level
		/// </param>
		/// <param name="subscribedOnly">
		/// Specify `false` to list all matching mailboxes whether or not they are subscribed. Specify
		/// `true` to list only the subscribed mailboxes.
		/// </param>
		/// <returns>
		/// A list of mailboxes matching the names provided in the arguments
		/// </returns>
		public Mailbox[] List(string directory, string searchTerm, bool subscribedOnly)
		{
			var command = new ListCommand(this, false);
			command.Reference = directory;
			command.SearchTerm = searchTerm;
			command.Subscribed = subscribedOnly;
			return (Mailbox[])command.Execute();
		}

		/// <summary>
		/// Called when progress is made while sending or receiving a message
		/// </summary>
		/// <param name="e">Event arguments to raise the event with</param>
		protected virtual void OnProgress(ImapProgressEventArgs e)
		{
			RaiseEvent(progressHandler, e, e.Final);
		}

		/// <summary>
		/// Called when the server alerts us to an error, exception or issue that may need to be
		/// addressed at the application level
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnAlert(ImapAlertEventArgs e)
		{
			RaiseEvent(alertHandler, e, false);
		}

		/// <summary>
		/// Gets raised as we detect changes to a message
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnUpdate(ImapUpdateEventArgs e)
		{
			RaiseEvent(updateHandler, e, false);
		}

		/// <summary>
		/// Occurs during message transmission
		/// </summary>
		[Category("Progress")]
		public event EventHandler<ImapProgressEventArgs> Progress
		{
			add
			{
				EventHandler<ImapProgressEventArgs> start;
				EventHandler<ImapProgressEventArgs> compare;
				start = progressHandler;
				do
				{
					compare = start;
					var combined = (EventHandler<ImapProgressEventArgs>) Delegate.Combine(compare, value);
					start = Interlocked.CompareExchange(ref progressHandler, combined, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
			remove
			{
				EventHandler<ImapProgressEventArgs> start;
				EventHandler<ImapProgressEventArgs> compare;
				start = progressHandler;
				do
				{
					compare = start;
					var f = (EventHandler<ImapProgressEventArgs>) Delegate.Remove(compare, value);
					start = Interlocked.CompareExchange(ref progressHandler, f, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
		}

		/// <summary>
		/// Occurs when the server sends error or attention message that should be presented directly
		/// to the user.
		/// </summary>
		[Category("Progress")]
		public event EventHandler<ImapAlertEventArgs> Alert
		{
			add
			{
				EventHandler<ImapAlertEventArgs> start;
				EventHandler<ImapAlertEventArgs> compare;
				start = alertHandler;
				do
				{
					compare = start;
					var f = (EventHandler<ImapAlertEventArgs>) Delegate.Combine(compare, value);
					start = Interlocked.CompareExchange(ref alertHandler, f, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
			remove
			{
				EventHandler<ImapAlertEventArgs> start;
				EventHandler<ImapAlertEventArgs> compare;
				start = alertHandler;
				do
				{
					compare = start;
					var f = (EventHandler<ImapAlertEventArgs>) Delegate.Remove(compare, value);
					start = Interlocked.CompareExchange(ref alertHandler, f, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
		}

		/// <summary>
		/// Occurs when the available mail count, message properties (e.g. flags), or mailbox properties changes.
		/// </summary>
		[Category("Progress")]
		public event EventHandler<ImapUpdateEventArgs> Update
		{
			add
			{
				EventHandler<ImapUpdateEventArgs> start;
				EventHandler<ImapUpdateEventArgs> compare;
				start = updateHandler;
				do
				{
					compare = start;
					var f = (EventHandler<ImapUpdateEventArgs>) Delegate.Combine(compare, value);
					start = Interlocked.CompareExchange(ref updateHandler, f, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
			remove
			{
				EventHandler<ImapUpdateEventArgs> start;
				EventHandler<ImapUpdateEventArgs> compare;
				start = updateHandler;
				do
				{
					compare = start;
					var f = (EventHandler<ImapUpdateEventArgs>) Delegate.Remove(compare, value);
					start = Interlocked.CompareExchange(ref updateHandler, f, compare);
				}
				while (!ReferenceEquals(start, compare));
			}
		}

		internal void WriteCommand(string text) { Connection.Write(text); }

		internal ImapResponse WriteBytes(byte[] data, int start, int length)
		{
			Connection.Write(data, start, length);
			return null;
		}

		internal void ReadResponses(object obj)
		{
			try
			{
				var command = obj as ImapCommand;
				Data data = Connection.ReadToDelimiter(ImapConstants.CrLfBytes);
				var response = data == null ? null : new ImapResponse(data.ToString(), this);
				while (response != null && response.Tag != command.Tag)
				{
					if (command is ListCommand && response.HasLiteral) {
						var literal = new StringBuilder();
						var remainingLiteral = response.LiteralSize;
						var buffer = new byte[Math.Max(1, Math.Min(Session.BlockSize, remainingLiteral))];
						while (remainingLiteral > 0)
						{
							var readCount = Math.Min(buffer.Length, remainingLiteral);
							data = Connection.ReadToCount(buffer, 0, readCount);
							literal.Append(data.ToString());
							remainingLiteral -= readCount;
						}
						StripLiteralSize(ref response.Raw);
						response = new ImapResponse(response.Raw + literal.ToString(), this);
						Connection.ReadToDelimiter(ImapConstants.CrLfBytes);
					}
					var noData = command.ProcessData(response);
					ProcessResponse(response, noData);
					if (command is FetchCommand && currentMessage != null)
					{
						var fetchCommand = command as FetchCommand;
						var fetchInfoMask = ImapMessageInfo.Message | ImapMessageInfo.Structure | ImapMessageInfo.Header;
						if ((fetchCommand.fetchItems & fetchInfoMask) != 0)
						{
							currentMessage.Info &= ~fetchInfoMask;
							currentMessage.Info &= ~ImapMessageInfo.Recent;
						}
						currentMessage.Info |= ((FetchCommand)command).fetchItems;
					}
					if (outputStream != null)
					{
						var readBytes = 0;
						var intBuffer = new byte[Math.Min(Session.BlockSize, pendingLiteralSize)];
						OnProgress(new ImapProgressEventArgs(currentMessage, 0, pendingLiteralSize, (readBytes == pendingLiteralSize)));
						var chunk = Connection.Read(intBuffer, 0, Math.Min(Session.BlockSize, pendingLiteralSize - readBytes));
						while (chunk != null && readBytes < pendingLiteralSize)
						{
							outputStream.Write(intBuffer, 0, chunk.Count);
							readBytes += chunk.Count;
							if (readBytes == pendingLiteralSize) { outputStream.Flush(); }
							OnProgress(new ImapProgressEventArgs(currentMessage, readBytes, pendingLiteralSize, (readBytes == pendingLiteralSize)));
							if (readBytes < pendingLiteralSize) { chunk = Connection.Read(intBuffer, 0, Math.Min(Session.BlockSize, pendingLiteralSize - readBytes)); }
						}
						if (outputStream is PartStream || outputStream is ContentEncodingStream) { outputStream.Close(); }
						outputStream = null;
						pendingLiteralSize = 0;
						data = Connection.ReadToDelimiter(ImapConstants.CrLfBytes);
						ProcessFetchLine(data.ToString());
					} else { data = Connection.ReadToDelimiter(ImapConstants.CrLfBytes); }
					if (data != null) { response = new ImapResponse(data.ToString(), this); }
				}
				if (data != null)
				{
					command.Response = response;
					if (command.Response.Status == ImapStatus.Bad || command.Response.Status == ImapStatus.No)
					{
						throw new ProtocolException(string.Format(strings.RequestResponseException, command, command.Response));
					}
				}
			}
			catch (DataException e)
			{
				throw e.InnerException != null ? e.InnerException : e;
			}
		}

		private bool StripLiteralSize(ref string lit)
		{
			var t = lit.Trim();
			if (!t.EndsWith("}")) { return false; }
			// parse the size of the literal (curly braces)
			try
			{
				var i = t.LastIndexOf("{") + 1;
				if (i > -1)
				{
					Convert.ToInt32(t.Substring(i, t.Length - 1 - i));
					lit = t.Substring(0, i - 1);
					return true;
				}
			}
			catch {  }
			return false;
		}

		internal void ProcessResponse(ImapResponse response, bool suppressUpdate)
		{
			if (response.ResponseType == ImapResponseType.Raw && outputStream == null) { ProcessFetchLine(response.ToString()); }
			else if ((response.ResponseType == ImapResponseType.Data) || (response.Code == ImapCode.Capability))
			{
				string[] capArray;
				string capability;
				int idValue;
				ImapMessage message;
				List<ImapMessage> messages;
				int messageIndex;
				int count;
				int value;
				ImapMessage newMessage;
				string propLine;
				switch (response.Operation)
				{
					case "CAPABILITY":
						capArray = response.Explanation.Split(ImapConstants.SpaceSeparator, StringSplitOptions.RemoveEmptyEntries);
						Capabilities.Clear();
						foreach (string cap in capArray)
						{
							capability = cap.ToUpper(CultureInfo.InvariantCulture);
							Capabilities.Add(capability.Trim());
						}
						break;
					case "EXPUNGE":
						if (selectedMailbox == null) { return; }
						idValue = int.Parse(response.Value, GetNumberFormatProvider());
						message = selectedMailbox.TakeMessageAt(idValue - 1);
						if (suppressUpdate) { break; }
						OnUpdate(new ImapUpdateEventArgs(response, new ImapMessage[] { message }));
						break;
					case "EXISTS":
						messages = new List<ImapMessage>();
						if (selectedMailbox == null) { return; }
						messageIndex = int.Parse(response.Value, GetNumberFormatProvider());
						count = selectedMailbox.Count;
						if (count != messageIndex)
						{
							if (messageIndex < count) { selectedMailbox.CreateMessages(messageIndex); }
							else
							{
								for (value = (count + 1); value <= messageIndex; value++)
								{
									newMessage = new ImapMessage(selectedMailbox);
									newMessage.Id = value;
									messages.Add(newMessage);
									selectedMailbox.AppendMessage(newMessage);
								}
							}
						}
						if (suppressUpdate) { break; }
						OnUpdate(new ImapUpdateEventArgs(response, messages.ToArray()));
						break;
					case "RECENT":
						if (selectedMailbox != null) { selectedMailbox.recentCount = int.Parse(response.Value, GetNumberFormatProvider()); }
						if (suppressUpdate) { break; }
						OnUpdate(new ImapUpdateEventArgs(response, null));
						break;
					case "FETCH":
						if (selectedMailbox == null) { throw new InvalidOperationException(strings.NoMailboxSelected); }
						if (currentMessage == null)
						{
							var number = int.Parse(response.Value, GetNumberFormatProvider());
							if (number > selectedMailbox.Count)
							{
								currentMessage = new ImapMessage(selectedMailbox);
								selectedMailbox.AppendMessage(currentMessage);
							}
							else { currentMessage = selectedMailbox[number - 1]; }
						}
						else if (currentMessage.Id != int.Parse(response.Value, GetNumberFormatProvider()))
						{
							if (outputStream != null)
							{
								outputStream.Flush();
								outputStream = null;
							}
							foreach (var candidate in selectedMailbox)
							{
								if (candidate.Id == int.Parse(response.Value, GetNumberFormatProvider()))
								{
									currentMessage = candidate;
									break;
								}
							}
							if (currentMessage == null)
							{
								currentMessage = new ImapMessage(selectedMailbox);
								selectedMailbox.AppendMessage(currentMessage);
							}
						}
						pendingLiteralSize = 0;
						if (currentMessage != null) { ProcessFetchLine(response.ToString()); }
						if (suppressUpdate) { break; }
						OnUpdate(new ImapUpdateEventArgs(response, new ImapMessage[] { currentMessage }));
						break;
					default:
						bool extracted = false;
						switch (response.Code)
						{
							case ImapCode.Alert:
								OnAlert(new ImapAlertEventArgs(response.Explanation));
								break;
						}
						switch (response.Code)
						{
							case ImapCode.Capability:
								propLine = ImapParser.ExtractValue(response.ToString(), "CAPABILITY", "]");
								capArray = propLine.Split(ImapConstants.SpaceSeparator, StringSplitOptions.RemoveEmptyEntries);
								Capabilities.Clear();
								foreach (string cap in capArray)
								{
									capability = cap.ToUpper(CultureInfo.InvariantCulture).Trim();
									Capabilities.Add(capability);
								}
								break;
							case ImapCode.UidValidity:
								if (selectedMailbox != null) { selectedMailbox.uidValidity = uint.Parse(response.CodeValue, GetNumberFormatProvider()); }
								extracted = true;
								break;
							case ImapCode.UidNext:
								if (selectedMailbox != null) { selectedMailbox.uidNext = uint.Parse(response.CodeValue, GetNumberFormatProvider()); }
								extracted = true;
								break;
							case ImapCode.ReadOnly:
								if (selectedMailbox != null) { selectedMailbox.writable = false; }
								extracted = true;
								break;
							case ImapCode.ReadWrite:
								if (selectedMailbox != null) { selectedMailbox.writable = true; }
								extracted = true;
								break;
						}
						if (suppressUpdate) { break; }
						if (extracted) { OnUpdate(new ImapUpdateEventArgs(response, null)); }
						break;
				}
			}
			if ((response.Code == ImapCode.Unseen) && (selectedMailbox != null)) { selectedMailbox.firstUnseenPosition = int.Parse(response.CodeValue, GetNumberFormatProvider()); }
		}

		/// <summary>
		/// According to RFC3501:
		/// FETCH responses MAY contain data about multiple messages, each of
		/// which will be represented as a separate message data response. 
		/// Message data in a FETCH response MUST only be returned in direct
		/// consequence of being specified in a FETCH command, a STORE command
		/// (see [IMAP4-FLAGS]), or a SEARCH command (see [IMAP4-ESEARCH]).
		/// </summary>
		internal void ProcessFetchLine(string data)
		{
			string cFetch = "FLAGS (";
			string cInternalDate = "INTERNALDATE \"";
			string cRFC822 = "RFC822 {";
			string cRFC822_HEADER = "RFC822.HEADER {";
			string cRFC822_SIZE = "RFC822.SIZE ";
			string cRFC822_TEXT = "RFC822.TEXT {";
			string cBODYSTRUCTURE = "BODYSTRUCTURE (";
			string cENVELOPE = "ENVELOPE ";
			string cBODY = "BODY[";
			string braceO = "{";
			string braceE = "}\r\n";
			string blockData = "";
			blockData = pendingFetchData + data;
			bool hasStreamedData = false;
			if (blockData.EndsWith(braceE)) // new rfc3501 format... might not be complete block data yet			
			{
				int sizeLen;
				sizeLen = ImapParser.ExtractSizeOfValue(blockData, cRFC822_HEADER, "}");
				if (sizeLen > 0)
				{
					if (outputStream == null) { outputStream = currentMessage.Message.GetEncodingStream(); }
					pendingLiteralSize = sizeLen;
					hasStreamedData = true;
				}

				sizeLen = ImapParser.ExtractSizeOfValue(blockData, cRFC822, "}");
				if (sizeLen > 0)
				{
					if (outputStream == null) { outputStream = currentMessage.Message.GetEncodingStream(); }
					currentMessage.Size = sizeLen;
					pendingLiteralSize = sizeLen;
					hasStreamedData = true;
				}

				sizeLen = ImapParser.ExtractSizeOfValue(blockData, cRFC822_TEXT, "}");
				if (sizeLen > 0)
				{
					if ((currentMessage.Info & ImapMessageInfo.Header) != ImapMessageInfo.Header)
					{
						currentMessage.Message.IsMime = false;
					}
					if (currentMessage.Message.Parts.Count > 0)
					{
						for (int i = 0; i < currentMessage.Message.Parts.Count; i++)
						{
							currentMessage.Message.Parts[i].Dispose();
							currentMessage.Message.Parts[i] = null;
						}
						currentMessage.Message.Parts.Clear();
					}
					if (outputStream == null) { outputStream = currentMessage.Message.GetContentEncodingStream(); }
					pendingLiteralSize = sizeLen;
					hasStreamedData = true;
				}

				int bodyStart = blockData.IndexOf(cBODY);
				if (bodyStart != -1)
				{
					int partEnd = blockData.IndexOf("]", bodyStart);
					if (partEnd != -1)
					{
						int litLenStart = blockData.IndexOf(braceO, partEnd);
						if (litLenStart != -1)
						{
							int litLenEnd = blockData.IndexOf("}", litLenStart);
							if (litLenEnd != -1)
							{
								string strlen = blockData.Substring(litLenStart + braceO.Length, (litLenEnd - (litLenStart + braceO.Length)));
								int lenVal = Int32.Parse(strlen, GetNumberFormatProvider());
								if (lenVal > 0)
								{
									pendingLiteralSize = lenVal;
									hasStreamedData = true;
								}
							}
						}
					}
				}

				int envelopeStart = blockData.IndexOf(cENVELOPE);
				if (envelopeStart != -1)
				{
					this.pendingFetchData = blockData;
					return;
				}
			}
			else
			{
				// continuation of a previously buffered block
				if (pendingFetchData.Length > 0)
				{
					// bodystructure can also have literals overwriting lines
					int literalIndex = blockData.IndexOf('{');
					int litLineNameInBlock = literalIndex - "RFC822.HEADER ".Length;
					if ((litLineNameInBlock > -1)
							&& (blockData.Substring(litLineNameInBlock).IndexOf("RFC822.HEADER", StringComparison.OrdinalIgnoreCase) == -1)
							&& (blockData.Substring(litLineNameInBlock).IndexOf("RFC822.TEXT", StringComparison.OrdinalIgnoreCase) == -1)
							&& (blockData.Substring(litLineNameInBlock).IndexOf("RFC822 ", StringComparison.OrdinalIgnoreCase) == -1) // NOTE SPACE
							&& (literalIndex > -1))
					{
						int endParenIndex = blockData.IndexOf('}', literalIndex);
						if (endParenIndex > -1)
						{
							// we are about to think this is a body part since it ends with { and is followed by }
							int partLength = 0;
							try { partLength = Convert.ToInt32(blockData.Substring(literalIndex + 1, endParenIndex - literalIndex - 1)); }
							catch { partLength = 0; }
							if (blockData.Length < endParenIndex + partLength + 1)
							{
								// part of a packet, could be header or footer though too...
								this.pendingFetchData = blockData;
								return;
							}
						}
					}
				}
			}
			this.pendingFetchData = "";
			if ((blockData.EndsWith(braceE)) && (!hasStreamedData)) { this.pendingFetchData = blockData; return; }
			if (blockData.IndexOf(cFetch, StringComparison.OrdinalIgnoreCase) != -1)
			{
				currentMessage.Recent = false;
				currentMessage.Draft = false;
				currentMessage.Seen = false;
				currentMessage.Deleted = false;
				currentMessage.Flagged = false;
				currentMessage.Answered = false;
				currentMessage.Draft = false;
				var propLine = ImapParser.ExtractValue(blockData.ToUpper(CultureInfo.InvariantCulture), cFetch.ToUpper(CultureInfo.InvariantCulture), ")");
				propLine = propLine.ToUpper(CultureInfo.InvariantCulture);
				if (propLine.Length > 0)
				{
					if (propLine.IndexOf("RECENT") != -1) { currentMessage.Recent = true; }
					if (propLine.IndexOf("SEEN") != -1) { currentMessage.Seen = true; }
					if (propLine.IndexOf("DELETED") != -1) { currentMessage.Deleted = true; }
					if (propLine.IndexOf("FLAGGED") != -1) { currentMessage.Flagged = true; }
					if (propLine.IndexOf("ANSWERED") != -1) { currentMessage.Answered = true; }
					if (propLine.IndexOf("DRAFT") != -1) { currentMessage.Draft = true; }
				}
			}
			var uid = ExtractUid(blockData);
			if (uid.Length > 0) { currentMessage.Uid = uid; }
			var ssize = ImapParser.ExtractValue(blockData, cRFC822_SIZE, " ");
			if (ssize.Length > 0) { currentMessage.Size = long.Parse(ssize, GetNumberFormatProvider()); }
			var internalDateExtraction = ImapParser.ExtractValue(blockData, cInternalDate, "\"");
			if (internalDateExtraction.Length > 0) { currentMessage.Date = DateTime.Parse(internalDateExtraction, CultureInfo.InvariantCulture); }
			int bodyIndex = blockData.IndexOf(cBODYSTRUCTURE);
			if (bodyIndex != -1)
			{
				if (currentMessage != null && currentMessage.Message.Parts.Count > 0)
				{
					for (int i = 0; i < currentMessage.Message.Parts.Count; i++)
					{
						currentMessage.Message.Parts[i].Dispose();
						currentMessage.Message.Parts[i] = null;
					}
					currentMessage.Message.Parts.Clear();
				}
				var bodyString = blockData.Substring(bodyIndex + cBODYSTRUCTURE.Length - 1);
				var groupResult = "";
				ImapParser.GetParenGroup(bodyString, ref groupResult);
				currentMessage.Message = new MailMessage(groupResult, true);
			}
			var envelopeIndex = blockData.IndexOf(cENVELOPE);
			if (envelopeIndex != -1)
			{
				var envelopeString = blockData.Substring(envelopeIndex + cENVELOPE.Length - 1);
				string groupResult = "";
				int end = ImapParser.GetParenGroup(envelopeString, ref groupResult);
				if (end > -1) { groupResult = groupResult.Substring(1); }
				currentMessage.Message.Subject = "";
				currentMessage.Message.To = string.Empty;
				currentMessage.Message.Cc = string.Empty;
				currentMessage.Message.Bcc = string.Empty;
				ParseEnvelope(groupResult, currentMessage.Message);
			}
		}
		private string ExtractUid(string line)
		{
			string uid = "";
			int fetchIndex = line.IndexOf("FETCH");
			int endIndex = line.Length;
			bool bLookingForSeq = (fetchIndex == -1);
			fetchIndex += 1;
			//find location uid
			int iDepth = 0;
			bool bQuote = false;
			for (; fetchIndex < endIndex; fetchIndex++)
			{
				if (line[fetchIndex] == '\"')			
				{ 
					bQuote = !bQuote; 
					continue; 
				}
				if (line[fetchIndex] == '(' && !bQuote) { iDepth++; continue; }
				if (line[fetchIndex] == ')' && !bQuote) { iDepth--; continue; }
				if (fetchIndex + 4 < endIndex
					&& line.Substring(fetchIndex, 4) == "UID ")
				{
					if ((bLookingForSeq && iDepth == 0 || !bLookingForSeq && iDepth == 1))
					{
						int endofchunk = line.IndexOf(' ', fetchIndex + 5);
						if (endofchunk == -1)
						{
							endofchunk = line.IndexOf(')', fetchIndex + 5);
						}

						if (endofchunk > -1)
						{
							uid = line.Substring(fetchIndex + 4, endofchunk - fetchIndex - 4);
						}
						break;
					}
				}
			}
			return uid;
		}
		internal void ParseEnvelope(string envelopeString, MailMessage message)
		{
			string remaining = envelopeString;
			string dateToken = "";
			StringBuilder sb = new StringBuilder();
			remaining = ImapParser.GetToken(remaining, ref dateToken);
			if (!string.IsNullOrEmpty(dateToken))
			{
				try { message.Date = HeaderDictionary.ParseDate(dateToken); }
				catch (Exception) { message.Date = DateTime.MinValue; }

			}
			
			string subjectToken = "";

			remaining = ImapParser.GetToken(remaining, ref subjectToken);
			message.Subject = subjectToken;
			bool bEscapedChar = false;
			for (int i = 0; i < message.Subject.Length; i++)
			{
				char oneC = message.Subject[i];
				switch (oneC)
				{
					case '\\':
					{
						if (bEscapedChar)
						{
							bEscapedChar = false;
							message.Subject = message.Subject.Remove(i - 1, 1);
							i--;
						}
						else
						{
							bEscapedChar = true;
						}
						break;
					}
					default:
					{
						if (bEscapedChar)
						{
							bEscapedChar = false;
							message.Subject = message.Subject.Remove(i - 1, 1);
							i--;
						}
						break;
					}
				}
			}
			string from = "";
			int parenPos = 0;
			string parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			while (parenPos != -1)
			{
				parenPos = 0;
				parenOut = "";
				parenPos = ImapParser.GetParenGroup(from, ref parenOut);
				var eml = ImapParser.ParseMailAddress(parenOut);
				if (eml != null) { message.From = eml.ToString(); }
				if ((parenPos != -1) && (from.Length > (parenPos + 1))) { from = from.Substring(parenPos); }
				else { parenPos = -1; }
			}

			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			parenPos = ImapParser.GetParenGroup(from, ref parenOut);
			message.Sender = ImapParser.ParseMailAddress(parenOut);

			parenPos = 0;
			parenOut = "";
			var replyTo = new StringBuilder();
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			while (parenPos != -1)
			{
				parenPos = 0;
				parenOut = "";
				parenPos = ImapParser.GetParenGroup(from, ref parenOut);
				var eml = ImapParser.ParseMailAddress(parenOut);
				if (eml != null) { replyTo.Append(eml); }

				if ((parenPos != -1) && (from.Length > (parenPos + 1))) { replyTo.Append(", "); from = from.Substring(parenPos); }
				else { parenPos = -1; }
			}
			message.ReplyTo = replyTo.ToString();
			replyTo = null;

			replyTo = new StringBuilder();
			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			while (parenPos != -1)
			{
				parenPos = 0;
				parenOut = "";
				parenPos = ImapParser.GetParenGroup(from, ref parenOut);
				var eml = ImapParser.ParseMailAddress(parenOut);
				if (eml != null) { replyTo.Append(eml); }
				if ((parenPos != -1) && (from.Length > (parenPos + 1))) { replyTo.Append(", "); from = from.Substring(parenPos); }
				else { parenPos = -1; }
			}
			message.To = replyTo.ToString();
			replyTo = null;

			replyTo = new StringBuilder();
			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			while (parenPos != -1)
			{
				parenPos = 0;
				parenOut = "";
				parenPos = ImapParser.GetParenGroup(from, ref parenOut);
				var eml = ImapParser.ParseMailAddress(parenOut);
				if (eml != null) { replyTo.Append(eml); }
				if ((parenPos != -1) && (from.Length > (parenPos + 1))) { replyTo.Append(", "); from = from.Substring(parenPos); }
				else { parenPos = -1; }
			}
			message.Cc = replyTo.ToString();
			replyTo = null;

			replyTo = new StringBuilder();
			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref from);
			if (from.Length > 0) { from = from.Substring(1); }
			while (parenPos != -1)
			{
				parenPos = 0;
				parenOut = "";
				parenPos = ImapParser.GetParenGroup(from, ref parenOut);
				var eml = ImapParser.ParseMailAddress(parenOut);
				if (eml != null) { replyTo.Append(eml); }
				if ((parenPos != -1) && (from.Length > (parenPos + 1))) { replyTo.Append(", "); from = from.Substring(parenPos); }
				else { parenPos = -1; }
			}
			message.Bcc = replyTo.ToString();
			replyTo = null;

			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref parenOut);
			message.Headers.SetValue("In-Reply-To", parenOut);
			parenPos = 0;
			parenOut = "";
			remaining = ImapParser.GetToken(remaining, ref parenOut);
			message.Headers.SetValue("Message-ID", parenOut);
		}

		/// <summary>
		/// Disposes any allocated resources when the garbage collector claims this item
		/// </summary>
		/// <param name="disposing">Specify `true` to manually clean objects up</param>
		protected override void Dispose(bool disposing)
		{
			lock (SyncRoot)
			{
				if (disposed) { return; }
				if (disposing)
				{
					for (int i = 0; i < Mailboxes.Count; i++)
					{
						foreach (var m in Mailboxes[i])
						{
							try { m.Message.Dispose(); }
							catch { }
						}
						((List<Mailbox>)Mailboxes)[i] = null;
					}
					Mailboxes.Clear();
					Mailboxes = null;
					try { Directory.Delete(Attachment.Directory); }
					catch { }
				}
				base.Dispose(disposing);
				disposed = true;
			}
		}
	}
}
