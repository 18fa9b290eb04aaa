/*
 * Treats two ToPad rows as equal when their label, postal code, department and commune code all
 * match through EqualsIgnoreCase.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class VilleCPComparer : IEqualityComparer<ToPad>
    {
        #region IEqualityComparer<Topad> Membres

        bool IEqualityComparer<ToPad>.Equals(ToPad x, ToPad y)
        {
            // Fields are read directly from x and y, so neither row may be null.
            if (x.Libelle.EqualsIgnoreCase(y.Libelle) &&
                    x.CodePostal.EqualsIgnoreCase(y.CodePostal) &&
                    x.CodeDepartement.EqualsIgnoreCase(y.CodeDepartement) &&
                    x.CodeCommune.EqualsIgnoreCase(y.CodeCommune)
                )  
                return true;
            return false;
        }

        int IEqualityComparer<ToPad>.GetHashCode(ToPad obj)
        {
            return base.GetHashCode();
        }

        #endregion

       
    }

   
}
