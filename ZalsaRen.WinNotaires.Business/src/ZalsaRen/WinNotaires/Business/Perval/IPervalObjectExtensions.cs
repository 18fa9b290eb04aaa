/*
 * Identifies principal properties among Perval objects by their type, and counts or filters a
 * sequence using that test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.AAE.Enumerations;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public static class IPervalObjectExtensions
    {
        public static bool IsBienPrincipal(this IPervalObject pervalObject)
        {
            // Seven types count as principal, and any other value falls through to false.
            switch (pervalObject.TypeBienPerval)
            {
                case EnumTypeBienPerval.MaisonIndividuelle:
                case EnumTypeBienPerval.AppartementIndividuel:
                case EnumTypeBienPerval.Commercebureauxlocaux:
                case EnumTypeBienPerval.MacAppart:
                case EnumTypeBienPerval.MacLot:
                case EnumTypeBienPerval.MacMaison:
                case EnumTypeBienPerval.MacVef:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// For example, one MaisonIndividuelle, one MacLot and one item of an unlisted type give 2.
        /// </summary>
        public static int NombreDeBiensPrincipaux(this IEnumerable<IPervalObject> pervalObjectList)
        {
            return pervalObjectList.Count(o => o.IsBienPrincipal());
        }

        public static IEnumerable<IPervalObject> GetListBiensPrincipaux(this IEnumerable<IPervalObject> pervalObjectList)
        {
            // Where is deferred, so the test runs again each time the result is enumerated.
            return pervalObjectList.Where(o => o.IsBienPrincipal());
        }
    }
}
