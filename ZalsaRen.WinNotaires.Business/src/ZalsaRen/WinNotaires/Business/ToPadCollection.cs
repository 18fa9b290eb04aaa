/*
 * Looks up ToPad rows by postal code, department, commune code or town label, building a
 * DatabaseCriteria for each search and opening a ToPadCollection with it. Most finders go through
 * GetToPadCollection, which removes Marseille rows whose commune code does not match the
 * arrondissement in their postal code. GetAllTopad and FromCodePostalCodeCommuneWithSages return
 * rows without that step. FromCPostToTopad and FromCodeDepartementVilleWithLibelleCh retry over
 * several town spellings, and FromCPostToTopad also over shorter postal-code prefixes, keeping the
 * first non-empty result. FromCPostToTopad keeps its results in a static cache that every caller
 * shares until ResetCache empties it.
 */
using System.Collections.Generic;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class ToPadCollection : DatabaseCollection<ToPad>
    {
        /// <summary>
        /// Keyed by the trimmed upper-case postal code followed by the trimmed upper-case town, so
        /// 17098 with Montendre gives 17098MONTENDRE; entries are never evicted one by one, only
        /// cleared all at once by ResetCache.
        /// </summary>
        static readonly Dictionary<string, ToPadCollection> Cache
            = new Dictionary<string, ToPadCollection>(); 
        /// <summary>
        /// Empties the lookup cache so later FromCPostToTopad calls query the database again; any
        /// exception raised while clearing is swallowed.
        /// </summary>
        public static void ResetCache()
        {
            try
            {
                if (Cache != null) Cache.Clear();
            }
            catch (System.Exception)
            { }
           
        }
        /// <summary>
        /// Méthode pour tout avoir
        /// </summary>
        public static ToPadCollection GetAllTopad()
        {
            // Memory mode and no Marseille pruning: the whole table comes back, ordered by
            // department then commune code.
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Memory, CriteriaFetchOptions.FirstResults);
            criteria.Sort = "CODE_DEP, CODE_COM";
            return GetToPadCollectionSansTraitement(criteria);
        }
        /// <summary>
        /// Ne sert que pour FNDGDD
        /// Issue de LnWinNotData
        /// /!\ Department Normalize	ne normalise pas 2A ou 2B
        /// </summary>       
        public static ToPadCollection FromCodeDepartementVilleWithLibelleCh(string departement, string ville)
        {
            string nom_ville = string.IsNullOrEmpty(ville) ? "" : ville.ToUpper().Trim();
            string dep = ToPad.DepartementNormalize(departement);
            // With neither a department nor a town there is nothing to filter on, so null is
            // returned rather than the whole table.
            if (string.IsNullOrEmpty(dep) && string.IsNullOrEmpty(nom_ville)) return null;

            ToPadCollection toret = null;
            List<string> listVillesReg = new List<string>();
            // A town expands into the variants returned by ToPad.ConvertFromCPost; without a town,
            // a single empty entry still runs one search on the department alone.
            if (!string.IsNullOrEmpty(nom_ville))
                listVillesReg = ToPad.ConvertFromCPost(nom_ville);
            else //pour les colère qui n'ont pas de ville
                listVillesReg.Add("");

            // Stops at the first variant that gives a non-empty result; if none does, the last
            // variant's result is returned, which may be null or empty. Nothing here is cached.
            foreach (var ville_ in listVillesReg)
            {
                toret = FromDepartementVilleWithLibelleCh(dep, ville_);
                if (toret == null || toret.Count <= 0)
                {
                    continue;
                }
                else
                {
                    break;
                }
            }
                
            return toret;

        }
        /// <summary>
        /// Recherche les toTpad à partir du département et du libellé ville
        /// </summary>
        private static ToPadCollection FromDepartementVilleWithLibelleCh(string departement, string ville)
        {
            // The town is matched as a prefix, duplicate rows are removed, rows are sorted by
            // department then label, and Marseille pruning applies.
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstDepartment);
            if (!string.IsNullOrEmpty(departement))
                criteria.AddFilter("CODE_DEP", departement, CompareMode.Exact, false);
            if (!string.IsNullOrEmpty(ville))
                criteria.AddFilter("LIB_COM", ville, CompareMode.LikeBegin);


            criteria.Sort = "CODE_DEP, LIB_COM";
            criteria.Distinct = true;
            return GetToPadCollection(criteria);
        }
        public static ToPadCollection FromCPostToTopad(string code_postal, string ville)
        {
            string cp = string.IsNullOrEmpty(code_postal) ? "" : code_postal.ToUpper().Trim();
            string nom_ville = string.IsNullOrEmpty(ville) ? "" : ville.ToUpper().Trim();

            // Returns null when both inputs are empty; otherwise a result cached earlier for the
            // same normalized pair is served before any query.
            if (string.IsNullOrEmpty(cp) && string.IsNullOrEmpty(nom_ville)) return null;

            var key = cp + nom_ville;
            // A cache hit returns the same collection instance stored earlier, so every caller
            // asking for that pair shares it.
            if (Cache.ContainsKey(key))
                return Cache[key];

            ToPadCollection toret = null;
            List<string> listVillesReg = new List<string>();
            if (!string.IsNullOrEmpty(nom_ville))
                listVillesReg = ToPad.ConvertFromCPost(nom_ville);
            else //pour les colère qui n'ont pas de ville
                listVillesReg.Add("");

            //EM>0611479 : Sur 17098, la ville est MONTENDRE, mais dans la table de transcodification on a PONTENDRE, donc ca ramène rien
            //  on boucle sur les différentes possibilité de cp pour arriver à un résultat (début par 17, puis 1709)

            List<string> listCp = new List<string> { cp };
            // For 17098 the candidates are 17098, 1709, 170 and 17, tried in that order; a
            // four-character code adds its three- and two-character prefixes, and an empty code
            // stays alone, which means no postal filter.
            if (cp != null)
            {
                if (cp.Length >= 5) listCp.Add(cp.Substring(0, 4));
                if (cp.Length >= 4) listCp.Add(cp.Substring(0, 3));
                if (cp.Length >= 3) listCp.Add(cp.Substring(0, 2));
            }

            foreach (var cp_ in listCp)
            {
                foreach (var ville_ in listVillesReg)
                {
                    // Only the full five-character code matches the town as a prefix, through
                    // FromCodePostalVille; shorter prefixes need the exact town label, through
                    // FromCodePostalVilleExact. Both treat any code that is not five characters
                    // long as a postal prefix.
                    if (cp_.Length == 5)
                        toret = FromCodePostalVille(cp_, ville_);
                    else
                        toret = FromCodePostalVilleExact(cp_, ville_);

                    if (toret == null || toret.Count <= 0)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }            
                }
                // The inner break only leaves the town loop, so this check also ends the prefix
                // loop once a result is found.
                if (toret != null && toret.Count > 0)
                {
                    break;
                }
            }

            // A null result, from a failed open, is not cached. An empty collection from the last
            // attempt is cached, so the same pair keeps returning empty without a query until
            // ResetCache.
            if (toret != null)
                Cache.Add(key, toret);

            return toret;


        }
        /// <summary>
        /// Recherche les toTpad à partir du code postal et du libellé ville
        /// </summary>
        /// <param name="code_postal">Si la longueur du code postal est strictement égal à 5, alors on recherche avec =. Sinon, on recherche avec un like </param>
        public static ToPadCollection FromCodePostalVille(string code_postal, string nom_ville)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            if (!string.IsNullOrEmpty(code_postal))
            {
                // Five characters means an exact postal code; any other non-empty length is a
                // prefix, so 17 matches every code that starts with 17.
                if (code_postal.Length == 5)
                    criteria.AddFilter("CODEPOSTAL", code_postal, CompareMode.Exact, false);
                else
                    criteria.AddFilter("CODEPOSTAL", code_postal, CompareMode.LikeBegin, false);
            }
            if (!string.IsNullOrEmpty(nom_ville))
            {
                criteria.AddFilter("LIB_COM", nom_ville, CompareMode.LikeBegin);
            }

            criteria.Distinct = true;
            return GetToPadCollection(criteria);
        }
        public static ToPadCollection FromCodeDepartement(string filtredepartement)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            // Without a department no filter is added, so every row comes back sorted by label.
            if (!string.IsNullOrEmpty(filtredepartement))
            {
                criteria.AddFilter("CODE_DEP", filtredepartement, CompareMode.Exact, false);
            }
            criteria.Sort = "LIB_COM";
            return GetToPadCollection(criteria);
        }
        public static ToPadCollection FromCodePostalVilleExact(string code_postal, string nom_ville)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            if (!string.IsNullOrEmpty(code_postal))
            {
                // Same postal-code rule as FromCodePostalVille, but here the town label must match
                // exactly instead of as a prefix.
                if (code_postal.Length == 5)
                    criteria.AddFilter("CODEPOSTAL", code_postal, CompareMode.Exact, false);
                else
                    criteria.AddFilter("CODEPOSTAL", code_postal, CompareMode.LikeBegin, false);
            }
            if (!string.IsNullOrEmpty(nom_ville))
            {
                criteria.AddFilter("LIB_COM", nom_ville, CompareMode.Exact);
            }
            criteria.Distinct = true;
            return GetToPadCollection(criteria);
        }
        public static ToPadCollection FromVilleExact(string nom_ville)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            // The town is trimmed and upper-cased before the exact match; an empty town adds no
            // filter, so every distinct row is returned.
            if (!string.IsNullOrEmpty(nom_ville))
                criteria.AddFilter("LIB_COM", nom_ville.Trim().ToUpper(), CompareMode.Exact, false);
            criteria.Distinct = true;
            return GetToPadCollection(criteria);
        }
        public static ToPadCollection FromCodePostalCodeCommune(string code_postal, string code_commune)
        {
            // Passes an empty Sages code, which the callee skips, so only the postal code and the
            // commune code filter the rows.
            return FromCodePostalCodeCommuneWithSages(code_postal, code_commune, string.Empty);
        }
        public static ToPadCollection FromCodePostalCodeCommuneWithSages(string code_postal, string code_commune, string codeSages)
        {
            // Unlike most finders, this one trims its inputs and returns rows without Marseille
            // pruning.
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Memory, CriteriaFetchOptions.FirstResults);
            if (!string.IsNullOrEmpty(code_postal))
            {
                if (code_postal.Length == 5)
                    criteria.AddFilter("CODEPOSTAL", code_postal.Trim(), CompareMode.Exact, false);
                else
                    criteria.AddFilter("CODEPOSTAL", code_postal.Trim(), CompareMode.LikeBegin, false);
            }
            if (!string.IsNullOrEmpty(code_commune))
                criteria.AddFilter("CODE_COM", code_commune.Trim(), CompareMode.Exact, false);
            if (!string.IsNullOrEmpty(codeSages))
                criteria.AddFilter("CODE_SAGES", codeSages.Trim(), CompareMode.Exact, false);
            return GetToPadCollectionSansTraitement(criteria);
        }
        public static ToPadCollection FromCodeDepartementCodeCommune(string code_departement, string code_commune)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            criteria.Sort = "CODE_DEP, CODE_COM";
            // Both filters are added even when their values are empty, and the rows are sorted by
            // department then commune code.
            criteria.AddFilter("CODE_DEP", code_departement, CompareMode.Exact, false);
            criteria.AddFilter("CODE_COM", code_commune, CompareMode.Exact, false);
            return GetToPadCollection(criteria);
        }
        [System.Obsolete("virer cette fonction qui ne sert qu'une fois, pour retrouver le code postal de naissance d'un client winnot. mettre à la place une property code_postal dans l'objet téléactes EtatCivil")]
        public static ToPadCollection FromCodeDepartementVille(string filtredepartement, string filtrecommune)
        {
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults);
            // Department and town must both match exactly; the rows are not sorted and do go
            // through Marseille pruning.
            if (!string.IsNullOrEmpty(filtredepartement))
                criteria.AddFilter("CODE_DEP", filtredepartement, CompareMode.Exact, false);
            if (!string.IsNullOrEmpty(filtrecommune))
            {
                criteria.AddFilter("LIB_COM", filtrecommune, CompareMode.Exact);
            }
            return GetToPadCollection(criteria);
        }

        #region Contournement méthode GetToPadCollection
        /// <summary>
        /// EM0190741
        /// On peut avoir des doublons dans CoToPad != EM160607 CollectionToPad
        /// Comme semble être utilisé car le code postal est facultatif, on garde la ville 
        /// </summary>
        private static void CorrigerToPad(ICollection<ToPad> coll)
        {
            // Zero or one row leaves nothing to prune.
            if (coll == null || coll.Count <= 1) return;
            
            ToPadCollection listToBeDelete = new ToPadCollection();            
            foreach (var item in coll)
            {
                // Rows without a postal code are never removed.
                if (item.CodePostal == null || string.IsNullOrEmpty(item.CodePostal.Trim())) continue;
                // Corrections pour Marseille
                string departement = item.CodePostal.Substring(0, 2);
                // Characters four and five of the postal code: 13005 gives department 13 and
                // arrondissement 05.
                string arrond = item.CodePostal.Substring(3, 2);
                
                // Only Marseille rows in department 13 can be removed. A row with postal code
                // 13005 whose commune code ends in 05 is kept; any other, including one with no
                // commune code, is dropped.
                if (departement == "13" && item.Libelle.StartsWith("MARSEILLE"))
                {
                    if (!string.IsNullOrEmpty(item.CodeCommune) && item.CodeCommune.EndsWith(arrond))
                        continue;
                    else
                        listToBeDelete.Add(item);
                }                           
            }
            // Rows are removed after the scan so that the collection is not changed while it is
            // being enumerated.
            foreach (var item in listToBeDelete)
            {
                coll.Remove(item);
            }            
        }

        /// <summary>
        /// Ouvre la collection selon les critères puis corrige les doublons
        /// </summary>
        private static ToPadCollection GetToPadCollection(DatabaseCriteria criteria)
        {
            ToPadCollection data = new ToPadCollection();
            // Null means the collection could not be opened, which FromCPostToTopad treats
            // differently from an empty result.
            if (!(data.Open(criteria))) return null;
            
            CorrigerToPad(data);
            return data;
        }

        /// <summary>
        /// Ouvre la collection selon les critères, sans correction
        /// </summary>
        private static ToPadCollection GetToPadCollectionSansTraitement(DatabaseCriteria criteria)
        {
            var data = new ToPadCollection();
            // Same null-on-failure contract as GetToPadCollection, but the Marseille duplicates
            // are kept.
            if (!(data.Open(criteria))) return null;

            return data;
        }

        #endregion
        /// <summary>
        /// True for zero or one row. Otherwise every CodeSages must equal the first one under
        /// ordinary case-sensitive string equality, with null counted as a value.
        /// </summary>
        public bool AreAllCodeSagesEqual()
        {
            if (Count > 1)
            {
                // Récupérer le premier CodeSage comme point de comparaison
                string codeSages = this[0].CodeSages;
                foreach (ToPad tp in this)
                {
                    if (tp.CodeSages != codeSages)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// EM létale si en debug le watch provoque un appel Db
        /// </summary>
        public static ToPadCollection GetTopadOrderedByVilleForTestingOnly()
        {
            // Every row, sorted by label, with Marseille pruning.
            var criteria = new DatabaseCriteria(CriteriaOptimizeMode.Speed, CriteriaFetchOptions.FirstResults)
                {
                    Sort = "LIB_COM"
                };
            return GetToPadCollection(criteria);
        }
    }
}
