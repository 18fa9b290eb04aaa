/*
 * Bindable list of table cells that adds value equality. Two collections are equal when they hold
 * the same number of cells and the cells at each position compare equal. The indexer only
 * re-exposes the BindingList indexer typed as TableCell.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation
{
    /// <summary>
    /// Classe de collection sur les TableCell
    /// </summary>
    [Serializable]
    public class TableCellCollection : BindingList<TableCell>
    {
        #region Propriétés
        /// <summary>
        /// Récupère ou défini l'index
        /// </summary>
        /// <param name="index">Index</param>
        public new TableCell this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // Assignment goes through BindingList, so replacing a cell raises its item-changed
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
            // The same instance is equal without walking the cells.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                // Null, or any object that is not a TableCellCollection or derived from it, is
                // unequal.
                var otherObj = obj as TableCellCollection;
                if (otherObj == null)
                {
                    return false;
                }
                else
                {
                    if (Count != otherObj.Count)
                    {
                        return false;
                    }
                    else
                    {
                        // Order matters: [A, B] and [B, A] are unequal even though they hold the
                        // same cells. Each pair is compared with the cell's own Equals, and the
                        // loop stops at the first mismatch.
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
