/*
 * Bindable list of table rows that adds value equality. Two collections are equal when their
 * counts match and the rows at each position compare equal. The indexer only re-exposes the
 * BindingList indexer typed as TableRow.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation
{
    /// <summary>
    /// Classe de collection sur les TableRow
    /// </summary>
    [Serializable]
    public class TableRowCollection : BindingList<TableRow>
    {
        #region Propriétés
        /// <summary>
        /// Récupère ou défini l'index
        /// </summary>
        /// <param name="index">Index</param>
        public new TableRow this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // Assignment goes through BindingList, so replacing a row raises its item-changed
                // notification when list events are enabled.
                base[index] = value;
            }
        }
        #endregion

        #region Méthodes de classe
        /// <summary>
        /// Egalité
        /// </summary>
        /// <param name="obj">Objet test</param>
        /// <returns>bool</returns>
        public override bool Equals(object obj)
        {
            // The same instance is equal without walking the rows.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                // Null, or any object that is not a TableRowCollection or derived from it, is
                // unequal.
                var otherObj = obj as TableRowCollection;
                if (otherObj == null)
                {
                    return false;
                }
                else
                {
                    // A length mismatch settles the result before any row is compared.
                    if (Count != otherObj.Count)
                    {
                        return false;
                    }
                    else
                    {
                        // Rows are compared position by position with the row's own Equals, so
                        // reordered rows are unequal. The first mismatch ends the loop.
                        for (var i = 0; i < Count; i++)
                        {
                            if (!this[i].Equals(otherObj[i]))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode qui doit être présente en cas d'utilisation de Equals
        /// </summary>
        /// <returns>Code de hachage</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
