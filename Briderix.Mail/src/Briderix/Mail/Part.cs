using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Mime;

using ImapCommands;

namespace Briderix.Mail
{
	public abstract class Part : ICloneable, IDisposable
	{
		#region Static Fields and Constructor

		/// <summary>
		/// All of the decoding exceptions encountered while parsing a file.
		/// </summary>
		internal List<Exception> decodingErrors;

		internal MemoryStream contentBuffer;

		/// <summary>
		/// A mapping of encoding names to their encodings.
		/// </summary>
		private static Dictionary<string, Encoding> encodingMap;

		/// <summary>
		/// A mapping of timezone names to their GMT offset.
		/// </summary>
		private static TimeZoneMap timeZones;

		/// <summary>
		/// The date and time formats used to parse message dates.
		/// </summary>
		private static List<string> dateTimeFormats;


		/// <summary>
		/// Initializes the <see cref="T:Briderix.Mail.Part"/> class.
		/// </summary>
		static Part()
		{
			encodingMap = new Dictionary<string, Encoding>();
			EncodingMap.Add("headers", Encoding.ASCII);
			EncodingMap.Add("usascii", Encoding.ASCII);
			EncodingMap.Add("utf7", Encoding.UTF7);
			EncodingMap.Add("utf8", Encoding.UTF8);
			EncodingMap.Add("default", Encoding.GetEncoding(0));

			AddEncodingAlias("iso88591", "iso-8859-1",EncodingMap);
			AddEncodingAlias("iso2022jp", "iso-2022-jp",EncodingMap);
			AddEncodingAlias("shiftjis", "shift_jis",EncodingMap);
			AddEncodingAlias("eucjp", "euc-jp",EncodingMap);
			AddEncodingAlias("cp932", "shift_jis",EncodingMap);
			AddEncodingAlias("windows31j", "shift_jis",EncodingMap);
			AddEncodingAlias("cp1252", "windows-1252",EncodingMap);
			AddEncodingAlias("windows1252httpequivcontenttype", "windows-1252",EncodingMap);
			AddEncodingAlias("iso2022jp2", "iso-2022-jp", EncodingMap);

			timeZones = new TimeZoneMap();
			dateTimeFormats = new List<string>();

			dateTimeFormats.Add("ddd, d MMM yyyy H:mm:ss zz");
			dateTimeFormats.Add("ddd, d MMM yyyy H:mm:ss zzz");
			dateTimeFormats.Add("ddd, d MMM yyyy H:mm:ss");
			dateTimeFormats.Add("d MMM yyyy H:mm:ss zzz");
			dateTimeFormats.Add("ddd, d MMM yyyy gg H:mm:ss zzz");
			dateTimeFormats.Add("d MMM yy H:mm zzz");
			dateTimeFormats.Add("ddd MMM d HH:mm:ss zzz yyyy");
		}

		static void AddEncodingAlias(string key, string value, Dictionary<string,Encoding> encodingMap)
		{
			try
			{
				encodingMap.Add(key, Encoding.GetEncoding(value));
			}
			catch
			{ }
		}
		#endregion

		internal Part()
			: this(new HeaderDictionary())
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Briderix.Mail.Part"/> class.
		/// </summary>
		internal Part(HeaderDictionary headers)
		{
			this.Headers = headers;
			this.decodingErrors = this.Headers.ParseErrors;
		}

		internal void CopyContentFrom(Part basePart)
		{
			this.contentBuffer = basePart.contentBuffer;
		}

		public abstract object Clone();

		/// <summary>
		/// Gets the length of this part.
		/// </summary>
		public abstract long Length { get; }

		/// <summary>
		/// Gets a stream that encodes the content of this part.
		/// </summary>
		public abstract Stream GetContentEncodingStream();

		public virtual void Clear()
		{
			if (this.Headers != null) this.Headers.Clear();
		}

		#region ContentType

		/// <summary>
		/// Gets or sets the content type of this instance.
		/// </summary>
		/// <value>The type of the content.</value>
		public ContentType ContentType
		{
			get
			{
				return this.Headers.ContentType;
			}
			set
			{
				this.Headers.ContentType = value;
			}
		}

		#endregion

		#region GetEncoding

		public static Encoding GetEncoding(string name)
		{
			try
			{
				return Encoding.GetEncoding(name);
			}
			catch (Exception)
			{
				string name2 = string.Empty;
				foreach (char ch in name)
				{
					if (char.IsLetterOrDigit(ch))
					{
						name2 = name2 + char.ToLowerInvariant(ch);
					}
				}

				if (EncodingMap.ContainsKey(name2))
					return EncodingMap[name2];
				else
					return EncodingMap["default"];
			}
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Gets a mapping of the encodings used by messages.
		/// </summary>
		/// <value>The encoding map.</value>
		public static Dictionary<string, Encoding> EncodingMap { get { return encodingMap; } }

		/// <summary>
		/// Gets a mapping of message time zones to their offset from Greenwhich Mean Time.
		/// </summary>
		/// <value>The time zones.</value>
		public static Dictionary<string, string> TimeZones { get { return timeZones; } }

		/// <summary>
		/// Gets the date and time formats used in parsing messages.
		/// </summary>
		/// <value>The date time formats.</value>
		public static List<string> DateTimeFormats { get { return dateTimeFormats; } }

		/// <summary>
		/// Gets a list of the exceptions caught when decoding an email message.
		/// </summary>
		public Exception[] GetDecodingExceptions(bool recurse)
		{
			if (recurse)
			{
				List<Exception> allExceptions = new List<Exception>();
				allExceptions.AddRange(this.decodingErrors);
				if (this is Multipart)
				{
					foreach (Part p in (this as Multipart).Parts)
					{
						allExceptions.AddRange(p.GetDecodingExceptions(recurse));
					}
				}

				return allExceptions.ToArray();
			}
			else
			{
				return this.decodingErrors.ToArray();
			}
		}

		#endregion

		public HeaderDictionary Headers { get; set; }

		public Stream GetEncodingStream()
		{
			return this.CreateEncodingStream(false);
		}

		internal Stream CreateEncodingStream(bool useContentBoundary)
		{
			return (new PartStream(this, useContentBoundary));
		}

		internal static void CopyStream(Stream inputStream, Stream outputStream)
		{
			byte[] buffer = new byte[8192];
			int count = inputStream.Read(buffer, 0, buffer.Length);
			while (count != 0)
			{
				outputStream.Write(buffer, 0, count);
				count = inputStream.Read(buffer, 0, buffer.Length);
			}
			outputStream.Flush();
		}

		#region Tag

		/// <summary>
		/// Gets or sets an object that contains data about this message.
		/// </summary>
		/// <value>The tag object.</value>
		public object Tag { get; set; }

		#endregion

		#region Display

		/// <summary>
		/// Gets the encoded bytes of this mail message part and its children.
		/// </summary>
		/// 
		/// <returns>
		/// A byte array holding the encoded part, with or without its headers.
		/// </returns>
		public byte[] ToArray(bool includeHeaders)
		{
			using (MemoryStream destination = new MemoryStream())
			{
				if (includeHeaders)
				{
					using (Stream partStream = this.GetEncodingStream())
					{
						CopyStream(partStream, destination);
					}
				}
				else
				{
					using (Stream partStream = this.GetContentEncodingStream())
					{
						CopyStream(partStream, destination);
					}
				}
				return destination.ToArray();
			}
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public string ToString(bool encode, bool includeHeaders, MailMessage baseMessage)
		{
			if (encode) return Encoding.ASCII.GetString(this.ToArray(includeHeaders));
			StringBuilder result = new StringBuilder();
			if (includeHeaders) result.AppendLine(this.Headers.ToString(encode));
			if (this is Textpart)
				result.Append((this as Textpart).Content);
			else if (this is Attachment)
				result.Append("FileName: " + (this as Attachment).FileName);
			else if (this is Messagepart)
				result.Append((this as Messagepart).Content.ToString(encode, includeHeaders, baseMessage));
			else if (this is Resource)
				result.Append("Resource ContentId: " + (this as Resource).ContentId);
			else if (this is Multipart)
				result.Append((this as Multipart).Parts.ToString(includeHeaders, baseMessage));

			return result.ToString();
		}

		#endregion

		#region Cleanup

		// Implement IDisposable
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		bool disposed;
		/// <summary>
		/// Cleans up the resources used by this instance.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed) return;
			if (!this.disposed)
			{
				this.Clear();
				this.Headers = null;

				if (this.contentBuffer != null)
					this.contentBuffer.Dispose();

				this.contentBuffer = null;
			}

			disposed = true;
		}
		#endregion
	}
}
