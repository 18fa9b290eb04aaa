using System;

using System.Collections.ObjectModel;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.DroitsEtat;
using Ralbenex.WinNotaires.Data.Db.TreeItem;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.Droits
{
    /// <summary>
    /// collection sortable de droitsetatcivil affichable dans le catalogue (datagridview)
    /// </summary>
    [Serializable()]
    public class DroitsEtatCivilCollection : ZalsaRen.Common.SortableBindingList<DroitsEtatCivil>
    {

        #region Collection

        public new DroitsEtatCivil this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        #endregion Collection

        #region Overrides

        /// <summary>
        /// Equality is positional, item by item, and uses DroitsEtatCivil.Equals. Two lists with
        /// the same items in a different order are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            DroitsEtatCivilCollection other = obj as DroitsEtatCivilCollection;

            if (other == null)
                return false;
            else if (this.Count != other.Count)
                return false;
            else
            {
                for (int i = 0; i < this.Count; i++)
                    if (this[i].Equals(other[i]) == false)
                        return false;

                return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Overrides

        #region Methodes

        /// <summary>
        /// sauvegarde des modifications de la collection si nécessaire
        /// </summary>
        public void Save()
        {
            // Only items whose underlying record is dirty are saved. An empty or unchanged
            // collection writes nothing.
            foreach (DroitsEtatCivil droit in Items)
                if (droit.EtatcivilDroitBase.IsDirty())
                    droit.EtatcivilDroitBase.Save();
        }

        /// <summary>
        /// Determine si des elements de la collection doivent être sauvegardés
        /// </summary>
        /// <returns>vrai si au moins un element doit être sauvegardé, faux si sauvegarde pas nécessaire</returns>
        public bool IsDirty()
        {
            // This stops at the first dirty item. It returns false for an empty collection.
            foreach (DroitsEtatCivil droit in Items)
            {
                if (droit.EtatcivilDroitBase.IsDirty())
                    return true;
            }
            return false;
        }
        #endregion Methodes
    }
}
