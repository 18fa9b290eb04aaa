/*
 * Builds CPost collections filtered on postal code, town name, the CINSEE and CINSEER columns and
 * the OLD column. Each public factory fills a DatabaseCriteria and passes it to the private
 * GetCPost, which opens a new collection and returns it, or returns null when Open fails. A postal
 * code of exactly five characters is matched with Equal; any other non-empty length is matched
 * with StartWith, so "75001" finds that one code and "75" finds every code beginning with it. Null
 * or empty arguments add no filter, and most searches sort by VILLE_POST.
 */
using Ralbenex.Common.Data;
using System;

namespace ZalsaRen.WinNotaires.Business
{
    public class CPostCollection : DatabaseCollection<CPost>
    {
        public static CPostCollection GetCPost()
        {
            // No filter or sort is added, so the query is unrestricted and comes back in the
            // database's own order.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);
            return GetCPost(criteria);
        }

        public static CPostCollection GetCPostOrderedByVille()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);
            criteria.Sort = "VILLE_POST";
            return GetCPost(criteria);
        }

        public static CPostCollection FromCodePostalVilleCommuneActuelleUniquement(string codepostal, string ville, string code)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);
            // Without a code, the search uses postal code and town. With a code, a CINSEE equality
            // filter is used and codepostal is ignored.
            if (string.IsNullOrEmpty(code))
            {
                if (!string.IsNullOrEmpty(codepostal))
                {
                    // Five characters means a complete code, so an exact match is used; a shorter
                    // or longer value is used as a prefix.
                    if (codepostal.Length == 5)
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.Equal, false);
                    else
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.StartWith, false);
                }

                if (!String.IsNullOrEmpty(ville))
                    criteria.AddFilter("VILLE_POST", ville, CompareMode.StartWith);

                // This rejects rows whose OLD column is "A".
                // FromCodePostalVilleCommunePerimeeUniquement keeps only those rows instead.
                criteria.AddFilter("OLD", "A", CompareMode.NotEqual);
                criteria.Sort = "VILLE_POST";
            }
            else
            {
                
                criteria.AddFilter("CINSEE", code, CompareMode.Equal);

                if (!String.IsNullOrEmpty(ville))
                    criteria.AddFilter("VILLE_POST", ville, CompareMode.StartWith);

                criteria.AddFilter("OLD", "A", CompareMode.NotEqual);
                criteria.Sort = "VILLE_POST";
            }
            return GetCPost(criteria);
        }

        public static CPostCollection FromCpostObjectCommunesAvecAidePrefixe(CPost cpost)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);
            // A null cpost adds no filter and no sort, so the query is unrestricted.
            if (cpost != null)
            {

                // With CodeInseeRattachement set, this returns every row whose CINSEE or CINSEER
                // equals that value. Otherwise the row's own CodeInsee is matched against the same
                // two columns.
                if (!string.IsNullOrEmpty(cpost.CodeInseeRattachement))
                {
                    criteria.AddOrFilter("CINSEE", cpost.CodeInseeRattachement, CompareMode.Equal);
                    criteria.AddOrFilter("CINSEER", cpost.CodeInseeRattachement, CompareMode.Equal);
                }
                else
                {
                    criteria.AddFilter("CINSEE", cpost.CodeInsee, CompareMode.Equal);
                    criteria.AddOrFilter("CINSEER", cpost.CodeInsee, CompareMode.Equal);
                }
                criteria.Sort = "CINSEE";
            }
            return GetCPost(criteria);
        }

        public static CPostCollection FromCodePostalVilleCommunePerimeeUniquement(string codepostal, string ville, string code)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);

            // Here a code shorter than five characters counts as absent, so "123" falls back to
            // postal code and town. Unlike the current-only search, the CINSEE branch still
            // applies the postal-code filter.
            if (string.IsNullOrEmpty(code) || code.Length < 5)
            {
                if (!string.IsNullOrEmpty(codepostal))
                {
                    if (codepostal.Length == 5)
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.Equal, false);
                    else
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.StartWith, false);
                }

                if (!String.IsNullOrEmpty(ville))
                    criteria.AddFilter("VILLE_POST", ville, CompareMode.StartWith);

                // Both branches keep only rows whose OLD column equals "A".
                criteria.AddFilter("OLD", "A", CompareMode.Equal);
                criteria.Sort = "VILLE_POST";
            }
            else
            {
                criteria.AddFilter("CINSEE", code, CompareMode.Equal);

                if (!string.IsNullOrEmpty(codepostal))
                {
                    if (codepostal.Length == 5)
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.Equal, false);
                    else
                        criteria.AddFilter("CDE_POST", codepostal, CompareMode.StartWith, false);
                }

                if (!String.IsNullOrEmpty(ville))
                    criteria.AddFilter("VILLE_POST", ville, CompareMode.StartWith);
                criteria.AddFilter("OLD", "A", CompareMode.Equal);
                criteria.Sort = "VILLE_POST";
            }

            return GetCPost(criteria);
        }

        public static CPostCollection FromCodePostalVille(string codepostal, string ville)
        {
            // The two-argument form always passes true, which selects the SpeedUp / FetchAllFields
            // criteria.
            return FromCodePostalVille(codepostal, ville, true);
        }

        public static CPostCollection FromCodePostalVille(string codepostal, string ville, bool setreadonly)
        {
            DatabaseCriteria criteria;
            // When setreadonly is false, the parameterless DatabaseCriteria constructor is used,
            // with whatever defaults the data library gives it.
            if (setreadonly)
                criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);
            else
                criteria = new DatabaseCriteria();

            if (!string.IsNullOrEmpty(codepostal))
            {
                if (codepostal.Length == 5)
                    criteria.AddFilter("CDE_POST", codepostal, CompareMode.Equal, false);
                else
                    criteria.AddFilter("CDE_POST", codepostal, CompareMode.StartWith, false);
            }

            if (!String.IsNullOrEmpty(ville))
                criteria.AddFilter("VILLE_POST", ville, CompareMode.StartWith);

            // No OLD filter is added, so rows with any OLD value are returned.
            criteria.Sort = "VILLE_POST";

            return GetCPost(criteria);
        }


        /// <summary>
        /// The caller picks how the town is compared, for example Equal or StartWith. Distinct is
        /// set and no sort is applied.
        /// </summary>
        public static CPostCollection FromCodePostalVilleDistinct(string code_postal, string ville, CompareMode villeCompareMode)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.SpeedUp, CriteriaFetchOptions.FetchAllFields);

            if (!string.IsNullOrEmpty(code_postal))
            {
                if (code_postal.Length == 5)
                    criteria.AddFilter("CDE_POST", code_postal, CompareMode.Equal, false);
                else
                    criteria.AddFilter("CDE_POST", code_postal, CompareMode.StartWith, false);
            }

            if (!string.IsNullOrEmpty(ville))
            {
                criteria.AddFilter("VILLE_POST", ville, villeCompareMode);
            }
                

            criteria.Distinct = true;

            return GetCPost(criteria);
        }


        private static CPostCollection GetCPost(DatabaseCriteria criteria)
        {
            CPostCollection data = new CPostCollection();
            // Callers must check for null, because a failed Open is reported as null rather than
            // as an empty collection.
            if (data.Open(criteria))
                return data;
            else
                return null;
        }

    }
}
