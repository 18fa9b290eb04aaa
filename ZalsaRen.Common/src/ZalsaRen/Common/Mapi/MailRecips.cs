/*
 * Keeps the recipients of one kind (To, CC, BCC or From) for a message. Every recipient stored
 * through Add is stamped with the list's kind, so adding an object to a different list retypes it.
 * The name/address overloads ask the provider to create the recipient object. Lookups differ by
 * method: Remove(string) compares addresses exactly, while FindRecip and Contains(string) match an
 * address or a display name and ignore case. ToString joins the recipients into one display line.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZalsaRen.Common.Mapi
{
    public class MailRecips : IList<IMapiRecip>
    {
        #region Fields
        private IMapiProvider _provider;

        /// <summary>
        /// Joins each recipient's ToString with "; " and trims the trailing separator. Recipients
        /// "Ann" and "Bob" give "Ann; Bob", and an empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string lesrecips = string.Empty;

            foreach (IMapiRecip r in this)
            {
                lesrecips = lesrecips + r.ToString() + "; ";
            }
            if (lesrecips.EndsWith("; "))
            {
                lesrecips = lesrecips.Substring(0, lesrecips.Length - 2);
            }
            return lesrecips;
        }

        /// <summary>
        /// Written onto every recipient passed to Add(IMapiRecip). It defaults to To, but both
        /// constructors overwrite it.
        /// </summary>
        private MapiRecipType _type = MapiRecipType.To;

        private List<IMapiRecip> _recips = new List<IMapiRecip>();
        #endregion

        #region Constructors
        internal MailRecips(IMapiProvider provider, MapiRecipType type)
        {
            _provider = provider;
            _type = type;
        }

        public MailRecips(MapiRecipType type)
        {
            _type = type;
        }
        #endregion

        #region ICollection<Recipient> Members

        public void Add(string address)
        {
            Add(null, address);
        }

        /// <summary>
        /// Needs the provider from the internal constructor, because the public constructor leaves
        /// _provider null. A null name stays null on the recipient.
        /// </summary>
        public void Add(string name, string address)
        {
            IMapiRecip recip = _provider.CreateRecip();
            recip.Name = name;
            recip.Address = address;
            Add(recip);
        }

        /// <summary>
        /// Compares only Address, exactly and case-sensitively, and removes just the first match.
        /// "BOB@x" will not remove "bob@x", although FindRecip would find it.
        /// </summary>
        public bool Remove(string address)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Address == address)
                {
                    RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Null items are silently ignored. The item's Type is overwritten with this list's kind
        /// before the item is stored.
        /// </summary>
        public void Add(IMapiRecip item)
        {
            if (item == null)
                return;
            item.Type = _type;
            _recips.Add(item);
        }

        public void Clear()
        {
            _recips.Clear();
        }

        public bool Contains(IMapiRecip item)
        {
            return _recips.Contains(item);
        }

        public void CopyTo(IMapiRecip[] array, int arrayIndex)
        {
            _recips.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _recips.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(IMapiRecip item)
        {
            return _recips.Remove(item);
        }
        #endregion

        #region IList<Recipient> Members

        public IEnumerator<IMapiRecip> GetEnumerator()
        {
            return _recips.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _recips.GetEnumerator();
        }

        /// <summary>
        /// Checks each recipient's address first and then its name, ignoring case, and returns the
        /// first recipient that matches. Returns null when nothing matches or the list is empty.
        /// </summary>
        public IMapiRecip FindRecip(string address)
        {
            foreach (IMapiRecip recip in this)
            {
                if (recip.Address != null && recip.Address.Equals(address, StringComparison.InvariantCultureIgnoreCase))
                    return recip;
                if (recip.Name != null && recip.Name.Equals(address, StringComparison.InvariantCultureIgnoreCase))
                    return recip;
            }
            return null;
        }

        public bool Contains(string address)
        {
            return (FindRecip(address) != null);
        }

        public int IndexOf(IMapiRecip item)
        {
            return _recips.IndexOf(item);
        }

        void IList<IMapiRecip>.Insert(int index, IMapiRecip item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            _recips.RemoveAt(index);
        }

        public IMapiRecip this[int index]
        {
            get { return _recips[index]; }
            // Stores the value as is, skipping the null check and Type stamping that Add applies.
            set { _recips[index] = value; }
        }
        #endregion
    }
}
