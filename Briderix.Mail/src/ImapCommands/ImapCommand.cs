/*
 * Base for one tagged command: it takes a tag at construction, renders itself as tag, text and
 * CRLF, and runs through Execute. InternalExecute first ends any active IDLE. Then, under the
 * client's SyncRoot, it calls Prepare, writes the text, has the client read the responses for this
 * command and returns InternalComplete's result. Subclasses override Prepare, InternalToString,
 * ProcessData and InternalComplete to add checks, arguments, per-line handling and results.
 */
using Briderix.Mail;
using System;
using System.Text;

namespace ImapCommands
{
	internal class ImapCommand
	{
		private static char[] QuoteChars = new char[] { '(', ')', '{', ' ', ']', '"', '\\', '%', '*' };

		internal Imap Client;

		protected byte[] LiteralData;

		public string Name
		{
			get;
			protected set;
		}

		public string Tag
		{
			get;
			protected set;
		}

		public ImapResponse Response
		{
			get;
			set;
		}

		/// <summary>
		/// The tag is fixed here, before Execute ever runs.
		/// </summary>
		public ImapCommand(string name, Imap imap)
		{
			Name = name;
			LiteralData = null;
			Client = imap;
			Tag = Client.NextTag();
			Response = new ImapResponse();
		}

		protected virtual string InternalToString()
		{
			return Name;
		}

		/// <summary>
		/// Backslashes are escaped before quotes, so a"b becomes "a\"b" and the added backslash is
		/// not doubled again; null or empty input gives "". With ASCII as the client encoding, a
		/// character above 127 in a string with none of the QuoteChars throws ArgumentException.
		/// </summary>
		public string QuoteString(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return "\"\"";
			}
			string quoted = s;
			quoted = quoted.Replace("\\", "\\\\");
			quoted = quoted.Replace("\"", "\\\"");
			if (quoted.IndexOfAny(QuoteChars) != -1)
			{
				return "\"" + quoted + "\"";
			}
			foreach (char c in quoted)
			{
				if (c > 127 && Client.Encoding == Encoding.ASCII)
				{
					throw new ArgumentException("UTF8 support not enabled or not available; UNICODE character(s) specified: <" + s + ">");
				}
			}
			return "\"" + quoted + "\"";
		}

		/// <summary>
		/// Strips one pair of surrounding quotes, then undoes the two escapes QuoteString adds, so
		/// "a\"b" becomes a"b.
		/// </summary>
		public string UnQuoteString(string s)
		{
			if (s.StartsWith("\"") && s.EndsWith("\""))
			{
				s = s.Remove(0, 1);
				s = s.Remove(s.LastIndexOf("\""), 1);
			}
			s = s.Replace("\\\\", "\\");
			s = s.Replace("\\\"", "\"");
			return s;
		}

		/// <summary>
		/// Returns the text between the name plus one following character and the next space, so
		/// ExtractValue("UID 42 FLAGS", "UID") gives 42. A missing name, or a value with no space
		/// after it, gives "".
		/// </summary>
		public static string ExtractValue(string data, string name)
		{
			int start = data.IndexOf(name);
			if (start == -1)
			{
				return "";
			}
			start += name.Length;
			int end = data.IndexOf(" ", start + 1);
			if (end == -1)
			{
				return "";
			}
			return data.Substring(start + 1, end - (start + 1));
		}

		internal virtual void Prepare()
		{
		}

		public virtual bool ProcessData(ImapResponse data)
		{
			return false;
		}

		protected virtual object InternalComplete()
		{
			return Response;
		}

		public override string ToString()
		{
			return Tag + " " + InternalToString() + "\r\n";
		}

		public object Execute()
		{
			return InternalExecute();
		}

		/// <summary>
		/// commandCounter is raised first so that an IDLE can see other work is waiting. The
		/// finally blocks restore currentCommand and the counter even when writing or reading
		/// throws.
		/// </summary>
		public virtual object InternalExecute()
		{
			try
			{
				Client.commandCounter++;
				lock (Client.Mailboxes)
				{
					IdleCommand idleCommand = Client.currentCommand as IdleCommand;
					if (idleCommand != null)
					{
						Client.currentCommand = null;
						idleCommand.Deactivate();
					}
				}
				lock (Client.SyncRoot)
				{
					try
					{
						Client.currentCommand = this;
						// An IDLE returns null without sending anything whenever the counter shows
						// another command under way.
						if (this is IdleCommand && Client.commandCounter > 1)
						{
							return null;
						}
						Prepare();
						string command = ToString();
						object result = null;
						if (command != null)
						{
							Client.WriteCommand(command);
							Client.ReadResponses(this);
							result = InternalComplete();
						}
						return result;
					}
					finally
					{
						Client.currentCommand = null;
					}
				}
			}
			finally
			{
				Client.commandCounter--;
			}
		}
	}
}
