using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Globalization;
using System.Diagnostics;//For conditional compile
using System.Collections.Generic;
using System.ComponentModel.Design;

using ImapCommands;

namespace Briderix.Mail
{
	///<summary>Represents a dictionary of <see cref="HeaderField"/> objects.</summary>
	public class HeaderDictionary : Dictionary<string, HeaderField>
	{
		internal const string DateFormat = "ddd, dd MMM yyyy HH:mm:ss zz";
		internal List<Exception> ParseErrors = new List<Exception>();
		internal DateTime dateValue = DateTime.MinValue;
		public List<HeaderField> Duplicates = new List<HeaderField>();
		
		/// <summary>
		/// Header names are matched case-insensitively, so "content-type" and "Content-Type" share
		/// one entry. On a system whose default code page is 932 the mapped "default" encoding is
		/// used for serializing, otherwise UTF-8.
		/// </summary>
		internal HeaderDictionary() : base(StringComparer.InvariantCultureIgnoreCase)
		{
			//精査 10/22
			if(Encoding.Default.CodePage == 932) Encoding = Part.EncodingMap["default"];
			else Encoding = Encoding.UTF8;
		}//End Constructor
		
		public void Add(string key, HeaderField value) {base.Add(key, value);}//End Method
		
		///<summary>Adds the details of an existing <see cref="HeaderField"/> to this collection.</summary>
		///<param name="headerLine">A header value string.</param>
		public HeaderField Add(string headerLine)
		{
			// A line that fails to parse is recorded in ParseErrors and null is returned rather
			// than throwing, so one bad header does not stop the rest.
			try
			{//精査 11/10
				HeaderField h = new HeaderField(headerLine);
				// The first field with a given name wins the dictionary slot; later ones with the
				// same name go to Duplicates, which serialization writes after all unique fields.
				if(!ContainsKey(h.Name)) this.Add(h.Name, h);
				else Duplicates.Add(h);
				return h;
			}
			catch (Exception ex)
			{
				ParseErrors.Add(ex);
				return null;
			}
		}//End Method
		
		///<summary>Removes all keys and values from the <see cref="HeaderDictionary" />.</summary>
		public new void Clear()
		{
			Date = DateTime.MinValue; ContentType = null; ContentDisposition = null; Duplicates.Clear(); base.Clear();
		}//End Method
		
		///<summary>Gets the length of this header dictionary.</summary>
		public long Length {get {byte[] h = ToArray();return h.Length;}}
		
		/// <summary>
		/// Unique fields are rebuilt by reparsing their raw text, while duplicates are shared by
		/// reference with the source dictionary.
		/// </summary>
		internal HeaderDictionary Clone()
		{
			HeaderDictionary header = new HeaderDictionary();
			foreach (HeaderField h in Values) header.Add(h.rawHeader);
			foreach (HeaderField h in Duplicates) header.Duplicates.Add(h);
			// The encoding is looked up again by code page instead of sharing the instance.
			header.Encoding = Encoding.GetEncoding(Encoding.CodePage);
			if (ContentDisposition != null) header.ContentDisposition = new ContentDisposition(ContentDisposition.ToString());
			if (ContentType != null) header.ContentType = new ContentType(ContentType.ToString());
			header.Date = Date;
			return header;
		}//End Method
		
		///<summary>Gets the character encoding, which will be used when serializing this dictionary.</summary>
		public Encoding Encoding {get; set;}
		
		#region "internal props"
		internal DateTime Date {//10/22-23
			get {return dateValue;}
			set {dateValue = value;}
		}
		
		internal static DateTime ParseDate(string dtstr)
		{
			// Each named time zone found in the text is swapped for its mapped value before
			// parsing.
			foreach (string tz in Part.TimeZones.Keys) if (dtstr.Contains(tz)) dtstr = dtstr.Replace(tz, Part.TimeZones[tz]);
			
			int si;
			//10/31 カッコ書き JST(JST)とかの時刻情報を削っている
			si = dtstr.LastIndexOf('(');
			// A trailing parenthesised comment such as "(JST)" is cut off together with everything
			// after it.
			if(si > -1) dtstr = dtstr.Substring(0, si);
			//10/31　数値の手前か最後
			si = dtstr.LastIndexOfAny(new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'});
			// Anything after the last digit is dropped. For example, "Tue, 01 Jan 2013 10:00:00
			// +0900 xyz" ends at "+0900".
			if(si > -1) dtstr = dtstr.Substring(0, si + 1);
			
			dtstr = dtstr.Replace("  ", " ");
			si = dtstr.LastIndexOf(' ');
			// A bare four-digit offset with no sign gets "+" added. For example, "10:00:00 0900"
			// becomes "10:00:00 +0900". The check only looks for a '+' or '-' anywhere in the text
			// and a last space five characters from the end.
			if (!dtstr.Contains("+") && !dtstr.Contains("-") && si == (dtstr.Length - 5)) dtstr = dtstr.Insert(si + 1, "+");
			if (dtstr.Contains("GMT ")) dtstr = dtstr.Replace("GMT ", "");
			
			// This throws FormatException when no format in Part.DateTimeFormats matches, so
			// callers must catch it.
			return DateTime.ParseExact(dtstr, Part.DateTimeFormats.ToArray(), CultureInfo.InvariantCulture, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite);
		}//End Method
		#endregion "internal props"
		
		///<summary>Gets the value for a specified header field name.</summary>
		///<param name="name">The name of the header field whose value is required.</param>
		///<returns>Returns <see cref="string.Empty" /> if the <paramref name="name"/> is not found in any of the header field names.</returns>
		public string GetValue(string name)
		{
			HeaderField hf;
			if (TryGetValue(name, out hf)) return hf.Value;
			return string.Empty;
		}//End Method

		///<summary>Sets the specified header field and values.</summary>
		///<param name="name">The header field to set the <paramref name="value"/> of.</param>
		///<param name="value">The new value for the <paramref name="name"/>.</param>
		public void SetValue(string name, string value)
		{
			// A null or empty value removes the field instead of storing an empty header.
			if (string.IsNullOrEmpty(value)) this.Remove(name); else this[name] = new HeaderField(name, value);
		}//End Method

		///<summary>Rebuilds any neccessary header fields when they have been modified.</summary>
		public void Update()
		{
			// Content-Type, Content-Disposition and Date are rebuilt from the typed properties, so
			// direct edits to those three fields are overwritten on serialization.
			if (this.ContentType == null) this.Remove("Content-Type"); else this["Content-Type"] = new HeaderField("Content-Type", this.ContentType.ToString());
			if (this.ContentDisposition == null) this.Remove("Content-Disposition"); else this["Content-Disposition"] = new HeaderField("Content-Disposition", this.ContentDisposition.ToString());
			// DateTime.MinValue means no date, and the Date field is then removed. The "zz" format
			// is extended to "zzz", giving the full offset such as "+05:30", and its colon is removed to make "+0530".
			if (Date.Ticks == DateTime.MinValue.Ticks) this.Remove("Date"); else { string ds = Date.ToString(DateFormat + "z", CultureInfo.InvariantCulture); this["Date"] = new HeaderField("Date", ds.Remove(ds.Length - 3, 1)); }
		}//End Method

		#region "internal props"
		internal string Bcc {get {return GetHeaderBody("Bcc");} set {SetHeaderBody("Bcc", value);}}
		internal string Cc {get {return GetHeaderBody("Cc");} set {SetHeaderBody("Cc", value);}}
		internal string ContentId {get {return GetValue("Content-ID");} set {SetValue("Content-ID", value);}}
		internal string From {get {return GetHeaderBody("From");} set {SetHeaderBody("From", value);}}
		internal Priority Priority{//10/24-26
			get
			{
				string gv = GetValue("X-Priority");
				switch(gv)
				{
				case("1"):
				return Mail.Priority.Highest;
				
				case("2"):
				return Mail.Priority.High;
				
				case("3"):
				return Mail.Priority.Normal;
				
				case("4"):
				return Mail.Priority.Low;
				
				case("5"):
				return Mail.Priority.Lowest;
				
				default:
				var ret = Mail.Priority.None;
				return ret;
				}
			}
			set
			{
				//さっさと消すし一旦セット(既存の物があればそれが更新される)
				Remove("X-Priority");
				if((Int32)Priority.None == (Int32)value)Remove("X-Priority");
				else SetValue("X-Priority", ((int)value).ToString());
			}
		}
		internal string Sender {get {return GetHeaderBody("Sender");} set {SetHeaderBody("Sender", value);}}
		internal string ReplyTo {get {return GetHeaderBody("Reply-To");} set {SetHeaderBody("Reply-To", value);}}
		internal string To {get {return GetHeaderBody("To");} set {SetHeaderBody("To", value);}}
		#endregion "internal props"

		///<summary>Serializes this dictionary to a byte array.</summary>
		public byte[] ToArray() {using (MemoryStream m = new MemoryStream()) {using (Stream s = OpenStream()) {Part.CopyStream(s, m); return m.ToArray();}}}//End Method

		///<summary>Returns a string that represents the current <see cref="HeaderDictionary"/>.</summary>
		///<param name="encode">True to return a byte encoded string; False to return the decoded value.</param>
		///<returns>A string that represents of the current <see cref="HeaderDictionary"/>.</returns>
		public string ToString(bool encode)
		{
			// With encode set, this goes through the stream path, which runs Update, omits Bcc and
			// ends with a blank line.
			if (encode) return Encoding.ASCII.GetString(this.ToArray());
			this.Update();
			StringBuilder builder = new StringBuilder();
			foreach (HeaderField field in this.Values)
			{
				builder.AppendLine(field.ToString());
			}
			foreach (HeaderField field in this.Duplicates)
			{
				builder.AppendLine(field.ToString());
			}
			return builder.ToString();
		}//End Method

		#region "private functions"
		private string GetHeaderBody(string headerName)
		{
			HeaderField header;
			if (this.TryGetValue(headerName, out header)) return header.Body;
			return string.Empty;
		}//End Method
		
		private void SetHeaderBody(string headerName, string value)
		{
			if (string.IsNullOrEmpty(value)) this.Remove(headerName); else this[headerName] = new HeaderField(headerName, value);
		}//End Method
		#endregion "private functions"

		internal ContentType ContentType {get; set;}//End Property
		internal ContentDisposition ContentDisposition {get; set;}//End Property

		/// <summary>
		/// Order matters here. Multipart is tested before disposition so that a multipart with a
		/// disposition is not treated as an attachment. A non-inline disposition beats every other
		/// media type.
		/// </summary>
		internal Part CreatePart()
		{
			if (ContentType == null) return new Textpart(this);//10/24
			if (ContentType.MediaType.StartsWith("multipart", StringComparison.OrdinalIgnoreCase)) return new Multipart(this);//check it early
			if (ContentDisposition != null && !ContentDisposition.Inline) return new Attachment(this);//10/26
			if (ContentType.MediaType.Equals("message/rfc822", StringComparison.OrdinalIgnoreCase))
			{
				// A message/rfc822 body that is base64 or quoted-printable encoded is treated as
				// an attachment rather than parsed as a nested message.
				if (ContainsKey("Content-Transfer-Encoding"))
				{
					if (this["Content-Transfer-Encoding"].Value.Equals("base64", StringComparison.OrdinalIgnoreCase) || this["Content-Transfer-Encoding"].Value.Equals("quoted-printable", StringComparison.OrdinalIgnoreCase)) return new Attachment(this);
				}
				return new Messagepart(this);
			}//End if

			if (ContentType.MediaType.Equals("text/html", StringComparison.OrdinalIgnoreCase)) return new Htmlpart(this);
			if (ContentType.MediaType.StartsWith("text", StringComparison.OrdinalIgnoreCase)) return new Textpart(this);

			//anything that's not already matched, but is not explicity set to inline, or is possibly a file name, we'll assume is an attachment.
			if (ContentDisposition == null && ContentType.MediaType.StartsWith("application", StringComparison.OrdinalIgnoreCase)) return new Attachment(this);
			
			// This branch and the fallback below both return Resource.
			if (ContentDisposition != null && ContentDisposition.Inline) return new Resource(this);//resource has to be anything that can be inline, and must be inline. can an attachment be inline? who knows.
			
			//anything else that is unknown, we'll just all it a resource.
			return new Resource(this);
		}//End Method
		
		internal Stream OpenStream() {return OpenStream(false);}//End Method
		internal Stream OpenStream(bool encodeBcc) {return new HeaderStream(this, encodeBcc);}//End Method
		
		#region "internal props"
		internal TransferEncoding TransferEncoding {
			get {
				if (ContainsKey("Content-Transfer-Encoding")) {
					string encoding = this["Content-Transfer-Encoding"].Value;
					if (encoding.Equals("7bit", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.SevenBit;
					if (encoding.Equals("8bit", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.EightBit;
					if (encoding.Equals("binary", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.Binary;
					if (encoding.Equals("quoted-printable", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.QuotedPrintable;
					if (encoding.Equals("base64", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.Base64;
					if (encoding.Equals("uuencode", StringComparison.OrdinalIgnoreCase)) return Mail.TransferEncoding.Uuencode;
				}
				return Mail.TransferEncoding.None;
			}
			set {
				if (value == Mail.TransferEncoding.None) this.Remove("Content-Transfer-Encoding");
				else {
					string encoding = string.Empty;
					switch (value) {
						case (Mail.TransferEncoding.SevenBit): encoding = "7bit"; break;
						case (Mail.TransferEncoding.EightBit): encoding = "8bit"; break;
						case (Mail.TransferEncoding.Binary): encoding = "binary"; break;
						case (Mail.TransferEncoding.QuotedPrintable): encoding = "quoted-printable"; break;
						case (Mail.TransferEncoding.Base64): encoding = "base64"; break;
						case (Mail.TransferEncoding.Uuencode): encoding = "uuencode"; break;
					}//End if
					// The value is updated in place when the field exists, so its position in the
					// dictionary is kept.
					if (!this.ContainsKey("Content-Transfer-Encoding")) this.Add("Content-Transfer-Encoding", new HeaderField("Content-Transfer-Encoding", encoding)); else this["Content-Transfer-Encoding"].Value = encoding;
				}//End if
			}
		}//End Property
		#endregion "internal props"
	}//End Class
}//End Namespace
