/*
 * A bindable list of CorrectionType items with content-based equality. Two collections are equal
 * when they hold the same number of items and each item equals the one at the same position.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// Collection typée de <see cref="CorrectionType"/>
	/// </summary>
	[Serializable]
	public class CorrectionCollection : BindingList<CorrectionType>
	{
		public new CorrectionType this[int index]
		{
			get { return base[index]; }
			set { base[index] = value; }
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			CorrectionCollection corObjColl = obj as CorrectionCollection;
			if (corObjColl == null)
				return false;
			if (this.Count != corObjColl.Count)
				return false;

            // Items are compared by position, so the same items in another order make the
            // collections unequal. The loop stops at the first mismatch.
            for (var p_i = 0; p_i < this.Count; p_i++)
			{
				if (!(this[p_i].Equals(corObjColl[p_i])))
					return false;
			}
			return true;

		}

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
	}
}
