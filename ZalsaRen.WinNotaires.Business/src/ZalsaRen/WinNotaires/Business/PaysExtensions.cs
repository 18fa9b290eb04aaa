// Written for 048's capital-gains forms: Pays.IsInCEExtended called on the list of extra countries.
using System.Collections.Generic;

namespace ZalsaRen.WinNotaires.Business
{
    public static class PaysExtensions
    {
        /// <summary>True when the country belongs to the European Community or is one of the extra labels.</summary>
        public static bool IsInCEExtended(this IEnumerable<string> extension, string libelle)
        {
            return Pays.IsInCEExtended(extension, libelle);
        }
    }
}
