/*
 * Orders a mixed collection of parties, Pret loans and BienPerval goods through the non-generic
 * IComparer interface. Parties of type BeneficiaireAcquereur come first, then DisposantVendeur
 * parties, then Pret items, then BienPerval items with the principal one first. Within a group,
 * ties are broken by comparing the Libelle text read through ILibelle.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    class PartiesPretsComparer :IComparer
    {
        #region IComparer Membres

        /// <summary>
        /// Returns negative when x sorts before y, positive when after, and zero when the pair is
        /// treated as unordered, which includes unrecognised types and other party types.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Reference equality short-circuits, so an object compared with itself gives 0 before
            // any cast.
            if (x == y)
                return 0;

            if (x is PartieBase)
            {
                if ((x as PartieBase).TypePartie == ZalsaRen.WinNotaires.Common.Perval.EnumTypePartie.BeneficiaireAcquereur)
                {
                    // Two beneficiary parties compare by Libelle, e.g. "Dupont" before "Martin";
                    // any other y puts x first.
                    if (y is PartieBase && (y as PartieBase).TypePartie == ZalsaRen.WinNotaires.Common.Perval.EnumTypePartie.BeneficiaireAcquereur)
                        return (x as Ralbenex.Common.ILibelle).Libelle.CompareTo((y as Ralbenex.Common.ILibelle).Libelle);
                    else
                        return -1;
                }
                else if ((x as PartieBase).TypePartie == ZalsaRen.WinNotaires.Common.Perval.EnumTypePartie.DisposantVendeur)
                {
                    if (y is PartieBase)
                    {
                        // A seller party sorts after a beneficiary party and before anything that
                        // is not a PartieBase.
                        if ((y as PartieBase).TypePartie == ZalsaRen.WinNotaires.Common.Perval.EnumTypePartie.BeneficiaireAcquereur)
                            return 1;
                        else
                            return (x as Ralbenex.Common.ILibelle).Libelle.CompareTo((y as Ralbenex.Common.ILibelle).Libelle);
                    }
                    else
                        return -1;
                }
                else
                    return 0;
            }
            else if (x is Pret)
            {
                // Only objects of the exact same type fall through to the Libelle comparison.
                if (y is Acquereur || y is Vendeur)
                    return 1;
                else if (y is BienPerval)
                    return -1;
                else if (x.GetType() == y.GetType())
                    return (x as Ralbenex.Common.ILibelle).Libelle.CompareTo((y as Ralbenex.Common.ILibelle).Libelle);
                else 
                    return 0;
            }
            else if (x is BienPerval)
            {
                if (y is Acquereur || y is Vendeur || y is Pret)
                    return 1;
                else if (x.GetType() == y.GetType())
                {
                    // A principal good is placed first, and x is checked before y.
                    if ((x as BienPerval).IsBienPrincipal)
                        return -1;
                    else if ((y as BienPerval).IsBienPrincipal)
                        return 1;
                    else
                        return (x as Ralbenex.Common.ILibelle).Libelle.CompareTo((y as Ralbenex.Common.ILibelle).Libelle);
                }
                else
                    return 0;
            }
            else
                return 0;
        }

        #endregion

    }
}
