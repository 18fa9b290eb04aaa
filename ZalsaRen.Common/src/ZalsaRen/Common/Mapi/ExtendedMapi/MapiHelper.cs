using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace ZalsaRen.Common.Mapi.ExtendedMapi
{
	/// <summary>
	/// A recipient as MAPI stores it.
	/// </summary>
	public class NativeMapiRecipient
	{
		public string DisplayName { get; set; }
		public string Address { get; set; }
		public int RecipientType { get; set; }
	}

	/// <summary>
	/// Reads and writes MAPI properties and recipients of Outlook items.
	/// </summary>
	public class MapiHelper : IDisposable
	{
		private const string PropTagSchema = "http://schemas.microsoft.com/mapi/proptag/0x";

		/// <summary>
		/// The value of a MAPI property (tag = id in the high 16 bits, type in the low 16 bits) of a
		/// mail item or an attachment, or null when the item doesn't have it.
		/// </summary>
		public object GetProperty(object mapiObject, int propTag)
		{
			PropertyAccessor accessor = null;
			if (mapiObject is _MailItem)
				accessor = ((_MailItem)mapiObject).PropertyAccessor;
			else if (mapiObject is Attachment)
				accessor = ((Attachment)mapiObject).PropertyAccessor;
			if (accessor == null)
				return null;
			try
			{
				return accessor.GetProperty(PropTagSchema + propTag.ToString("X8"));
			}
			catch
			{
				return null;
			}
		}

		public IList<NativeMapiRecipient> GetRecipients(_MailItem item)
		{
			var result = new List<NativeMapiRecipient>();
			if (item == null || item.Recipients == null)
				return result;
			foreach (Recipient recipient in item.Recipients)
				result.Add(new NativeMapiRecipient { DisplayName = recipient.Name, Address = recipient.Address, RecipientType = recipient.Type });
			return result;
		}

		/// <summary>
		/// Adds the address to the item with the given type (1 To, 2 CC, 3 BCC) and resolves it
		/// against the session's address books.
		/// </summary>
		public void AddRecipient(_MailItem item, NameSpace session, string address, int recipientType)
		{
			Recipient recipient = item.Recipients.Add(address);
			recipient.Type = recipientType;
			recipient.Resolve();
		}

		/// <summary>
		/// Shows the address book; returns the first picked entry, or null when none is picked.
		/// </summary>
		public NativeMapiRecipient BrowseAddressBook(NameSpace session, string title)
		{
			SelectNamesDialog dialog = session.GetSelectNamesDialog();
			dialog.Caption = title;
			if (!dialog.Display())
				return null;
			foreach (Recipient recipient in dialog.Recipients)
				return new NativeMapiRecipient { DisplayName = recipient.Name, Address = recipient.Address, RecipientType = recipient.Type };
			return null;
		}

		public void Dispose()
		{
		}
	}
}
