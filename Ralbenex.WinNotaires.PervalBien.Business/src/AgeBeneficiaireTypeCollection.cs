using System;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>
    /// A list of beneficiary ages whose numbers follow list order when items are added through this
    /// type.
    /// </summary>
    public class AgeBeneficiaireTypeCollection : BindingList<AgeBeneficiaireType>, ICloneable
    {
        public new AgeBeneficiaireType this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        /// <summary>
        /// "new" hides the base method. Only calls made through this type renumber the item; calls
        /// through BindingList or IList keep the item's own Numero.
        /// </summary>
        public new void Add(AgeBeneficiaireType p)
        {
            // The number is 1-based and set from the current count before the item is inserted.
            // Adding to a list of 2 gives number 3.
            p.Numero = this.Count + 1;
            base.Add(p);
        }

        /// <summary>
        /// The comparison is item by item and order-sensitive, so the same ages in another order
        /// are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            AgeBeneficiaireTypeCollection col = (AgeBeneficiaireTypeCollection)obj;
            if (col.Count != this.Count) return false;
            for (int i = 0; i < col.Count; i++)
            {
                if (!this[i].Equals(col[i])) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies data from a source collection. Item's numbers are assigned in the same order : the first one will be number 1, etc...
        /// </summary>
        /// <param name="source">source collection</param>
        public void CopyFrom(AgeBeneficiaireTypeCollection source)
        {
            // The target is cleared first, so copying a collection onto itself would leave it
            // empty.
            this.Clear();
            foreach (AgeBeneficiaireType support in source)
            {
                // The source numbers are passed in but overwritten by Add. Source items numbered 3
                // and 7 become 1 and 2.
                this.Add(new AgeBeneficiaireType(support.Numero, support.Age));
            }
        }

        #region Constructeurs

        public AgeBeneficiaireTypeCollection()
        {
        }

        /// <summary>
        /// Builds an instance which is a deep copy of another instance.
        /// </summary>
        /// <param name="source">the source instance</param>
        public AgeBeneficiaireTypeCollection(AgeBeneficiaireTypeCollection source)
        {
            // Clones also pass through Add, so the copy is renumbered 1..n in list order.
            foreach (AgeBeneficiaireType p in source)
                this.Add((AgeBeneficiaireType)p.Clone());
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>a copy of this instance</returns>
        public object Clone()
        {
            // Deep clone
            return new AgeBeneficiaireTypeCollection(this);
        }

        #endregion
    }
}
