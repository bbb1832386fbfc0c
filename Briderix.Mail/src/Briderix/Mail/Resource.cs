using System;
using System.Globalization;
using System.IO;
using System.Net.Mime;
using System.Xml.Serialization;
using ImapCommands;

namespace Briderix.Mail
{
	/// <summary>
	/// A free-floating MIME body part.
	/// </summary>

	public class Resource : Part
	{
		/// <summary>
		/// Create a new, empty MIME body part.
		/// </summary>

		public Resource() {}

		/// <summary>
		/// Create a new Resource object.
		/// </summary>
		/// <param name="content">The contents of the Resource.</param>

		public Resource(byte[] content)
		{
			this.InternalResource(content, null);
		}

		/// <summary>
		/// Create a new Resource object.
		/// </summary>
		/// <param name="content">The contents of the Resource.</param>
		/// <param name="name">The filename of the Resource.</param>

		public Resource(byte[] content, string name)
		{
			this.InternalResource(content, name);
		}

		/// <summary>
		/// Creates a new Resource object.
		/// </summary>
		/// <param name="content">The contents of the Resource.</param>
		/// <param name="name">The filename of the Resource.</param>

		public Resource(Stream content, string name)
		{
			byte[] contentArray;
			using (MemoryStream outMemoryStream = new MemoryStream())
			{
				CopyStream(content, outMemoryStream);
				contentArray = outMemoryStream.ToArray();
			}
			this.InternalResource(contentArray, name);
		}

		private void InternalResource(byte[] content, string name)
		{
			// Detect the media type from the file name
			if (!string.IsNullOrEmpty(name))
			{
				this.ContentType = new ContentType(this.GetMediaTypeFromExtension(name));
				this.ContentType.Name = name;
			}

			// Use base64 encoding for embedded file
			this.TransferEncoding = TransferEncoding.Base64;

			// Set the resource data
			this.Content = content;
		}

		internal Resource(HeaderDictionary headers) : base(headers) {}

		internal void CopyFrom(Resource resource)
		{
			this.Content = resource.Content;
			this.CopyContentFrom(resource);
		}

		/// <summary>
		/// Clears the MIME Body Part.
		/// </summary>

		public override void Clear()
		{
			this.Content = null;
			base.Clear();
		}

		/// <summary>
		/// Content id.
		/// </summary>

		public string ContentId
		{
			get
			{
				return this.Headers.ContentId;
			}
			set
			{
				this.Headers.ContentId = value;
			}
		}

		/// <summary>
		/// The length of the stream in bytes.
		/// </summary>

		public override long Length
		{
			get
			{
				try
				{
					int byteData = this.Content == null ? 0 : this.Content.Length;
					switch(this.TransferEncoding)
					{
						case TransferEncoding.Base64:
							return this.Headers.Length + ((byteData * 4) / 3) + (byteData / 38);
						default:
							return this.Headers.Length + byteData;
					}
				}
				catch(Exception)
				{
					return this.Headers.Length;
				}
			}
		}

		/// <summary>
		/// Implementation of the ICloneable interface.
		/// </summary>
		/// <returns>Returns a copy of the current object.</returns>
		public override object Clone()
		{
			Resource result = new Resource(this.Headers.Clone());
			result.CopyFrom(this);
			return result;
		}

		/// <summary>
		/// Describes how to display the content.
		/// </summary>

		public ContentDisposition ContentDisposition
		{
			get	
			{ 			
				return this.Headers.ContentDisposition;
			}
			set
			{
				this.Headers.ContentDisposition = value;
			}
		}

		/// <summary>
		/// Defines the encoding of the content.
		/// </summary>

		public TransferEncoding TransferEncoding
		{
			get
			{
				return this.Headers.TransferEncoding;
			}
			set
			{
				this.Headers.TransferEncoding = value;
			}
		}

		/// <summary>
		/// Returns a stream that encodes the contents.
		/// </summary>
		/// <returns>A stream producing the encoded contents.</returns>

		public override Stream GetContentEncodingStream()
		{
			// Check for an Rfc822 part manually embedded
			if(this.ContentType != null && this.ContentType.MediaType.ToLowerInvariant() == "message/rfc822" &&
				this.ContentDisposition != null && this.ContentDisposition.DispositionType.ToLowerInvariant() != "attachment")
			{
				return new ContentEncodingStream(this, this.GetContentStream());
			}
			else
			{

				switch(this.TransferEncoding)
				{
					case TransferEncoding.Base64:
						return new Base64Stream(this, this.GetContentStream());
					case TransferEncoding.QuotedPrintable:
						return new QuotedPrintableStream(this, this.GetContentStream());
					case TransferEncoding.Uuencode:
						return new UuencodeStream(this, this.GetContentStream());
					case TransferEncoding.None:
					case TransferEncoding.SevenBit:
					default:
						return new ContentEncodingStream(this, this.GetContentStream());
				}
			}
		}

		/// <summary>
		/// Raw content of the resource.
		/// </summary>
		/// <value>An array of bytes that contains the raw data of the resource.</value>
		public byte[] Content
		{
			get; 
			set;
		}

		/// <summary>
		/// Get the content of the resource stream.
		/// </summary>
		/// <returns>A stream of the resource content.</returns>

		public virtual Stream GetContentStream()
		{
			if (this.Content == null)
				return new MemoryStream();
			else
				return new MemoryStream(this.Content);
		}

		/// <summary>
		/// Converts the Resource contents into a byte array.
		/// </summary>
		/// <returns>A byte array containing the Resource contents.</returns>

		public byte[] ContentToArray()
		{
			using (Stream outStream = this.GetContentStream())
			{
				if (outStream is MemoryStream)
				{
					return ((MemoryStream)outStream).ToArray();
				}

				using(MemoryStream ms = new MemoryStream())
				{
					CopyStream(outStream, ms);
					return ms.ToArray();
				}
			}                
		}

		/// <summary>
		/// Gets the mediatype of a FileName.
		/// </summary>
		/// <param name="path">FileName to test the mediatype on.</param>
		/// <returns>The resulting mediatype to use.</returns>

		public string GetMediaTypeFromExtension(string path)
		{
			if (path == null)
				path = string.Empty;

			string extension = System.IO.Path.GetExtension(path.ToUpper(CultureInfo.InvariantCulture));

			if (extension.StartsWith("."))
				extension = extension.Substring(1);

			switch(extension)
			{
				case "HTML":
				case "HTM":
					return "text/html";
				case "XML":
				case "WSDL":
				case "WSML":
					return "text/xml";
				case "CSS":
					return "text/css";
				case "RTF":
				case "MCW":
					return "application/msword";
				case "WAV":
					return "audio/microsoft-wav";
				case "WRI":
					return "application/microsoft-group";
				case "ZIP":
					return "application/zip";
				case "PDF":
					return "application/pdf";
				case "PS":
				case "EPS":
					return "application/postscript";
				case "GIF":
					return "image/gif";
				case "JPG":
				case "JFIF":
					return "image/jpg";
				case "TIF":
				case "TIFF":
					return "image/tiff";
				case "MPG":
				case "MPEG":
					return "video/mpeg";
				case "MOV":
				case "QT":
					return "video/quicktime";
				case "HPX":
					return "application/mac-binhex40";
				case "WP":
				case "WP5":
					return "application/wordperfect5.1";
				case "WCP":
					return "audio/vnd.qcelp";
				case "ARC":
				case "GZ":
				case "ART":
					return "application/x-gzip";
				case "EXE":
				case "DLL":
					return "application/X-msdownload";
				case "P7S":
					return "application/pkcs7-signature";
				case "P7M":
					return "application/pkcs7-mime";
				case "DOC":
				case "DOT":
					return "application/msword";
				case "DOCX":
					return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
				case "DOTX":
					return "application/vnd.openxmlformats-officedocument.wordprocessingml.template";
				case "DOCM":
					return "application/vnd.ms-word.document.macroEnabled.12";
				case "DOTM":
					return "application/vnd.ms-word.template.macroEnabled.12";
				case "XLS":
				case "XLT":
				case "XLA":
					return "application/vnd.ms-excel";
				case "XLSX":
					return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
				case "XLTX":
					return "application/vnd.openxmlformats-officedocument.spreadsheetml.template";
				case "XLSM":
					return "application/vnd.ms-excel.sheet.macroEnabled.12";
				case "XLTM":
					return "application/vnd.ms-excel.template.macroEnabled.12";
				case "XLAM":
					return "application/vnd.ms-excel.addin.macroEnabled.12";
				case "XLSB":
					return "application/vnd.ms-excel.sheet.binary.macroEnabled.12";
				case "PPT":
				case "POT":
				case "PPS":
				case "PPA":
					return "application/vnd.ms-powerpoint";
				case "PPTX":
					return "application/vnd.openxmlformats-officedocument.presentationml.presentation";
				case "POTX":
					return "application/vnd.openxmlformats-officedocument.presentationml.template";
				case "PPSX":
					return "application/vnd.openxmlformats-officedocument.presentationml.slideshow";
				case "PPAM":
					return "application/vnd.ms-powerpoint.addin.macroEnabled.12";
				case "PPTM":
				case "POTM":
					return "application/vnd.ms-powerpoint.presentation.macroEnabled.12";
				case "PPSM":
					return "application/vnd.ms-powerpoint.slideshow.macroEnabled.12";
				case "TXT":
				case "LST":
				case "LOG":
				case "ASM":
				case "BAS":
				case "BAT":
				case "C":
				case "CMD":
				case "CP":
				case "CPP":
				case "HPP":
				case "ASP":
				case "FAQ":
				case "FOR":
				case "H":
				case "FRM":
				case "M3":
				case "INI":
				case "ME":
				case "MAK":
				case "MET":
				case "OUT":
				case "P":
				case "PAS":
				case "PRN":
				case "TX8":
					return "text/plain";
				default:
					return "application/octet-stream";
			}
		}
	}
}
