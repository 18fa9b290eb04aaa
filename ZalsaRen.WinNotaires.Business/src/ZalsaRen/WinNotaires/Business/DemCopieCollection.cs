using System;
using System.Collections.Generic;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using static ZalsaRen.WinNotaires.Common.Constantes;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.Suivi;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Collection of copy requests read from DDECOPIE. Every static finder builds a
	/// DatabaseCriteria and goes through GetDemCopie, so a failed Open reaches callers as null
	/// rather than as an empty collection.
	/// </summary>
	public class DemCopieCollection : DatabaseCollection<DemCopie>
	{
        #region Methodes statiques

        /// <summary>
        /// récupération d'un demcopie
        /// </summary>
        public static DemCopieCollection GetDemCopie()
        {
            // A null search string adds no filter, so this loads every copy request.
            return FindDemCopie(null);
        }

        /// <summary>
        /// récupéation d'un demcopie
        /// </summary>
        /// <param name="searchString">chaîne de recherche sur code ou intitulé</param>
        public static DemCopieCollection FindDemCopie(string searchString)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            // The title filter uses ContainsOrEmpty and is OR-ed with a version match, so a
            // request matches when either its title or its version contains the text.
            if (!string.IsNullOrEmpty(searchString))
                criteria.AddFilter(DemCopie.ColMapping.DDE_TITRE, searchString, CompareMode.ContainsOrEmpty)
                        .AddOrFilter(DemCopie.ColMapping.VERSION, searchString, CompareMode.Contains);

            return GetDemCopie(criteria);
        }

        /// <summary>
        /// récupération des demandes de copie à partir d'un numéro de dossier
        /// </summary>
        /// <param name="dosNum">identifiant du dossier</param>
        public static DemCopieCollection FromDosNumNot2005(decimal dosNum)
        {
            return FromDosNumNot2005(dosNum, false, null);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro de dossier
        /// pour initialiser les requis
        /// </summary>
        /// <param name="dosNum">identifiant du dossier</param>
        /// <param name="requisInitiales">Vrai si réquisition initiale, la différence entre initiale et complèmentaire est le champs DERNUM</param>
        public static DemCopieCollection FromDosNumNot2005(decimal dosNum, bool requisInitiales, List<decimal> exclusionList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            // A zero or negative case number adds no case filter, so requests from all cases are
            // returned.
            if (dosNum > 0)
                criteria.AddFilter(DemCopie.ColMapping.DOS_NUM, dosNum);
            // Initial requests are the ones whose DDE_MERNUM is 0.
            if (requisInitiales)
                criteria.AddFilter(DemCopie.ColMapping.DDE_MERNUM, 0);

            // An empty exclusion list is skipped, so no NOT IN with an empty set is ever sent.
            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter(DemCopie.ColMapping.DOC_NUM, exclusionList, CompareMode.NotIn);

            // Requests whose version is in Teleactes._2005OrEmpty are left out.
            criteria.AddFilter(DemCopie.ColMapping.VERSION, Teleactes._2005OrEmpty, CompareMode.NotIn);

            criteria.Sort = "DOS_NUM";

            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro de dossier
        /// </summary>
        /// <param name="dosNum">identifiant du dossier</param>		
        public static DemCopieCollection FromDosNum(decimal dosNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            criteria.AddFilter(DemCopie.ColMapping.DOS_NUM, dosNum);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro de dossier
        /// </summary>
        /// <param name="dosNum">identifiant du dossier</param>		
        public static DemCopieCollection FromDosNumWithDepNum(decimal dosNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            criteria.AddFilter(DemCopie.ColMapping.DOS_NUM, dosNum);
            // Keeps only requests tied to a filing, meaning DEP_NUM of 1 or more.
            criteria.AddFilter(DemCopie.ColMapping.DEP_NUM, 1, CompareMode.GreaterThanOrEqual);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro de formalité
        /// </summary>
        /// <param name="depNum"></param>
        public static DemCopieCollection FromDepNum(decimal depNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            criteria.AddFilter(DemCopie.ColMapping.DEP_NUM, depNum);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie par état à partir d'un numéro de dossier
        /// </summary>
        /// <param name="etatDemCopie">état des demandes de copie à récupérer</param>
        /// <param name="doNotShowHiddenRequis">Ne pas afficher les requis non complétés</param>
        public static DemCopieCollection FromEtatNot2005(EtatDemCopie etatDemCopie, bool doNotShowHiddenRequis)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            criteria.AddFilter(DemCopie.ColMapping.DDE_ETAT, (decimal)etatDemCopie);
            // Zero or negative DEP_NUM and INS_NUM mean the request belongs to neither a filing
            // nor a registration, so only stand-alone requests are listed.
            criteria.AddFilter(DemCopie.ColMapping.DEP_NUM, 0, CompareMode.LessThanOrEqual); //pas de dde pour formalité
            criteria.AddFilter(DemCopie.ColMapping.INS_NUM, 0, CompareMode.LessThanOrEqual); //pas de dde pour inscription
            criteria.AddFilter(DemCopie.ColMapping.VERSION, Teleactes._2005OrEmpty, CompareMode.NotIn);
            if (doNotShowHiddenRequis)
            {
                // Hidden requests are dropped only when the caller asks for it; otherwise both
                // hidden and visible ones are returned.
                criteria.AddFilter(DemCopie.ColMapping.DDE_HIDE, false, CompareMode.Equal);
            }

            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro d'inscription
        /// </summary>
        /// <param name="insNum">identifiant de l'inscription</param>		
        public static DemCopieCollection FromInsNum(decimal insNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);

            criteria.AddFilter(DemCopie.ColMapping.INS_NUM, insNum);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un identifiant d'acte
        /// </summary>
        /// <param name="actNum">identifiant de l'acte</param>		
        public static DemCopieCollection FromActNumNot2005(decimal actNum)
        {
            return FromActNumNot2005(actNum, false, null);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un identifiant d'acte
        /// pour initialiser les requis
        /// </summary>
        /// <param name="actNum">identifiant de l'acte</param>
        /// <param name="DemCopieInitiales">Vrai si initiale, la différence entre initiale et complèmentaire est le champs DERNUM</param>
        /// <param name="exclusionList">documents à exclure</param>
        public static DemCopieCollection FromActNumNot2005(decimal actNum, bool DemCopieInitiales, List<decimal> exclusionList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, CriteriaFetchOptions.DisableCache);
           
            // A zero or negative act number returns null instead of querying, so callers must
            // handle null as well as an empty collection.
            if (actNum > 0)
            {
                if (DemCopieInitiales)
                    criteria.AddFilter(DemCopie.ColMapping.DDE_MERNUM, 0);
                if (exclusionList != null && exclusionList.Count > 0)
                    criteria.AddFilter(DemCopie.ColMapping.DOC_NUM, exclusionList, CompareMode.NotIn);
                criteria.AddFilter(DemCopie.ColMapping.ACT_NUM, actNum);
                criteria.AddFilter(DemCopie.ColMapping.VERSION, Teleactes._2005OrEmpty, CompareMode.NotIn);

                return GetDemCopie(criteria);

            }else
                return null;
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un identifiant de document generique
        /// </summary>
        /// <param name="id">identifiant de du document generique</param>		
        public static DemCopieCollection FromDocNum(decimal id)
        {
            // Unlike the case, filing and state finders, this one does not pass DisableCache.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize);

            criteria.AddFilter(DemCopie.ColMapping.DOC_NUM, id);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un identifiant enfant
        /// </summary>
        /// <param name="id">identifiant de l'enfant</param>		
        public static DemCopieCollection FromEnfNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize);

            criteria.AddFilter(DemCopie.ColMapping.DDE_ENFNUM, id);
            return GetDemCopie(criteria);
        }

        public static DemCopieCollection FromVirNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize);

            criteria.AddFilter(DemCopie.ColMapping.VIR_NUM, id);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro d'action
        /// </summary>
        /// <param name="docNum">identifiant du document de la formalité liée</param>
        /// <param name="numAction">identifiant du document lié</param>		
        public static DemCopieCollection FromDepDocNumActionNum(decimal docNum, decimal numAction)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();

            Depot depot = Depot.GetDepotFromDocNum(docNum);
            // When no filing matches the document, depNum stays 0, and the query then matches
            // requests whose DEP_NUM is 0 instead of returning nothing.
            decimal depNum = (null != depot) ? depot.Numero : 0;

            criteria.AddFilter(DemCopie.ColMapping.DEP_NUM, depNum);
            criteria.AddFilter(DemCopie.ColMapping.NUM_ACTION, numAction);
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Récupération des demandes de copie à partir d'un numéro d'action
        /// </summary>
        /// <param name="docNum">identifiant du document de l'inscription liée</param>
        /// <param name="numAction">identifiant du document lié</param>		
        public static DemCopieCollection FromInsDocNumActionNum(decimal docNum, decimal numAction)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();

            Inscript inscript = Inscript.GetInscriptFromDocNum(docNum);
            // As with filings, a missing registration gives insNum 0 and matches requests whose
            // INS_NUM is 0.
            decimal insNum = (null != inscript) ? inscript.Numero : 0;

            criteria.AddFilter(DemCopie.ColMapping.INS_NUM, insNum);
            criteria.AddFilter(DemCopie.ColMapping.NUM_ACTION, numAction);
            return GetDemCopie(criteria);
        }

        private static DemCopieCollection GetDemCopie(DatabaseCriteria criteria)
        {
            DemCopieCollection list = new DemCopieCollection();
            // Open failing gives null; there is no retry and no empty fallback.
            if (!list.Open(criteria))
                return null;

            return list;
        }

        /// <summary>
        /// récupération des 10 dernières demandes de copie
        /// </summary>
        public static DemCopieCollection GetLastDemCopie()
        {
            DatabaseCriteria criteria = DatabaseCriteria.ReadOnly;
            // The newest creation date comes first, and MaximumFetchRows keeps the ten most
            // recent.
            criteria.Sort = DemCopie.ColMapping.DAT_CREAT + " DESC";
            criteria.MaximumFetchRows = 10;
            return GetDemCopie(criteria);
        }

        /// <summary>
        /// Copies the matching requests into a collection typed as ISuivi for the follow-up views,
        /// keeping the creation-date order from FromEtat.
        /// </summary>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatDemCopie etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> suivis = new ViewableCollection<ISuivi>();
            DemCopieCollection dde = FromEtat(etat, filtres);

            for (int i = 0; dde != null && i < dde.Count; i++)
                suivis.Add(dde[i]);

            return suivis;
        }

        public static decimal CountSuiviFromEtat(EtatDemCopie etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }

        public static DemCopieCollection FromEtat(EtatDemCopie etatDde, FiltreSuivi filtres)
        {
            return FromEtat(etatDde, filtres, false);
        }

        public static DemCopieCollection FromEtat(EtatDemCopie etatDde, FiltreSuivi filtres, bool onlyCount)
        {
            // Lists are cached. Counting turns the cache off so the count is read fresh and is not
            // served from a cached list.
            CriteriaFetchOptions options = CriteriaFetchOptions.ReadOnly | CriteriaFetchOptions.EnableCache;

            if (onlyCount)
                options = CriteriaFetchOptions.ReadOnly | CriteriaFetchOptions.DisableCache;

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoBufferedCallOptimize, options);
            criteria.AddFilter(DemCopie.ColMapping.DDE_ETAT, (decimal)etatDde);
            if (filtres.Masquer)
                criteria.AddFilter(DemCopie.ColMapping.DDE_HIDE, false, CompareMode.Equal);
            if(!string.IsNullOrEmpty(filtres.TaCodeSages))
                criteria.AddFilter(DemCopie.ColMapping.DDE_SAGES, filtres.TaCodeSages, CompareMode.Equal);
            // The column is qualified with its table because the query joins DOSSIERS, SAGES,
            // SAGESINFO and ACTES.
            criteria.AddFilter("DDECOPIE.VERSION", filtres.GetAllowedVersions(), CompareMode.In);

            // The inner join on DOSSIERS is always present, so a request whose DOS_NUM has no
            // matching case is never listed, even without a user filter.
            criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = DDECOPIE.DOS_NUM ";

            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Single quotes are doubled because the user name is written into an SQL literal,
                // so l'étude becomes l''étude.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                // The user condition goes into the ON clause of the DOSSIERS join. It must be
                // appended before the LEFT JOINs below, or it would attach to the wrong join. It
                // matches the case's notary, clerk or secretary.
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            criteria.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = DDECOPIE.DDE_SAGES ";
            criteria.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = DDECOPIE.DDE_SAGES ";
            // ACTES is joined only for positive act numbers, so requests without an act keep their
            // row with empty act columns.
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = DDECOPIE.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            // A missing start date or DateTime.MinValue both count as no start date and fall back
            // to the six-month window.
            if (filtres.DateDebut.HasValue && filtres.DateDebut.HasValue && filtres.DateDebut.GetValueOrDefault() != DateTime.MinValue)
            {
                criteria.AddFilter(DemCopie.ColMapping.DAT_CREAT, filtres.DateDebut, CompareMode.GreaterThanOrEqual);
            }
            else
            {
                // Les 6 derniers mois
                DateTime d = ParametresEtude.Current.SixMonthsAgo;
                // The lower bound is written as a DATETIME(year, month, day, hour, minute, second)
                // expression taken from the office setting SixMonthsAgo, so the window follows
                // that setting rather than the local clock.
                criteria.AddFilter("(DAT_CREAT >= DATETIME(" + d.Year + "," + d.Month + "," + d.Day + "," + d.Hour + "," + d.Minute + "," + d.Second + "))");
            }

            // The end date is applied only when it is set and is not DateTime.MinValue; otherwise
            // there is no upper bound.
            if (filtres.DateFin.HasValue && filtres.DateFin.HasValue && filtres.DateFin.GetValueOrDefault() != DateTime.MinValue)
            {
                criteria.AddFilter(DemCopie.ColMapping.DAT_CREAT, filtres.DateFin, CompareMode.LessThanOrEqual);
            }

            // Counting skips the sort because ordering does not change the count.
            if (!onlyCount)
                criteria.Sort = DemCopie.ColMapping.DAT_CREAT + " DESC";
            return GetDemCopie(criteria);
        }

        public static decimal CountFromEtat(EtatDemCopie etatDde, FiltreSuivi filtres)
        {
            // In count mode the query returns the matching rows and the total is their number.
            // A null result gives 0.
            DemCopieCollection ddeCoop = FromEtat(etatDde, filtres, true);

            if (ddeCoop != null)
                return ddeCoop.Count;
            else
                return 0;
        }

        #endregion
	}
}
