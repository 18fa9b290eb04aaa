/*
 * Builds a sortable list of Formalite objects from the data-layer formalities collection.
 * GetAllFormalites loads every formality and hands the result to MakeSortableBindingList, which
 * wraps each item with Formalite.LoadFormalite in enumeration order.
 */
using System;

using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Formalites
{
    public class ListeFormalites : SortableBindingList<Formalite>
    {
        #region Constructeurs
        /// <summary>
        /// Private, so lists come only from the static factory methods below.
        /// </summary>
        private ListeFormalites()
            : base()
        {
        }
        #endregion

        #region Methodes Publiques
        public static ListeFormalites GetAllFormalites()
        {
            ZalsaRen.WinNotaires.Business.Formalites dataFormalites = ZalsaRen.WinNotaires.Business.Formalites.GetAllFormalites();
            // A null fetch yields an empty list rather than an exception.
            if (dataFormalites != null)
                return MakeSortableBindingList(dataFormalites);
            else
                return new ListeFormalites();
        }

        public static ListeFormalites MakeSortableBindingList(ZalsaRen.WinNotaires.Business.Formalites dataFormalites)
        {
            // Unlike GetAllFormalites, direct callers passing null get an exception.
            if (dataFormalites == null) throw new ArgumentNullException("dataFormalites");

            ListeFormalites listeFormalites = new ListeFormalites();
            foreach (ZalsaRen.WinNotaires.Business.Formalit dataFormalite in dataFormalites)
                listeFormalites.Add(Formalite.LoadFormalite(dataFormalite));

            return listeFormalites;
        }
        #endregion
    }
}
