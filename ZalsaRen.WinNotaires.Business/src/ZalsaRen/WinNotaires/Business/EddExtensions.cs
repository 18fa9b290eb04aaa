/*
 * Orders Edds by signature date, then publication date, then Id, and hands MoveToEnd the test for
 * an unset signature date; null input gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public static class EddExtensions
    {
        public static IEnumerable<Edd> SortModificatifs(this IEnumerable<Edd> source)
        {
            if (source == null)
                return null;
            return source.OrderBy(e => e.DateSignature)
                         .ThenBy(e => e.DatePublication)
                         .ThenBy(e => e.Id)
                         .MoveToEnd(e => e.DateSignature == default(DateTime));
        }
    }
}
