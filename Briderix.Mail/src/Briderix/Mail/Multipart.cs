/*
 * Builds and holds a MIME multipart container whose child parts live in Parts. The HTML
 * constructor splits the markup at each '<', rewrites resource attributes on a fixed set of tags
 * to cid: references, and loads each referenced local file once into a multipart/related child as
 * a Resource with a random Content-ID. The Text and Html properties find the first matching part
 * anywhere in the tree, then edit it, remove it through FindParent, or add one at this level.
 * GetTransferEncoding walks nested Resource and Multipart children to choose the widest encoding
 * required. Serialization is handed to MultipartWriteStream.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net.Mime;

using ImapCommands;

namespace Briderix.Mail
{
	/// <summary>
	/// A subpart of a email message.
	/// </summary>
	public class Multipart : Part
	{
		public const string Mixed = "multipart/mixed";
		public const string Alternative = "multipart/alternative";
		public const string Related = "multipart/related";

		/// <summary>
		/// Shared by every instance to generate both boundary strings and Content-IDs.
		/// </summary>
		internal static Random random = new Random();
		/// <summary>
		/// Tags whose src attribute, or href for link only, is rewritten to a cid: reference.
		/// </summary>
		private static string[] tagNames = new string[] { "link", "img", "bgsound", "embed", "input" };
		/// <summary>
		/// Tags whose background attribute is rewritten; these are tried only after none of the
		/// first list matched.
		/// </summary>
		private static string[] tagNames2 = new string[] { "body", "td" };
		/// <summary>
		/// Used by ExtractResourceName to find a quoted attribute value.
		/// </summary>
		internal static char[] quoteChars = new char[] { '"', '\'' };
		/// <summary>
		/// Used by ExtractResourceName to split an unquoted value from its attribute name.
		/// </summary>
		internal static char[] attributeSeparators = new char[] { '=', ':' };

		#region Constructor

		/// <summary>
		/// Defaults to multipart/mixed, which also generates a fresh random boundary.
		/// </summary>
		public Multipart()
			: this(Multipart.Mixed)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Briderix.Mail.Multipart"/> class.
		/// </summary>
		public Multipart(string text, string html, FileInfo[] htmlResources)
			: this("multipart/alternative")
		{
			if (string.IsNullOrEmpty(html))
				throw new ArgumentNullException("html", strings.ValueNullOrEmpty);

			// Collects the rewritten HTML part together with every embedded resource found while
			// scanning.
			Multipart childRelatedParm = new Multipart(Multipart.Related);

			// After the split, every element past index 0 begins with a tag name, and index 0 is
			// the text before the first tag: "a<img src=x.png>b" gives ["a", "img src=x.png>b"].
			string[] htmlLines = html.Split(new char[] { '<' });
			StringBuilder alteredHtml = new StringBuilder(htmlLines[0]);

			for (int i = 1; i < htmlLines.Length; i++)
			{
				// Split removed the '<', so it is put back before each fragment is written.
				alteredHtml.Append('<');
				// The lowercased copy is used only to match tag names, and the original-case
				// fragment is what gets written out.
				string htmlLine = htmlLines[i].ToLower(CultureInfo.InvariantCulture);
				int tagIndex;
				// The loop stops at the first tag name that both matches and writes the fragment,
				// so tagIndex stays below the array length exactly when something was written.
				for (tagIndex = 0;
					tagIndex < Multipart.tagNames.Length &&
					!this.WriteToAlteredHtml(
						childRelatedParm,
						htmlLine,
						Multipart.tagNames[tagIndex],
						htmlLines[i],
						htmlResources,
						alteredHtml);
					tagIndex++)
				{ }

				// Only when no src/href tag matched are the background tags tried.
				if (tagIndex == Multipart.tagNames.Length)
				{
					for (tagIndex = 0;
						tagIndex < Multipart.tagNames2.Length &&
						!this.CreateResourceParms(
							childRelatedParm,
							htmlLine,
							Multipart.tagNames2[tagIndex],
							htmlLines[i],
							htmlResources,
							alteredHtml);
						tagIndex++)
					{ }

					// No listed tag matched, so the fragment is copied unchanged.
					if (tagIndex == Multipart.tagNames2.Length)
						alteredHtml.Append(htmlLines[i]);
				}
			}


			Textpart htmlPart = new Htmlpart(alteredHtml.ToString());
			// The HTML part is inserted at index 0 only after scanning, so during scanning every
			// part in the related container is a Resource, which the lookup loop in
			// FindAndAssignResourceParm depends on.
			childRelatedParm.Parts.Insert(0, htmlPart);

			// Without text, this instance takes over the related container's content type and
			// parts and becomes multipart/related itself; with text, it stays
			// multipart/alternative holding a text part followed by the related child.
			if (string.IsNullOrEmpty(text))
			{
				ContentType = childRelatedParm.ContentType;
				Parts = childRelatedParm.Parts;
			}
			else
			{
				Text = text;
				Parts.Add(childRelatedParm);
			}

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Briderix.Mail.Multipart"/> class.
		/// </summary>
		public Multipart(string text, string html, FileInfo[] htmlResources, List<Attachment> attachments)
			: this("multipart/mixed")
		{
			if(string.IsNullOrEmpty(html))
				throw new ArgumentNullException("html", strings.ValueNullOrEmpty);

			// The mixed message wraps an alternative or related body part built by the
			// three-argument constructor, so the same html check and rewriting apply.
			Multipart alternativeParm = new Multipart(text, html, htmlResources);

			Parts.Add(alternativeParm);

			if (attachments != null)
			{
				foreach (Attachment a in attachments)
				{
					// Added through the Attachments view, which is constructed over this
					// instance's Parts.
					this.Attachments.Add(a);
				}
			}
		}

		/// <summary>
		/// Handles body and td tags by rewriting their background attribute, and returns true
		/// whenever the tag matches, even if nothing was rewritten; in that case the original
		/// fragment is appended.
		/// </summary>
		private bool CreateResourceParms(Multipart childRelatedParm, string htmlLine, string tagName, string originalHtmlLine, FileInfo[] htmlResources, StringBuilder alteredHtml)
		{
			if (this.tagIsPresent(htmlLine, tagName))
			{
				string resourceName = this.FindAndAssignResourceParm(childRelatedParm, originalHtmlLine, tagName, "background", htmlResources);
				if (resourceName == null)
					resourceName = originalHtmlLine;

				alteredHtml.Append(resourceName);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Rewrites src, falling back to href for link tags only, and returns true whenever the tag
		/// matches; an unrewritten fragment is appended as it was.
		/// </summary>
		private bool WriteToAlteredHtml(Multipart childRelatedParm, string htmlLine, string tagName, string originalHtmlLine, FileInfo[] htmlResources, StringBuilder alteredHtml)
		{
			if (this.tagIsPresent(htmlLine, tagName))
			{
				string resourceName = this.FindAndAssignResourceParm(childRelatedParm, originalHtmlLine, tagName, "src", htmlResources);
				if (resourceName == null && tagName == "link")
				{
					resourceName = this.FindAndAssignResourceParm(childRelatedParm, originalHtmlLine, tagName, "href", htmlResources);
				}
				if (resourceName == null)
					resourceName = originalHtmlLine;

				alteredHtml.Append(resourceName);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Case-sensitive prefix comparison against the lowercased fragment, so tag names in the
		/// arrays must be lowercase.
		/// </summary>
		private bool tagIsPresent(string htmlLine, string tagName)
		{
			if (this.CompareTag(htmlLine, tagName, tagName.Length) == 0)
			{
				return true;
			}
			return false;
		}

		private int CompareTag(string htmlLine, string tagName, int tagNameLength)
		{
			return string.Compare(htmlLine, 0, tagName, 0, tagNameLength, false, CultureInfo.InvariantCulture);
		}

		private string FindAndAssignResourceParm(Multipart childRelatedParm, string htmlLine, string tagName, string subTagName, FileInfo[] htmlResources)
		{
			// The search is limited to the text before the first '>', so attribute-like words in
			// the element's text content are not matched.
			int internalIndex = htmlLine.IndexOf(">");
			string htmlLineSubString = htmlLine;
			if (internalIndex >= 0)
			{
				htmlLineSubString = htmlLine.Substring(0, internalIndex);
			}

			int subTagIndex = htmlLineSubString.IndexOf(subTagName, StringComparison.OrdinalIgnoreCase);
			// Only the first occurrence of the name is considered, and it must be followed
			// directly by '='; "src =" leaves the attribute treated as absent.
			if (subTagIndex > -1 && htmlLineSubString[subTagIndex + subTagName.Length] != '=')
			{
				subTagIndex = -1;
			}
			if (subTagIndex >= 0)
			{
				string resourceName = ExtractResourceName(htmlLineSubString.Substring(subTagIndex + subTagName.Length));

				// Remote, inline or already-embedded references are left alone: returning null
				// makes the caller append the original fragment.
				if (resourceName.StartsWith("cid:", StringComparison.OrdinalIgnoreCase) ||
					resourceName.StartsWith("http:", StringComparison.OrdinalIgnoreCase) ||
					resourceName.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ||
					resourceName.StartsWith("ftp:", StringComparison.OrdinalIgnoreCase) ||
					resourceName.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
				{
					return null;
				}

				FileInfo resourceFile = null;
				string fName = string.Empty;
				// With no resource list, the value is treated as a file path, after unescaping,
				// and checked with File.Exists.
				if (htmlResources == null || (htmlResources.Length == 0 && htmlResources.LongLength == 0))
				{
					fName = UnescapeAttachmentName(resourceName);
					if (File.Exists(fName))
						resourceFile = new FileInfo(fName);
				}
				else
				{
					// With a resource list, only the file-name portion of the value is compared,
					// case-insensitively, with each FileInfo.Name.
					fName = Path.GetFileName(resourceName);
					fName = UnescapeAttachmentName(fName);

					foreach (FileInfo fileInfo in htmlResources)
					{
						if (string.Equals(fileInfo.Name, fName, StringComparison.OrdinalIgnoreCase))
						{
							resourceFile = fileInfo;
							break;
						}
					}
				}

				// An unresolved local reference aborts construction with an ArgumentException.
				if (resourceFile == null)
					throw new ArgumentException(string.Format(strings.MissingReference, fName));

				Resource returnResource = null;
				// Matches on file name, so an image referenced several times is embedded once and
				// every reference gets the same cid.
				foreach (Resource resource in childRelatedParm.Parts)
				{
					if (resource.ContentType.Name == resourceFile.Name)
					{
						returnResource = resource;
						break;
					}
				}

				if (returnResource == null)
				{
					using (FileStream fs = resourceFile.OpenRead())
					{
						using (MemoryStream ms = new MemoryStream())
						{
							Part.CopyStream(fs, ms);

							returnResource = new Resource(ms.ToArray(), resourceFile.Name);
							// The Content-ID is a random number in [65535, Int32.MaxValue) wrapped
							// in angle brackets; the brackets are stripped again for the cid: URL.
							returnResource.ContentId = "<" + Multipart.random.Next(65535, Int32.MaxValue).ToString() + ">";
						}
					}

					childRelatedParm.Parts.Add(returnResource);
				}

				// Takes the tail after the value and drops one closing quote, because the
				// replacement supplies its own: "img src='a.png' alt=x>t" gives the tail "
				// alt=x>t" and the result "img src=\"cid:NNN\" alt=x>t".
				string endResourceName = htmlLine.Substring(htmlLine.IndexOf(resourceName) + resourceName.Length);
				if (endResourceName.StartsWith("\"") || endResourceName.StartsWith("'")) endResourceName = endResourceName.Substring(1);

				// subTagIndex was computed on a prefix of htmlLine, so it indexes htmlLine
				// correctly here.
				return htmlLine.Substring(0, subTagIndex + subTagName.Length) +
					"=\"cid:" + returnResource.ContentId.TrimStart(new char[] { '<' }).TrimEnd(new char[] { '>' }) + "\"" +
					endResourceName;
			}

			return null;
		}

		private string UnescapeAttachmentName(string resource)
		{
			// '+' becomes a space before percent-decoding: "my+pic%281%29.png" becomes "my
			// pic(1).png".
			resource = resource.Replace("+", " ");
			return Uri.UnescapeDataString(resource);
		}

		private string ExtractResourceName(string data)
		{
			// A quoted value wins: "=\"a.png\" alt=x" splits into ["=", "a.png", " alt=x"] and
			// returns "a.png".
			string[] temp = data.Split(quoteChars, 3);
			if (temp.Length > 1)
				return temp[1];

			// An unquoted value is taken after the first '=' or ':' and cut at the first space:
			// "=a.png alt=x" returns "a.png".
			temp = data.Split(attributeSeparators, 2);
			string extractResourceName = temp[0];
			if (temp.Length > 1)
				extractResourceName = temp[1];

			return extractResourceName.Split(" ".ToCharArray(), 2)[0].Trim();
		}

		public Multipart(string mediaType)
		{
			this.Parts = new MultipartContent();
			// Sets the content type together with a new random boundary.
			this.InitializeContentType(mediaType);
		}

		internal Multipart(HeaderDictionary headers)
			: base(headers)
		{
			// Used when parsing, so the content type and boundary come from the supplied headers
			// and none is generated.
			this.Parts = new MultipartContent();
		}

		#endregion

		public PartCollection<Attachment> Attachments
		{
			// A new wrapper over Parts is created on every access.
			get { return new PartCollection<Attachment>(Parts); }
		}

		#region Text and HTML

		/// <summary>
		/// Finds the first text part of this message.
		/// </summary>
		public Textpart FindText()
		{
			ReadOnlyCollection<Part> textPart = 
				Parts.Filter(typeof(Textpart), true, false);

			// Returns the first part yielded by Parts.Filter, or null when it yields nothing.
			if (textPart.Count <= 0) return null;
			
			return textPart[0] as Textpart;
		}

		/// <summary>
		/// Finds the html part of this message.
		/// </summary>
		public Htmlpart FindHtml()
		{
			ReadOnlyCollection<Part> htmlPart =
				Parts.Filter(typeof(Htmlpart), true, false);

			if (htmlPart.Count <= 0) return null;

			return htmlPart[0] as Htmlpart;
		}

		public PartCollection<Resource> Resources
		{ get { return new PartCollection<Resource>(Parts); } }

		#endregion

		#region Clone

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public override void Clear()
		{
			// The content type is reset after base.Clear because the content type is stored in the
			// headers that base.Clear empties; the result is an empty multipart/mixed with a new
			// boundary.
			this.Parts.Clear();
			base.Clear();
			this.InitializeContentType(Mixed);
		}

		public override object Clone()
		{
			// The clone gets cloned headers and cloned Parts, but CopyContentFrom assigns the same
			// contentBuffer reference, so that buffer is shared with the source.
			Multipart copy = new Multipart(Headers.Clone());
			copy.CloneFrom(this);
			return copy;
		}
		internal void CloneFrom(Multipart source)
		{
			Parts = source.Parts.Clone() as MultipartContent;
			this.CopyContentFrom(source);
		}

		#endregion

		/// <summary>
		/// Finds the multipart parent of a mail message part.
		/// </summary>
		/// <returns>The multipart parent of this part.</returns>
		public Multipart FindParent(Part child)
		{
			// Depth-first search: nested searches throw ArgumentException when the child is not
			// found, which is caught so the remaining siblings are still searched; the exception
			// escapes only when the whole subtree lacks the child.
			foreach (Part part in Parts)
			{
				if (part == child)
					return this;

				if (part is Multipart)
				{
					Multipart foundParent = null;
					try { foundParent = (part as Multipart).FindParent(child); }
					catch (ArgumentException) { }
					if(foundParent != null)
						return foundParent;
				}
			}

			throw new ArgumentException(strings.ParentOfChildNotFound);
		}

		internal void InitializeContentType(string mediaType)
		{
			this.ContentType = new ContentType(mediaType);
			this.ContentType.Boundary = "_NextPart_" + Multipart.random.Next(65535, Int32.MaxValue).ToString();
		}

		public override long Length
		{
			get
			{
				// Header length plus, for each child, its own length and a fixed 25 bytes.
				long length = this.Headers.Length;
				foreach (Part p in this.Parts)
				{
					length += p.Length + 25;
				}

				return length;
			}
		}

		/// <summary>
		/// Gets or sets the HTML for this instance.
		/// </summary>
		/// <value>The HTML.</value>
		public string Html
		{
			get
			{
				Htmlpart html = this.FindHtml();
				return html == null ? string.Empty : html.Content;
			}
			set
			{
				// An empty value removes the existing HTML part from whichever nested parent holds
				// it, a non-empty value replaces its content, and a new Htmlpart is added at this
				// level only when none exists anywhere in the tree.
				Htmlpart html = this.FindHtml();
				if (html != null)
				{
					if (string.IsNullOrEmpty(value))
					{
						this.FindParent(html).Parts.Remove(html);
						return;
					}

					html.Content = value;
					return;
				}

				if(!string.IsNullOrEmpty(value))
					this.Parts.Add(new Htmlpart(value));
			}
		}

		/// <summary>
		/// Gets or sets the text for this instance.
		/// </summary>
		/// <value>The text.</value>
		public string Text
		{
			get
			{
				Textpart text = this.FindText();
				return text == null ? string.Empty : text.Content;
			}
			set
			{
				// Same rules as Html: empty removes the part from its actual parent, non-empty
				// edits it, and a new Textpart is appended here only if none exists.
				Textpart text = this.FindText();
				if (text != null)
				{
					if (string.IsNullOrEmpty(value))
					{
						this.FindParent(text).Parts.Remove(text);
						return;
					}

					text.Content = value;
					return;
				}

				if(!string.IsNullOrEmpty(value))
					this.Parts.Add(new Textpart(value));				
			}
		}

		/// <summary>
		/// Two passes, so Binary anywhere in the subtree wins over an EightBit found earlier; parts
		/// that are neither Resource nor Multipart are not consulted, and SevenBit is the fallback.
		/// </summary>
		internal TransferEncoding GetTransferEncoding()
		{
			foreach (Part p in Parts)
			{
				if (p is Resource)
				{
					if (((Resource)p).TransferEncoding == TransferEncoding.Binary)
						return TransferEncoding.Binary;
				}
				else
				{
					if (p is Multipart)
					{
						if (((Multipart)p).GetTransferEncoding() == TransferEncoding.Binary)
							return TransferEncoding.Binary;
					}
				}
			}

			foreach (Part p in Parts)
			{
				if (p is Resource)
				{
					if (((Resource)p).TransferEncoding == TransferEncoding.EightBit)
						return TransferEncoding.EightBit;
				}
				else
				{
					if (p is Multipart)
					{
						if (((Multipart)p).GetTransferEncoding() == TransferEncoding.EightBit)
							return TransferEncoding.EightBit;
					}
				}
			}

			return TransferEncoding.SevenBit;
		}

		/// <summary>
		/// Gets the parsed child parts from the user defined inner content.
		/// </summary>
		/// <value>The parts.</value>
		public MultipartContent Parts { get; set; }

		/// <summary>
		/// Gets a stream that encodes the content of this instance.
		/// </summary>
		public override Stream GetContentEncodingStream()
		{
			return new MultipartWriteStream(this);
		}

		#region Cleanup

		bool disposed;
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Children are disposed before base.Dispose clears and drops this part's headers.
			if (this.disposed) return;
			if (disposing)
			{
				foreach (Part p in this.Parts)
				{
					if(p != null)
						p.Dispose();
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}

		#endregion
	}
}
