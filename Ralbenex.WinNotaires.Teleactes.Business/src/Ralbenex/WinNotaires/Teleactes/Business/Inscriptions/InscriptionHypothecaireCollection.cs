/*
 * Bindable, serializable list of hypothecary inscriptions whose Equals compares two collections
 * item by item, in order.
 */
using System;
using Ralbenex.WinNotaires.Teleactes.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
    [Serializable]
    public class InscriptionHypothecaireCollection : System.ComponentModel.BindingList<InscriptionHypothecaire>
    {
        public new InscriptionHypothecaire this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Equal only with another collection of the same count whose items match position by
        /// position through InscriptionHypothecaire.Equals; the same items in a different order,
        /// null, or another type give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            InscriptionHypothecaireCollection col = obj as InscriptionHypothecaireCollection;
            if (col == null) return false;
            if (!(col.Count == this.Count)) return false;

            for (int i = 0; i < this.Count; i++)
            {
                if (!(this[i].Equals(col[i]))) return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }


}
