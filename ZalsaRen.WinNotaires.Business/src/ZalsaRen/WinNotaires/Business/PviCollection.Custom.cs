namespace ZalsaRen.WinNotaires.Business
{
    using System;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects;
    using ZalsaRen.WinNotaires.Business.Suivi;
    using static ZalsaRen.WinNotaires.Common.Constantes;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using Ralbenex.Common.Data;
    using Ralbenex.WinNotaires.Data;

    /// <summary>
    /// Static query helpers over filings of this kind; every public finder returns null, not an
    /// empty collection, when Open fails.
    /// </summary>
    public class PviCollection : DatabaseCollection<Pvi>
    {
        #region Suivi

        /// <summary>
        /// Renvoi une liste de pvi qui ont l'état spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static ViewableCollection<DatabaseItemObjects.Interface.ISuivi> SuiviFromEtat(EtatPvi etat, FiltreSuivi filtres)
        {
            ViewableCollection<DatabaseItemObjects.Interface.ISuivi> suivis = new ViewableCollection<DatabaseItemObjects.Interface.ISuivi>();

            // FromEtat can return null when Open fails, and an empty list is then returned here.
            PviCollection pvilist = PviCollection.FromEtat(etat, filtres);
            if (pvilist == null)
                return suivis;

            for (int i = 0; i < pvilist.Count; i++)
            {
                suivis.Add(pvilist[i]);
            }

            return suivis;
        }

        /// <summary>
        /// Renvoi le nombre de PVI dont l'état correspond à l'état spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static decimal CountSuiviFromEtat(EtatPvi etat, FiltreSuivi filtres)
        {
            // Kept as a separate entry point so callers for every filing kind use the same
            // CountSuiviFromEtat name.
            return CountFromEtat(etat, filtres);
        }

        /// <summary>
        /// Retourne la collection des PVI 
        /// </summary>
        /// <returns>PviCollection</returns>
        public static PviCollection FromEtat(EtatPvi etatPvi, FiltreSuivi filtres)
        {
            return PviCollection.FromEtat(etatPvi, filtres, false);
        }

        /// <summary>
        /// Retourne la collection des PVI 
        /// </summary>
        /// <returns>PviCollection</returns>
        public static PviCollection FromEtat(EtatPvi etatPvi, FiltreSuivi filtres, bool onlyCount)
        {
            // The list option and the count option go through the same filters, so the count
            // always matches the list built from the same FiltreSuivi.
            CriteriaFetchOptions opt = CriteriaFetchOptions.UseListWithAllMessage;
            if (onlyCount)
                opt = CriteriaFetchOptions.UseCountWithAllMessage;

            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, opt);
            // The enum is cast to decimal because the state column is compared as a number.
            critbase.AddFilter("PVI_ETAT", (decimal)etatPvi);


            // When Masquer is set, only rows with PVI_HIDE false are kept; when it is off, hidden
            // rows are not filtered out.
            if (filtres.Masquer)
                critbase.AddFilter("PVI_HIDE", false, CompareMode.Equal);

            if (!string.IsNullOrEmpty(filtres.TaCodeSages))
                critbase.AddFilter("PVI_SAGES", filtres.TaCodeSages, CompareMode.Equal);

            // The table name is needed here because DOSSIERS and the other joined tables can also
            // carry a VERSION column.
            critbase.AddFilter("PVI.VERSION", filtres.GetAllowedVersions(), CompareMode.IsIn);

            // The text is appended to an inner join clause, so it starts with the table name and
            // no JOIN keyword.
            critbase.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = PVI.DOS_NUM ";

            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Single quotes are doubled because the user code is pasted straight into the join
                // text rather than passed as a parameter.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                // The user filter is part of the DOSSIERS join condition, so a file matches when
                // the user is its notary, its clerk or its secretary.
                critbase.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // This is an inner join, so a filing without a matching DOCAACT row never shows up in
            // either the list or the count.
            critbase.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = PVI.DOC_NUM ";
            critbase.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = PVI.PVI_SAGES ";
            critbase.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = PVI.PVI_SAGES ";
            // The ACT_NUM > 0 condition keeps filings with no deed in the results, with ACTES
            // columns left null. Any filter on ACTES.act_dats then drops those filings.
            critbase.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = PVI.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            // Semestre and the signature dates both filter act_dats, so both lower bounds apply
            // together and the later one decides.
            if (filtres.Semestre)
                critbase.AddFilter("ACTES.act_dats", ParametresEtude.Current.SixMonthsAgo, CompareMode.GreaterOrEqualThan);

            // A date equal to default(DateTime) counts as no bound, the same as null.
            if (filtres.DateDebut.HasValue && filtres.DateDebut != default(DateTime))
                critbase.AddFilter("PVI_CREAT", filtres.DateDebut, CompareMode.GreaterOrEqualThan);

            // The end date is exclusive. For example, DateFin of the 1st of a month keeps filings
            // created up to the last day of the month before.
            if (filtres.DateFin.HasValue && filtres.DateFin != default(DateTime))
                critbase.AddFilter("PVI_CREAT", filtres.DateFin, CompareMode.LowerThan);

            if (filtres.DateDebutSignature.HasValue && filtres.DateDebutSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterOrEqualThan);

            if (filtres.DateFinSignature.HasValue && filtres.DateFinSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LowerThan);

            // No sort is set for a count.
            if (!onlyCount)
            {
                critbase.Sort = "PVI_CREAT DESC";
            }

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne le nombre de PVI de l'état donné
        /// </summary>
        /// <returns>decimal</returns>
        public static decimal CountFromEtat(EtatPvi etatPvi, FiltreSuivi filtres)
        {
            // In count mode the query returns the matching rows and the total is their number.
            // A null collection gives 0.
            PviCollection collection = PviCollection.FromEtat(etatPvi, filtres, true);

            if (collection != null)
                return collection.Count;

            return 0;
        }




        #endregion




        /// <summary>
        /// Retourne la collection des PVI
        /// </summary>
        /// <returns>PviCollection</returns>
        public static PviCollection GetPvi()
        {
            // No filter at all, so this loads every filing with all its data.
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection des PVI pour un dossier notaire à "null"
        /// </summary>
        /// <returns>PviCollection</returns>
        public static PviCollection FromDosNumEn2007(decimal dosnum)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            // A dosnum of zero or less drops the file filter, so every 2007 filing is returned.
            if (dosnum > 0)
                critbase.AddFilter("DOS_NUM", dosnum);

            critbase.AddFilter("VERSION", "2007");

            // Colonne utilisée pour le tri
            critbase.Sort = "DOS_NUM";

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection de PVI pour un DocNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PviCollection FromDocNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("DOC_NUM", id);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection de PVI pour un PviVirNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PviCollection FromVirNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("PVI_VIRNUM", id);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection de PVI pour un Pvi ActNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PviCollection FromActNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("ACT_NUM", id);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection de PVI pour un Pvi ActNum donné (avec filtre sur le depnum)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PviCollection FromActNum(decimal id, decimal[] depNum)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("ACT_NUM", id);
            // Each deposit number adds a separate equality filter on the same column. More than
            // one value can only match if the criteria joins them with OR. An empty array leaves
            // only the deed filter.
            foreach(decimal d in depNum)
                critbase.AddFilter("DEP_NUM", d);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// Retourne la collection de PVI pour un Pvi DepNum donné
        /// </summary>
        /// <param name="depnum"></param>
        /// <returns></returns>
        public static PviCollection FromDepNum(decimal depnum)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            critbase.AddFilter("DEP_NUM", depnum);

            return PviCollection.GetPvi(critbase);
        }

        public static PviCollection FromDepDocNum(decimal docNum)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            // Deposit numbers of zero or less are replaced with -2 so that the filter still runs
            // and is not dropped.
            decimal depNum = Depot.GetDepNum(docNum);

            decimal depFilter = new decimal(-2);

            if (depNum > 0)
                depFilter = depNum;

            critbase.AddFilter("DEP_NUM", depFilter);

            return PviCollection.GetPvi(critbase);
        }

        /// <summary>
        /// A failed Open gives null, so every public finder can return null.
        /// </summary>
        private static PviCollection GetPvi(DatabaseCriteria criteria)
        {
            PviCollection pviCollection = new PviCollection();

            if (!pviCollection.Open(criteria))
                return null;

            return pviCollection;
        }
    }
}
