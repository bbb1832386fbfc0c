/*
 * Turns a HeaderDictionary into the bytes of a message header, and turns such bytes back into
 * dictionary entries. On the first Read, the whole header block is built in a buffer.
 * HeaderDictionary.Update first rewrites the typed Content-Type, Content-Disposition and Date
 * values as fields. Each field is then made ASCII, with its non-ASCII span turned into a base64
 * encoded word, folded to MailMessage.MaxEncodedLineLength, and the block is closed with an empty
 * line. Write only collects bytes. Flush unfolds those lines into Headers and parses
 * Content-Disposition, Content-Type and Date, storing failures in ParseErrors instead of throwing.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;

using Briderix.Mail;
using ContentType = System.Net.Mime.ContentType;
using ContentDisposition = System.Net.Mime.ContentDisposition;

namespace ImapCommands
{
	internal class HeaderStream : MessageStream
	{
		internal HeaderDictionary Headers;
		internal bool EncodeBcc;
		
		public HeaderStream(HeaderDictionary headers, bool encodeBcc) : this(headers)
		{
			this.EncodeBcc = encodeBcc;
		}//End Constructor
		
		public HeaderStream(HeaderDictionary headers) {Headers = headers;}
		
		/// <summary>
		/// This does not measure this stream. HeaderDictionary.Length serializes through ToArray,
		/// which opens its own HeaderStream with EncodeBcc false.
		/// </summary>
		public override long Length {get {return Headers.Length;}}
		
		public override int Read(byte[] buffer, int offset, int count)
		{
			// The buffer is built only once, so later calls continue from where the last read
			// stopped. Changes made to Headers after the first Read are not seen until Flush
			// resets the buffer to null.
			if(m_MemoryStream == null)
			{
				Headers.Update();
				
				m_MemoryStream = new MemoryStream();
				
				foreach(HeaderField f in Headers.Values)
				{
					// This name test is an exact, case-sensitive match. Entries in Duplicates are
					// written below without any Bcc check.
					if(f.Name != "Bcc") WriteHeader(f, m_MemoryStream);
					else if(EncodeBcc) WriteHeader(f, m_MemoryStream);
				}
				
				foreach(HeaderField f in Headers.Duplicates) WriteHeader(f, m_MemoryStream);
				
				//End of header
				m_MemoryStream.Write(ImapConstants.CrLfBytes, 0, 2);
				m_MemoryStream.Position = 0;
			}//End if
			
			int result = m_MemoryStream.Read(buffer, offset, count);
			m_Position = m_MemoryStream.Position;
			return result;
		}//End Method
		
		#region "Private functions"
		private void WriteHeader(HeaderField field, Stream stream)
		{
			string line = EncodeHeaderValue(field, Headers.Encoding);
			// Writing through ASCII is only possible because EncodeHeaderValue has already
			// replaced every character above 0x7F.
			StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
			writer.NewLine = "\r\n";
			int max = Briderix.Mail.MailMessage.MaxEncodedLineLength;
			while (line.Length > 0)
			{
				// Break points are tried in order: after ", ", then after "; ", then at a space,
				// and last a hard cut at max. For example, with max 76 and the last ", " found at
				// index 70, the first line is the 71 characters up to and including the comma. The
				// next line starts with the inserted space followed by the text from index 72.
				if (line.Length <= max)
				{
					writer.WriteLine(line);
					line = string.Empty;
				}
				else
				{
					int lastComma = line.LastIndexOf(", ", max - 1);
					if (lastComma != -1)
					{
						writer.WriteLine(line.Substring(0, lastComma + 1));
						writer.Write(" ");
						// A folded continuation line begins with the space written above, so its
						// text gets one character less.
						max = Briderix.Mail.MailMessage.MaxEncodedLineLength - 1;
						line = line.Substring(lastComma + 2);//for the comma then space
					}
					else
					{
						int lastSemigoColon = line.LastIndexOf("; ", max - 1);
						if (lastSemigoColon != -1)
						{
							writer.WriteLine(line.Substring(0, lastSemigoColon + 1));
							writer.Write(" ");
							max = Briderix.Mail.MailMessage.MaxEncodedLineLength - 1;
							line = line.Substring(lastSemigoColon + 2);//semi colon then a space
						}
						else
						{
							int lastSpaceBar = line.LastIndexOf(" ", max - 1);
							if (lastSpaceBar != -1)
							{
								writer.WriteLine(line.Substring(0, lastSpaceBar));
								writer.Write(" ");
								max = Briderix.Mail.MailMessage.MaxEncodedLineLength - 1;
								line = line.Substring(lastSpaceBar + 1);//for the space
							}
							else
							{
								// A hard cut writes no leading space. Flush rejoins such a line
								// without a space, because the line does not start with white
								// space.
								writer.WriteLine(line.Substring(0, max));
								line = line.Substring(max);
								max = Briderix.Mail.MailMessage.MaxEncodedLineLength;
							}
						}
					}//End if
				}//End if
			}//End While
			// The writer is flushed but not disposed, because disposing it would also close the
			// underlying buffer.
			writer.Flush();
		}//End Method
		
		//must check of there are unicode chars
		internal static string EncodeHeaderValue(HeaderField field, Encoding encoding)
		{
			if(field == null) return null;
			// The raw header is returned unchanged unless some character is above 0x7F.
			for(int count = 0; count < field.rawHeader.Length; count++)
			{
				//001-127
				if(field.rawHeader[count] > 0x7f) return EncodeHeaderLine(field, encoding);
			}
			return field.rawHeader;
		}//End Method
		
		private static string EncodeHeaderLine(HeaderField field, Encoding encoding)
		{
			if(!IsAddressHeader(field.Name))
			{
				// The whole raw line is passed in, including "Name: ". EncodeText leaves the
				// pure-ASCII name prefix as it is.
				return EncodeText(field.rawHeader, encoding);
			}
			//check for an email adress
			string encodedHeaderEmail;
			try
			{
				System.Net.Mail.MailAddressCollection mes = new System.Net.Mail.MailAddressCollection();
				// Each address is rebuilt with its user@host and display name encoded separately.
				// If parsing or rebuilding throws, the catch falls back to encoding the raw line
				// as plain text.
				mes.Add(field.EncodedBody);
				System.Net.Mail.MailAddressCollection encodedM = new System.Net.Mail.MailAddressCollection();
				foreach(System.Net.Mail.MailAddress mh in mes)
				{
					string shousai = EncodeText(mh.User + "@" + mh.Host, encoding);
					string mei = EncodeText(mh.DisplayName, encoding);
					encodedM.Add(new System.Net.Mail.MailAddress(shousai, mei));
				}
				encodedHeaderEmail = field.Name + ": " + encodedM.ToString();
			}catch(Exception){
				encodedHeaderEmail = EncodeText(field.rawHeader, encoding);
			}
			return encodedHeaderEmail;
			
		}//End Method
		
		internal static string EncodeText(string source , Encoding encoding)
		{
			if(source == null) return null;
			int regionA = source.Length;
			//find the start of a region
			for(int i = 0; i < source.Length; i++)
			{
				//001-127
				if(source[i] > 0x7f)
				{
					regionA = i;
					break;
				}
			}
			//whole string is encode-able
			if(regionA == source.Length) return source;
			int regionB = source.Length - 1;
			//find the end of the region
			for(; regionB >= regionA; regionB--)
			{
				if(source[regionB] > 0x7f)
				{
					break;
				}
			}
			string a = source.Substring(0, regionA);
			string b = source.Substring(regionA, regionB - regionA + 1);
			string c = source.Substring(regionB + 1);
			
			return a + EncodeWord(b, encoding) + c;
		}//End Function
		
		internal static string EncodeWord(string source, Encoding encoding)
		{
			return "=?" + encoding.WebName + "?B?" + Convert.ToBase64String(encoding.GetBytes(source)) + "?=" ;
		}//End Function
		
		internal static bool IsAddressHeader(string name)
		{
			// "To" must match exactly, while the other names match by prefix.
			return name.Equals("To", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("From", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("Cc", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("Reply-To", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("In-Reply-To", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("Sender", StringComparison.OrdinalIgnoreCase)
				|| name.StartsWith("Bcc", StringComparison.OrdinalIgnoreCase);
		}//End Function
		
		#endregion "Private functions"

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (m_MemoryStream == null) m_MemoryStream = new MemoryStream();
			m_MemoryStream.Write(buffer, offset, count);
			m_Position = m_MemoryStream.Position;
		}//End Method

		public override void Flush()
		{
			if(m_MemoryStream == null) return;
			// The buffer is rewound so the reader starts at the first written byte.
			m_MemoryStream.Position = 0;//we might be in the middle of a write, or we will be appending the next part.
			
			using(StreamReader reader = new StreamReader(m_MemoryStream, Part.EncodingMap["headers"]))
			{
				string currentLine = reader.ReadLine();
				if(string.IsNullOrEmpty(currentLine)) currentLine = reader.ReadLine();//read past any empty bits before the headers
				while(currentLine != null)
				{
					string unfoldedHeader = currentLine;
					currentLine = reader.ReadLine();
					// A line belongs to the current header when it starts with a space or tab, or
					// when it has no colon. An empty line or the end of input ends the header.
					while(!string.IsNullOrEmpty(currentLine) && (currentLine[0] == ' ' || currentLine[0] == '\t' || currentLine.IndexOf(':') == -1))
					{
						if (currentLine[0] == ' ' || currentLine[0] == '\t')
						{//folded header
							unfoldedHeader += " ";
							// The leading space or tab and any further leading white space are
							// replaced by one space, so "Subject: a" followed by "\t  b" becomes
							// "Subject: a b".
							unfoldedHeader += currentLine.Substring(1).TrimStart(new char[0]);
						}
						else unfoldedHeader += currentLine;//header broken in the middle of a word
						currentLine = reader.ReadLine();
					}//Loop
					Headers.Add(unfoldedHeader);
				}//Loop
			}//End using
			// The using block has disposed the buffer, so it is dropped here. A later Read then
			// rebuilds output from Headers.
			m_MemoryStream = null;
			
			if(Headers.ContainsKey("Content-Disposition")) ParseContentDisposition(Headers["Content-Disposition"].EncodedBody);
			
			if(Headers.ContainsKey("Content-Type")) ParseContentType(Headers["Content-Type"].EncodedBody);

			// Date is reset first, so a missing or unparsable Date field leaves DateTime.MinValue,
			// which Update treats as no date.
			Headers.Date = DateTime.MinValue;
			
			if(Headers.ContainsKey("Date")) {
				try {
					string value = Headers["Date"].Body;
					Headers.Date = HeaderDictionary.ParseDate(value);
				} catch (Exception e) {
					Headers.ParseErrors.Add(e);
				}//End try
			}//End if
		}//End Method
		
		private void ParseContentType(string eContentType)
		{
			try {
				eContentType = eContentType.Replace(" = ", "=");
				eContentType = eContentType.Replace("\\", "");
				if (eContentType.StartsWith(";")) eContentType = "text/plain" + eContentType;
				if (string.IsNullOrEmpty(eContentType)) eContentType = "text/plain";
				//ReDo name
				int Ntoken = eContentType.IndexOf("name==?", StringComparison.OrdinalIgnoreCase);
				if(Ntoken != -1)
				{
					int NtokenMax = eContentType.IndexOf(";", (Ntoken + 7));
					if(NtokenMax != -1)
					{
						eContentType = eContentType.Substring(0, (Ntoken+5))
						+ "\"" + eContentType.Substring(Ntoken + 5 , NtokenMax - Ntoken - 5) + "\""
						+ eContentType.Substring(NtokenMax);
					}else
					{
						eContentType = eContentType.Substring(0, (Ntoken+5))
						+ "\""
						+ eContentType.Substring(Ntoken + 5)
						+ "\"";
					}
				}
				
				string[] DivArray = eContentType.Split(new string[]{"; name="}, StringSplitOptions.None);
				
				// When "; name=" occurs more than once, only the type and the first name are kept.
				// For example, "text/plain; charset=x; name=\"a\"; name=\"b\"" is cut to
				// "text/plain;" and rebuilt as "text/plain; name=\"a\"", so parameters before the
				// first name are dropped.
				if (DivArray.Length > 2)
				{
					if(!DivArray[0].EndsWith(";"))//Since I am actually cutting it, take care
						{
						int CutPoint = DivArray[0].IndexOf(';') + 1;
						DivArray[0] = DivArray[0].Remove(CutPoint,DivArray[0].Length - CutPoint);
						}
					
					eContentType = DivArray[0] +" name="+ DivArray[1];//Make a type that can be restored
					eContentType = eContentType.Trim();
					if(eContentType.EndsWith(";")) eContentType = eContentType.Substring(0,eContentType.Length - 1);
				}
				Headers.ContentType = new ContentType(eContentType);
			}
			catch(Exception e) {
				Headers.ParseErrors.Add(e);
			}
		}//End Method
		
		private void ParseContentDisposition(string eContentDisposition) {
			try {
				//Attention processing only once
				string[] DivArray = eContentDisposition.Split(new string[]{"filename="}, StringSplitOptions.None);
				// Only the first of several filename parameters is kept. For example, "attachment;
				// filename=\"a\"; filename=\"b\"" becomes "attachment; filename=\"a\"" once the
				// trailing ';' is trimmed.
				if(DivArray.Length > 2) {
					eContentDisposition = DivArray[0] + "filename=" + DivArray[1];
					eContentDisposition = eContentDisposition.Trim();
					if(eContentDisposition.EndsWith(";")) eContentDisposition = eContentDisposition.Substring(0,eContentDisposition.Length - 1);
				}
				Headers.ContentDisposition = new ContentDisposition(eContentDisposition);
			}
			catch(System.FormatException) {
				try
				{
					// On a FormatException, every quoted value that starts with a single digit
					// from 1 to 9 followed by a space gets a leading zero, so ="5 becomes ="05,
					// and parsing is tried once more.
					for(int S = 1;S <= 9;S++)
					{
						string M = "=\"" + S + " ";
						string N = "=\"0" + S + " ";
						eContentDisposition = eContentDisposition.Replace(M,N);
					}

					Headers.ContentDisposition = new ContentDisposition(eContentDisposition);
				}
				catch(Exception e) {
					Headers.ParseErrors.Add(e);
				}//End try
			}
			catch(Exception e) {
				Headers.ParseErrors.Add(e);
			}
		}//End Method
	}//End Class
}//End Namespace
