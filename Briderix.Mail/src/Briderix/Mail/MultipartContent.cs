using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;

namespace Briderix.Mail
{
    /// <summary>
    /// The MultipartContent represent a collection of <see cref="Part"/>
    /// that make up a mime-encoded content object.
    /// </summary>
    /// <seealso cref="Part"/>
    public class MultipartContent : List<Part>, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultipartContent"/> class.
        /// </summary>
        #region MultipartContent Construction
        public MultipartContent()
        {
            // An empty preamble means ToString writes nothing ahead of the first part.
            Text = string.Empty;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Creates a deep copy of the <see cref="MultipartContent"/>.
        /// </summary>
        /// <returns>A clone of the <see cref="MultipartContent"/>.</returns>
        public object Clone()
        {
            MultipartContent m = new MultipartContent();
            m.Text = Text;
            foreach (Part p in this)
            {
                // Each child is cloned in turn, so the copy shares no part objects with this
                // collection.
                m.Add(p.Clone() as Part);
            }
            return m;
        }
        #endregion

        #region FindAll
        /// <summary>
        /// Returns a collection of parts matching a given type optionally searching nested parts.
        /// </summary>
        /// <param name="type">The part type to search for.</param>
        /// <param name="recurse">True to search nested parts; otherwise, false.</param>
        /// <param name="includeSubClasses">True to include subclasses in search; otherwise, false.</param>
        /// <returns>A <see cref="ReadOnlyCollection{Part}"/> of zero or more parts matching the filter.</returns>
        public ReadOnlyCollection<Part> Filter(Type type, bool recurse, bool includeSubClasses)
        {
            // build a list of the parts that match the criteria
            List<Part> l = new List<Part>();
            // A part is checked against the filter before its children, so a matching container
            // comes ahead of its own matches.
            foreach (Part p in this)
            {
                // match the criteria, either by looking for a perfect match
                // or a perfect match on any of the inherited types
                if (p.GetType() == type || includeSubClasses && p.GetType().IsSubclassOf(type))
                {
                    l.Add(p);
                }
                // With recurse false nothing nested is searched; the Messagepart branch checks
                // recurse again because it is reached whenever the Multipart test fails.
                if (p is Multipart && recurse != false)
                {
                    l.AddRange((p as Multipart).Parts.Filter(type, recurse, includeSubClasses));
                }
                else if (p is Messagepart)
                {
                    if(recurse)
                        l.AddRange((p as Messagepart).Content.Parts.Filter(type, recurse, includeSubClasses));
                }
            }
            return l.AsReadOnly();
        }
        #endregion

        #region ToString
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(bool includeHeaders, MailMessage baseMessage)
        {
            StringBuilder sb = new StringBuilder();

            // output preamble
            if (!string.IsNullOrEmpty(Text))
            {
                sb.Append(Text);
            }

            for (int i = 0; i < this.Count; i++)
            {
                string partNumber;
                // Without a base message parts get their plain position here; with one they get a
                // dotted path such as "2.1" from the top of the message.
                if (baseMessage == null)
                {
                    partNumber = (i + 1).ToString();
                }
                else
                {
                    // GetPartNumber returns null when the part is not under baseMessage, which
                    // gives a label like "-- Part  ".
                    partNumber = GetPartNumber(baseMessage, this[i]);
                }
                
                string id = "-- Part " + partNumber + " ";
                // Pads the label with hyphens to 76 characters; "-- Part 12 " is 11 characters and
                // gets 65. A label over 76 characters makes the count negative and the string
                // constructor throws.
                id += new string('-', 76 - id.Length);

                sb.AppendLine(id);
                sb.AppendLine(this[i].ToString(false, includeHeaders, baseMessage));
            }
            return sb.ToString();
        }
        #endregion

        // helpers
        #region ToString Helpers
        private string GetPartNumber(Multipart mp, Part searchPart)
        {
            for (int i = 0; i < mp.Parts.Count; i++)
            {
                // Compares references, so an equal clone is never taken for the searched part.
                if ((object)mp.Parts[i] == (object)searchPart)
                {
                    return (i + 1).ToString();
                }
                if (mp.Parts[i] is Multipart)
                {
                    string ret = GetPartNumber(mp.Parts[i] as Multipart, searchPart);
                    if (!string.IsNullOrEmpty(ret))
                    {
                        return (i + 1).ToString() + "." + ret;
                    }
                }
                else if (mp.Parts[i] is Messagepart)
                {
                    // A Messagepart is searched through its inner content, and its own position
                    // becomes the leading number of the path.
                    string ret = GetPartNumber((mp.Parts[i] as Messagepart).Content, searchPart);
                    if (!string.IsNullOrEmpty(ret))
                    {
                        return (i + 1).ToString() + "." + ret;
                    }
                }

            }
            // Null means not found at this level, which the callers test with IsNullOrEmpty.
            return null;
        }
        #endregion

        #region Text
        /// <summary>
        /// multi-part preamble.
        /// </summary>
        #region Text
        public string Text { get; set; }
        #endregion
        #endregion
    }
}
