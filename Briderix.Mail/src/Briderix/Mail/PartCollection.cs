using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;

namespace Briderix.Mail
{
    /// <summary>
    /// Represents a strongly typed collection of <see cref="Part"/>
    /// items that provides members for accessing, adding, and removing items.
    /// </summary>
    /// <typeparam name="T">The <see cref="Type"/> to restrict the part collection to.</typeparam>
    public class PartCollection<T> : List<T> where T : Resource
    {
        /// <summary>
        /// Parts added or removed through this collection are also added to or removed from this
        /// owner, so the two stay in step.
        /// </summary>
        internal MultipartContent owner;

        internal PartCollection(MultipartContent o)
        {
            owner = o;
            // Takes exact type matches from the direct children only; subclasses of T and nested
            // parts are left out.
            foreach(Part p in owner.Filter(typeof(T), true, false))
            {
                base.Add(p as T);
            }
        }

        /// <summary>
        /// Adds an item to the <see cref="PartCollection{T}"/>.
        /// </summary>
        /// <param name="part">The object to add to the <see cref="PartCollection{T}"/>.</param>
        #region Add
        public new void Add(T part)
        {
            // The owner gets the part first, so a cast failure throws before the local list
            // changes.
            owner.Add((Part)(object)part);
            base.Add(part);
        }
        #endregion

        /// <summary>
        /// Adds the elements of the specified collection to the end of the <see cref="PartCollection{T}"/>.
        /// </summary>
        /// <param name="collection">The collection whose elements should be added to the end of the <see cref="PartCollection{T}"/>.</param>
        #region AddRange
        public new void AddRange(IEnumerable<T> collection)
        {
            List<T> items = collection.ToList();
            foreach(T t in items)
            {
                // Every item reaches the owner before any reaches this list; if a cast throws
                // partway, the owner holds some items and this list holds none.
                owner.Add((Part)(object)t);
            }
            base.AddRange(items);
        }
        #endregion
        
        /// <summary>
        /// Inserts an element into the <see cref="PartCollection{T}"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="part">The object to insert into the <see cref="PartCollection{T}"/>.</param>
        /// <remarks>This action is not supported.  Multipart parts are inserted in the 
        /// order they are encountered while reading.</remarks>
        #region Insert
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new void Insert(int index, T part)
        {
            // Always throws, because the order of parts follows the order they were read and
            // cannot be chosen by the caller.
            throw new InvalidOperationException();
        }
        #endregion
        
        /// <summary>
        /// Removes the specified item from the <see cref="PartCollection{T}"/>.
        /// </summary>
        /// <param name="part">The item to remove from the <see cref="PartCollection{T}"/>.</param>
        #region Remove
        public new bool Remove(T part)
        {
            // Recursively go through nested multiparts and remove
            // the part to be removed.
            RemovePart(part, owner);

            return base.Remove(part);
        }
        /// <summary>
        /// Goes depth first, removing the part from each nested Multipart before removing it from
        /// the given content.
        /// </summary>
        private void RemovePart(T part, MultipartContent content)
        {
            foreach (Part p in content)
            {
                if (p is Multipart)
                {
                    RemovePart(part, (p as Multipart).Parts);
                }
            }
            // List.Remove takes out only the first occurrence and does nothing when the part is
            // absent.
            content.Remove((Part)(object)part);
        }
        #endregion

        /// <summary>
        /// Removes the <see cref="Part"/> at the specified index of the <see cref="PartCollection{T}"/>. 
        /// </summary>
        /// <param name="index">The zero-based index of the <see cref="Part"/> to remove.</param>
        /// <exception cref="ArgumentOutOfRangeException"> is not a valid index in the <see cref="PartCollection{T}"/>.</exception>
        #region RemoveAt
        public new void RemoveAt(int index)
        {
            // Reading the item first makes a bad index throw ArgumentOutOfRangeException before
            // the owner is touched.
            Resource part = base[index];
            owner.Remove((Part)part);
            base.RemoveAt(index);
        }
        #endregion
    }
}
