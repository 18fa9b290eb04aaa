/*
 * Represents one row of the CPOST postal-code/town table and provides static lookups over it. A
 * static cache of every row is loaded on first need and then shared by the prefix search, exact
 * search and attached-commune lookups. Only a prefix search with caching off while that cache is
 * still empty queries the database directly. Town names in an alternate spelled form are expanded
 * into spelling variants, and each variant is tried as an exact database query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using Ralbenex.Common.Dates;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class CPost : DatabaseItem
    {
        private String _cde_post;
        private String _ville_post;
        private DateTime _dateDebut;
        private DateTime _dateFin;
        private Boolean _majAuto;
        private String _codeInsee;
        private String _codeInseeRattachement;
        private String _indiqueAncienneCommune;

        /// <summary>
        /// Holds the full table once loaded by CPostCollection.GetCPost() and is shared by every
        /// static lookup below; nothing shown here clears or reloads it, so rows stay as they were
        /// at first load.
        /// </summary>
        private static CPostCollection staticCache = null;

        public static IList<CPost> GetCodesPostaux(String codepostal, String ville)
        {
            return GetCodesPostaux(codepostal, ville, true);
        }

        public static IList<CPost> FromVille(String ville)
        {
            return GetCodesPostaux("", ville, false);
        }

        public static IList<CPost> FromCodePostal(String code_postal)
        {
            return GetCodesPostaux(code_postal, "", false);
        }

        /// <summary>
        /// Empty or null filters match everything, and non-empty ones are prefix matches combined
        /// with AND, e.g. ("750", "") returns every row whose code starts with 750.
        /// </summary>
        public static IList<CPost> GetCodesPostaux(String codepostal, String ville, Boolean cacheItems)
        {
            IList<CPost> result = new List<CPost>();
            // Equivalent to cacheItems || staticCache != null: once any caller has loaded the
            // cache, uncached requests are also served from memory rather than the database.
            if (cacheItems || (cacheItems == false && staticCache != null))
            {
                if (staticCache == null)
                    staticCache = CPostCollection.GetCPost();

                foreach(CPost post in staticCache)
                {
                    Boolean match = true;

                    // StartsWith here uses the default culture-sensitive, case-sensitive
                    // comparison, unlike the case-insensitive equality in GetCodePostalExact.
                    if (!String.IsNullOrEmpty(codepostal))
                        match &= post.CodePostal.StartsWith(codepostal);

                    if (!String.IsNullOrEmpty(ville))
                        match &= post.Ville.StartsWith(ville);

                    if (match)
                        result.Add(post);
                }
            }
            else
                result = CPostCollection.FromCodePostalVille(codepostal, ville);

            return result;
        }

        /// <summary>
        /// Both arguments are required, and a blank one yields null without touching the cache.
        /// Matching is full-string and case-insensitive, and the first match in cache order wins.
        /// </summary>
        public static CPost GetCodePostalExact(String codepostal, String ville)
        {
            if (String.IsNullOrEmpty(ville) || String.IsNullOrEmpty(codepostal))
                return null;

            if(staticCache == null)
                staticCache = CPostCollection.GetCPost();

            // Guards against GetCPost() having returned null, in which case no match is possible.
            if (staticCache != null)
            {
                foreach (CPost post in staticCache)
                {
                    if (String.Equals(post.CodePostal, codepostal, StringComparison.InvariantCultureIgnoreCase) &&
                        String.Equals(post.Ville, ville, StringComparison.InvariantCultureIgnoreCase))
                        return post;
                }
            }

            return null;
        }

        /// <summary>
        /// Each spelling variant is queried with exact comparison in the order ConvertFromTopad
        /// produces them, and the first non-empty result is returned. If none match, the result of
        /// the last query is returned as is, so it may be empty or null.
        /// </summary>
        public static CPostCollection FromTopadToCPost(String code_postal, String ville)
        {
            CPostCollection postCollection = new CPostCollection();

            if (String.IsNullOrEmpty(ville) == false)
            {
                List<string> villes_tontons = ConvertFromTopad(ville);

                foreach (string ville_traitement in villes_tontons)
                {
                    postCollection = CPostCollection.FromCodePostalVilleDistinct(code_postal, ville_traitement, CompareMode.EQUALS);

                    if (postCollection != null && postCollection.Count > 0)
                        return postCollection;
                }

                return postCollection;
            }
            else
                return CPostCollection.FromCodePostalVilleDistinct(code_postal, ville,CompareMode.EQUALS);
        }

        /// <summary>
        /// Returns the hyphen-normalised name first, then variants. For example, "ST-JEAN (LE )"
        /// gives "ST JEAN (LE )", then via recursion "LE ST JEAN" and "LE SAINT JEAN", then "SAINT
        /// JEAN (LE )".
        /// </summary>
        public static List<string> ConvertFromTopad(string ville)
        {
            List<string> listeVille = new List<string>();

            ville = ville.Replace("-", " ");
            listeVille.Add(ville);

            string[] keywords = new[] { "LA", "LE", "L", "L'" };

            // A trailing article in the form " (LE )" is moved to the front and the result is
            // expanded recursively, so the abbreviation rules below also apply to the reordered
            // name.
            foreach (string keyword in keywords)
            {
                string keywordTopad = " (" + keyword + " )";

                if (ville.EndsWith(keywordTopad))
                {
                    string villeTraitement = ville.Replace(keywordTopad,"");
                    villeTraitement = keyword + " " + villeTraitement;
                    listeVille.AddRange(ConvertFromTopad(villeTraitement));
                }
            }

            // Each abbreviation rule is applied separately to the hyphen-normalised name, not
            // cumulatively, so a name containing both "ST " and " S " yields two variants, each
            // with only one expansion.
            if (ville.Contains("ST "))
                listeVille.Add(ville.Replace("ST ", "SAINT "));

            if (ville.Contains("STE "))
                listeVille.Add(ville.Replace("STE ", "SAINTE "));

            if (ville.Contains(" S "))
                listeVille.Add(ville.Replace(" S ", " SUR "));

            if (ville.Contains(" HAIE "))
                listeVille.Add(ville.Replace(" HAIE ", " HAYE "));

            return listeVille;
        }

        #region Gestion des communes déléguées

        /// <summary>
        /// Applies only to a record flagged "A" with a non-blank attachment INSEE code, and finds
        /// the non-"A" row whose CodeInsee equals that code.
        /// </summary>
        public static CPost GetCommuneRattachement(CPost cpost)
        {
            if (cpost != null && cpost.IndiqueAncienneCommune == "A" && String.IsNullOrEmpty(cpost.CodeInseeRattachement.Trim()) == false)
            {
                if (staticCache == null)
                    staticCache = CPostCollection.GetCPost();

                if (staticCache != null)
                {
                    CPost postRattachement = null;

                    // The scan assumes rows sharing an INSEE code are contiguous in cache order. A
                    // candidate with the same postal code as the input is returned at once.
                    // Otherwise the last candidate seen is returned when the next non-"A" row with
                    // a different INSEE code appears, and null is returned if no such row follows.
                    foreach (CPost post in staticCache)
                    {
                        if (String.Equals(post.CodeInsee, cpost.CodeInseeRattachement, StringComparison.InvariantCulture) && post.IndiqueAncienneCommune != "A")
                        {
                            postRattachement = post;

                            if (post.CodePostal == cpost.CodePostal)
                                return postRattachement;
                        }
                        else
                            if (postRattachement != null && !(String.Equals(post.CodeInsee, cpost.CodeInseeRattachement, StringComparison.InvariantCulture)) && post.IndiqueAncienneCommune != "A")
                            {
                                return postRattachement;
                            }
                    }
                }
            }

            return null;
        }

        #endregion

        #region DatabaseItem Members

        /// <summary>
        /// The composite key (code, town) is declared for every criteria mode except pure record
        /// counting. The code and town columns are limited to 6 and 50 characters.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            if (fex.Criteria.OptimizeMode != CriteriaOptimizeMode.OPTIMIZE_COUNT_RECORDS)
                DB_PrimaryKey(fex, "CDE_POST,VILLE_POST");

            DB_String(fex, "CDE_POST", ref _cde_post, 6, true);
            DB_String(fex, "VILLE_POST", ref _ville_post, 50, true);
            DB_DateTime(fex, "Dtdeb", ref _dateDebut);
            DB_DateTime(fex, "Dtfin", ref _dateFin);
            DB_Boolean(fex, "Majauto", ref _majAuto);
            DB_String(fex, "Cinsee", ref _codeInsee);
            DB_String(fex, "Cinseer", ref _codeInseeRattachement);
            DB_String(fex, "Old", ref _indiqueAncienneCommune);
         }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "CPOST";
        }

        #endregion

        /// <summary>
        /// Every instance is bound to the shared WinnotDB connection, including those created for
        /// GetCpost.
        /// </summary>
        public CPost() : base(WinnotDB.Connection)
        {
        }

        /// <summary>
        /// Returns null when Open finds no row for the given number rather than a half-filled
        /// instance.
        /// </summary>
        public static CPost GetCpost(decimal num)
        {
            CPost gp=new CPost();
            if(gp.Open(num))
               return gp;

            return null;
        }

        /// <summary>
        /// Code postal associé
        /// </summary>
        public String CodePostal
        {
            get { return _cde_post; }
            set { _cde_post = value; }
        }

        /// <summary>
        /// Ville associée
        /// </summary>
        public String Ville
        {
            get { return _ville_post; }
            set { _ville_post = value; }
        }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        public DateTime DateDebut
        {
            get { return _dateDebut; }
            set
            {
                if (_dateDebut != value)
                {
                    _dateDebut = value;
                }
            }
        }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        public DateTime DateFin
        {
            get { return _dateFin; }
            set
            {
                if (_dateFin != value)
                {
                    _dateFin = value;
                }
            }
        }

        /// <summary>
        /// Mise à jour automatique
        /// </summary>
        public Boolean MajAutomatique
        {
            get { return _majAuto; }
            set
            {
                if (_majAuto != value)
                {
                    _majAuto = value;
                }
            }
        }

        /// <summary>
        /// Code INSEE
        /// </summary>
        public String CodeInsee
        {
            get { return _codeInsee; }
            set
            {
                if (_codeInsee != value)
                {
                    _codeInsee = value;
                }
            }
        }

        /// <summary>
        /// Code INSEE de rattachement
        /// </summary>
        public String CodeInseeRattachement
        {
            get { return _codeInseeRattachement; }
            set
            {
                if (_codeInseeRattachement != value)
                {
                    _codeInseeRattachement = value;
                }
            }
        }

        /// <summary>
        /// Indique une ancienne commune
        /// A : Ancienne commune - N : Commune actuelle
        /// </summary>
        public String IndiqueAncienneCommune
        {
            // Lookups compare this against the literal "A"; any other value, including null,
            // counts as a current commune.
            get { return _indiqueAncienneCommune; }
            set
            {
                if (_indiqueAncienneCommune != value)
                {
                    _indiqueAncienneCommune = value;
                }
            }
        }
    }
}
