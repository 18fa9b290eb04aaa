/*
 * Holds a bindable list of FondementTaxation2007 items that compares by content: two lists are
 * equal when they have the same count and each pair at the same position is equal by the items'
 * own Equals. Item changes reach subscribers only when a caller passes the changed item to
 * ItemModified.
 */
#region Using Directives

using System;
using System.ComponentModel;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
   [Serializable]
   public class FondementTaxationCollection2007 : BindingList<FondementTaxation2007>
   {
      #region Indexer
      public FondementTaxation2007 this[int index]
      {
         get
         {
            return base[index];
         }
         set
         {
            base[index] = value;
         }
      }
      #endregion

      #region Equals
      /// <summary>
      /// Position matters, so the same items in another order make the lists unequal.
      /// </summary>
      public override bool Equals(object obj)
      {
         if (this == obj)
            return true;

         FondementTaxationCollection2007 fondementTaxationCollection = obj as FondementTaxationCollection2007;

         if (fondementTaxationCollection == null)
            return false;

         if (this.Count != fondementTaxationCollection.Count)
            return false;

         for (int i = 0; i < this.Count; i++)
         {
            if (!this[i].Equals(fondementTaxationCollection[i]))
               return false;
         }

         return true;
      }       
      #endregion

      //déclaration de l'évènement dans une collection pour plus de facilité...
      #region Event ItemModified
      public event ItemModifiedEventHandler OnItemModified;

      public delegate void ItemModifiedEventHandler(FondementTaxation2007 sender, EventArgs e);
      
      /// <summary>
      /// Passes the given item as sender; with no subscriber, nothing happens.
      /// </summary>
      public void ItemModified(FondementTaxation2007 ft)
      {
         if (OnItemModified != null)
            OnItemModified(ft, EventArgs.Empty);
      }
      #endregion

      #region GetHashCode
      /// <summary>
      /// Returns the base hash, which does not depend on the items held.
      /// </summary>
      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
      #endregion
    }
}
