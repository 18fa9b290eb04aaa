/*
 * Holds a message's attachments as an ordinary list that the caller edits before sending. The
 * path-based Add overloads ask the provider given to the internal constructor to create each
 * attachment, set its Path and a display Name, and then append it. The list keeps insertion order
 * and accepts duplicate and null items. It refuses insertion at a chosen index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO;

namespace ZalsaRen.Common.Mapi
{
    public class MailAttachments : IList<IMapiAttachement>
    {
        #region Fields

        /// <summary>
        /// Used only by Add(name, path). The public parameterless constructor leaves it null, so
        /// the path overloads need an instance made through the internal constructor.
        /// </summary>
        private readonly IMapiProvider _provider;
        private readonly List<IMapiAttachement> _attachments = new List<IMapiAttachement>();
        #endregion

        #region Constructors
        internal MailAttachments(IMapiProvider provider)
        {
            _provider = provider;
        }

        public MailAttachments()
        {         
        }
        #endregion

        #region ICollection<Recipient> Members

        public void Add(string path)
        {
            Add(null, path);
        }

        /// <summary>
        /// A null or empty name falls back to the file name without its extension, e.g.
        /// "C:\docs\report.pdf" gives "report".
        /// </summary>
        public void Add(string name, string path)
        {
            IMapiAttachement attachment = _provider.CreateAttachement();
            attachment.Path = path;

            if (string.IsNullOrEmpty(name))
                name = System.IO.Path.GetFileNameWithoutExtension(path);

            attachment.Name = name;
            Add(attachment);
        }
        
        public void Add(IMapiAttachement item)
        {
            _attachments.Add(item);
        }

        public void Clear()
        {
            _attachments.Clear();
        }

        public bool Contains(IMapiAttachement item)
        {
            return _attachments.Contains(item);
        }

        public void CopyTo(IMapiAttachement[] array, int arrayIndex)
        {
            _attachments.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _attachments.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(IMapiAttachement item)
        {
            return _attachments.Remove(item);
        }
        #endregion

        #region IList<Recipient> Members

        public IEnumerator<IMapiAttachement> GetEnumerator()
        {
            return _attachments.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _attachments.GetEnumerator();
        }

        public int IndexOf(IMapiAttachement item)
        {
            return _attachments.IndexOf(item);
        }

        /// <summary>
        /// Implemented explicitly and throws NotSupportedException, so items can only be appended
        /// through Add.
        /// </summary>
        void IList<IMapiAttachement>.Insert(int index, IMapiAttachement item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            _attachments.RemoveAt(index);
        }

        public IMapiAttachement this[int index]
        {
            get { return _attachments[index]; }
            // Replaces an item in place without going through the provider, unlike the path
            // overloads.
            set { _attachments[index] = value; }
        }
        #endregion
    }
}
