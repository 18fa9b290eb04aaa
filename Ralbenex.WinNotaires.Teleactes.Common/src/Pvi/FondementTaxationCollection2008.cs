/*
 * A bindable list of FondementTaxation2008 items with positional equality and a lazy sequence of
 * each item's base. It also offers a notification event. ItemModified only forwards to
 * OnItemModified, so it must be called explicitly with the changed item for subscribers to hear of
 * the change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// Collection typée de <see cref="FondementTaxation2008"/>
	/// </summary>
	[Serializable]
	[HasSelfValidation]
	public class FondementTaxationCollection2008 : BindingList<FondementTaxation2008>
	{
		public delegate void ItemModifiedEventHandler(FondementTaxation2008 sender, EventArgs e);

		public event ItemModifiedEventHandler OnItemModified;

		public new FondementTaxation2008 this[int index]
		{
			get { return base[index]; }
			set { base[index] = value; }
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			FondementTaxationCollection2008 ftObjColl = obj as FondementTaxationCollection2008;
			if (ftObjColl == null)
				return false;
			if (this.Count != ftObjColl.Count)
				return false;

			// As in the check above, the same items in a different order are unequal.
			for (var p_i = 0; p_i < this.Count; p_i++)
			{
				if (!(this[p_i].Equals(ftObjColl[p_i])))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Evaluated lazily on each enumeration, yielding one BaseTaxation per item in list order.
		/// </summary>
		public IEnumerable<FondementTaxation2008.FondementTaxationBase> BasesTaxation
		{
			get
			{
				foreach (FondementTaxation2008 ft in this)
					yield return ft.BaseTaxation;
			}
		}

		public void ItemModified(FondementTaxation2008 ft)
		{
			// The null check skips raising when no handler is subscribed; the modified item is
			// passed as sender.
			if (OnItemModified != null)
				OnItemModified(ft, EventArgs.Empty);
		}
	}
}
