namespace ZalsaRen.WinNotaires.Business
{
    using System;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
    using ZalsaRen.WinNotaires.Business.Suivi;
    using static ZalsaRen.WinNotaires.Common.Constantes;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using Ralbenex.Common.Data;
    using Ralbenex.WinNotaires.Data;

    /// <summary>
    /// Static query helpers over cancellations; every public finder returns null when Open fails.
    /// </summary>
    public class RadiationCollection : DatabaseCollection<Radiat>
    {
        #region Suivi

        /// <summary>
        /// Renvoi une liste de radiations dont l'état correspond à l'état spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatRadiation etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> suivis = new ViewableCollection<ISuivi>();

            // FromEtat can return null when Open fails, and an empty list is then returned here.
            RadiationCollection radlist = RadiationCollection.FromEtat(etat, filtres);

            for (int i = 0; radlist != null && i < radlist.Count; i++)
            {
                suivis.Add(radlist[i]);
            }

            return suivis;
        }

        /// <summary>
        /// Renvoi le nombre de radiations dont l'état correspond à l'état spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static decimal CountSuiviFromEtat(EtatRadiation etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }

        /// <summary>
        /// Retourne la collection des radiations
        /// </summary>
        /// <returns>RadiationCollection</returns>
        public static RadiationCollection FromEtat(EtatRadiation etatRadiat, FiltreSuivi filtres)
        {
            return RadiationCollection.FromEtat(etatRadiat, filtres, false);
        }

        /// <summary>
        /// Retourne la collection des radiations
        /// </summary>
        /// <returns>RadiationCollection</returns>
        public static RadiationCollection FromEtat(EtatRadiation etatRadiat, FiltreSuivi filtres, bool onlyCount)
        {
            // The list option and the count option go through the same filters, so the count
            // always matches the list.
            CriteriaFetchOptions opt = CriteriaFetchOptions.UseListWithAllMessage;
            if (onlyCount)
                opt = CriteriaFetchOptions.UseCountWithAllMessage;

            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, opt);
            critbase.AddFilter("RAD_ETAT", (decimal)etatRadiat);

            // When Masquer is set, only rows with RAD_HIDE false are kept.
            if (filtres.Masquer)
                critbase.AddFilter("RAD_HIDE", false, CompareMode.Equal);

            if (!string.IsNullOrEmpty(filtres.TaCodeSages))
                critbase.AddFilter("RAD_SAGES", filtres.TaCodeSages, CompareMode.Equal);

            // The table name is needed because joined tables can also carry a VERSION column.
            critbase.AddFilter("RADIAT.VERSION", filtres.GetAllowedVersions(), CompareMode.IsIn);

            critbase.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = RADIAT.DOS_NUM ";

            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Single quotes are doubled because the user code is pasted straight into the join
                // text.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                critbase.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // This is an inner join, so a cancellation without a matching DOCAACT row is never
            // listed or counted.
            critbase.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = RADIAT.DOC_NUM ";
            critbase.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = RADIAT.RAD_SAGES ";
            critbase.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = RADIAT.RAD_SAGES ";
            // The ACT_NUM > 0 condition keeps cancellations with no deed. Any act_dats filter then
            // drops them.
            critbase.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = RADIAT.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            if (filtres.Semestre)
                critbase.AddFilter("ACTES.act_dats", ParametresEtude.Current.SixMonthsAgo, CompareMode.GreaterOrEqualThan);

            // A date equal to default(DateTime) counts as no bound; the end dates below are
            // exclusive.
            if (filtres.DateDebut.HasValue && filtres.DateDebut != default(DateTime))
                critbase.AddFilter("RAD_CREAT", filtres.DateDebut, CompareMode.GreaterOrEqualThan);

            if (filtres.DateFin.HasValue && filtres.DateFin != default(DateTime))
                critbase.AddFilter("RAD_CREAT", filtres.DateFin, CompareMode.LowerThan);

            if (filtres.DateDebutSignature.HasValue && filtres.DateDebutSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterOrEqualThan);

            if (filtres.DateFinSignature.HasValue && filtres.DateFinSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LowerThan);

            // No sort is set for a count.
            if (!onlyCount)
            {
                critbase.Sort = "RAD_CREAT DESC";
            }

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// Retourne le nombre de radiations de l'état donné
        /// </summary>
        /// <returns>decimal</returns>
        public static decimal CountFromEtat(EtatRadiation etatRadiat, FiltreSuivi filtres)
        {
            // In count mode the query returns the matching rows and the total is their number.
            // A null collection gives a count of 0.
            RadiationCollection collection = RadiationCollection.FromEtat(etatRadiat, filtres, true);

            if (collection != null)
                return collection.Count;

            return 0;
        }

        #endregion

        /// <summary>
        /// Retourne la collection des radiations simplifiées ou non
        /// </summary>
        /// <param name="radSimpl"></param>
        /// <returns>RadiationCollection</returns>
        public static RadiationCollection GetRadiat(bool radSimpl)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            critbase.AddFilter("RAD_SIMPL", radSimpl);

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// Retourne la collection des radiations non simplifiées en version 2005 ou sans version
        /// </summary>
        /// <param name="dosnum"></param>
        /// <returns>RadiationCollection</returns>
        public static RadiationCollection FromDosNumNot2005(decimal dosnum)
        {
            // The one-argument form returns only cancellations that are not simplified.
            return RadiationCollection.FromDosNumNot2005(dosnum, false);
        }

        /// <summary>
        /// Retourne la collection des radiations en version 2005 ou sans version
        /// </summary>
        /// <param name="dosnum"></param>
        /// <param name="radSimple"></param>
        /// <returns>RadiationCollection</returns>
        public static RadiationCollection FromDosNumNot2005(decimal dosnum, bool radSimple)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            // A dosnum of zero or less drops the file filter.
            if (dosnum > 0)
                critbase.AddFilter("DOS_NUM", dosnum);

            critbase.AddFilter("RAD_SIMPL", radSimple);

            // IsInOrEmpty keeps cancellations whose version is in Teleactes._2005OrEmpty, and also
            // those with an empty version.
            critbase.AddFilter("VERSION", Teleactes._2005OrEmpty, CompareMode.IsInOrEmpty);

            // Colonne utilisée pour le tri
            critbase.Sort = "DOS_NUM";

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// Retourne la collection de radiations pour un MerNum donné
        /// </summary>
        /// <param name="merNum"></param>
        /// <returns></returns>
        public static RadiationCollection FromMerNum(decimal merNum)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            critbase.AddFilter("RAD_MERNUM", merNum);

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// Retourne la collection de radiations pour un DocNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static RadiationCollection FromDocNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("DOC_NUM", id);

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// Retourne la collection de radiations pour un VirNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static RadiationCollection FromVirNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("RAD_VIRNUM", id);

            return RadiationCollection.GetRadiat(critbase);
        }

        /// <summary>
        /// A failed Open gives null rather than an empty collection.
        /// </summary>
        private static RadiationCollection GetRadiat(DatabaseCriteria criteria)
        {
            RadiationCollection radiationCollection = new RadiationCollection();

            if (!radiationCollection.Open(criteria))
                return null;

            return radiationCollection;
        }
    }
}
