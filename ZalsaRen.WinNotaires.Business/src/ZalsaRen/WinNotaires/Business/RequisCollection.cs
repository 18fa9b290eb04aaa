/*
 * Builds query criteria for Requis rows and opens them into a RequisCollection. Each public finder
 * adds its own filters, joins and sort, then hands the criteria to the private GetRequis, which
 * returns null when Open fails. The tracking path runs from SuiviFromEtat or CountSuiviFromEtat
 * through FromEtat. There the state rules on REQ_ETAT and DAT_INT, the user condition on the
 * DOSSIERS join and the creation-date bounds are combined. Callers of most finders must handle a
 * null result, while SuiviFromEtat and the count methods turn it into an empty collection or 0.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Business.Tools;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Typed collection of Requis rows, filled by the static finders below through Open with a
    /// DatabaseCriteria.
    /// </summary>
    public class RequisCollection : DatabaseCollection<Requis> {

        /// <summary>
        /// A failed query does not give null here: the loop checks requis for null, so the caller
        /// gets an empty collection.
        /// </summary>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatRequis etat, FiltreSuivi filtres) {
            ViewableCollection<ISuivi> suiviCollection = new ViewableCollection<ISuivi>();

            RequisCollection requis = FromEtat(etat, filtres);
            for (int i = 0; requis != null && i < requis.Count; i++) {
                suiviCollection.Add(requis[i]);
            }

            return suiviCollection;
        }

        /// <summary>
        /// Counting goes through the count-mode query, which loads fields only, bypasses the cache
        /// and is not sorted.
        /// </summary>
        public static decimal CountSuiviFromEtat(EtatRequis etat, FiltreSuivi filtres) {
            return CountFromEtat(etat, filtres);
        }

        public static RequisCollection FromEtat(EtatRequis etatRequis, FiltreSuivi filtres) {
            return FromEtat(etatRequis, filtres, false);
        }

        /// <summary>
        /// Tracking query for one state. onlyCount changes the fetch options and drops the sort,
        /// because the caller only reads Count.
        /// </summary>
        public static RequisCollection FromEtat(EtatRequis etatRequis, FiltreSuivi filtres, bool onlyCount) {

            CriteriaFetchOptions fetchOptions = CriteriaFetchOptions.Default;
            if (onlyCount) {
                fetchOptions = CriteriaFetchOptions.LoadFieldsOnly | CriteriaFetchOptions.NoCache;
            }

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, fetchOptions);

            // pour ne pas prendre les réquisitions initiales dans le suivi
            criteria.AddFilter("DEP_NUM", 0, CompareMode.LessThanOrEqual).AddOrFilter("REQ_ISSF", true);
            // Each of these two filters has REQ_ISSF true as an alternative through AddOrFilter. A
            // row with DEP_NUM 5 and REQ_ISSF false is therefore dropped, while the same row with
            // REQ_ISSF true is kept.
            criteria.AddFilter("INS_NUM", 0, CompareMode.LessThanOrEqual).AddOrFilter("REQ_ISSF", true);

            // For Validated, only rows whose DAT_INT is later than now minus TsDelaiValidite are
            // kept. If that delay were 10 days, a row stamped 9 days ago passes and one stamped 12
            // days ago does not.
            if (etatRequis == EtatRequis.Validated) {
                // teleacte validé et non envoyé : il faut vérifier qu'il ne soit pas expiré !!
                DateTime dateExpiration = DateTime.Now.Subtract(ParametresEtude.Current.TsDelaiValidite);
                // This strict GreaterThan and the LessThanOrEqual in the next branch split
                // Validated rows at the same cutoff. A row exactly on the cutoff appears only
                // under PendingForSignature.
                criteria.AddFilter("DAT_INT", dateExpiration, CompareMode.GreaterThan);
                criteria.AddFilter("REQ_ETAT", (decimal)etatRequis);
            }
            else if (etatRequis == EtatRequis.PendingForSignature) {
                // les REQUIS dont l'état est PendingForSignature ne sont plus envoyées au suivi, elles sont immédiatemts supprimées
                // l'affichage du suivi pending for signature est modifié afin d'afficher les REQUIS ayant atteint 11 jours.
                DateTime dateExpiration = DateTime.Now.Subtract(ParametresEtude.Current.TsDelaiValidite);
                criteria.AddFilter("DAT_INT", dateExpiration, CompareMode.LessThanOrEqual);
                // The stored state filtered on is Validated, not PendingForSignature, so this view
                // shows validated rows that have passed the validity delay.
                criteria.AddFilter("REQ_ETAT", (decimal)EtatRequis.Validated);

                // Unless RequisExpire is set, only rows whose joined act has an empty signature
                // date are kept. The raw expression relies on the ACTES join added further down.
                if (!filtres.RequisExpire)
                    criteria.AddFilter("EMPTY(ACTES.act_dats)");
            }
            else if (etatRequis == EtatRequis.ToDelete) {
                // On affiche les réquitions à supprimer, non encore envoyées pour toutes les actes qui ne sont pas expirées
                criteria.AddFilter("REQ_ETAT", (decimal)etatRequis);

                // Same unsigned-act restriction as for PendingForSignature, applied on top of the
                // exact ToDelete state.
                if (!filtres.RequisExpire)
                    criteria.AddFilter("EMPTY(ACTES.act_dats)");
            }
            else criteria.AddFilter("REQ_ETAT", (decimal)etatRequis);

            // Masquer removes rows flagged with REQ_HIDE.
            if (filtres.Masquer)
                criteria.AddFilter("REQ_HIDE", false, CompareMode.Equal);

            // An empty or null TaCodeSages means no restriction on the code.
            if (!String.IsNullOrEmpty(filtres.TaCodeSages))
                criteria.AddFilter("REQ_SAGES", filtres.TaCodeSages, CompareMode.Equal);

            // The column is qualified with REQUIS because the query joins several tables.
            criteria.AddFilter("REQUIS.VERSION", filtres.GetAllowedVersions(), CompareMode.In);

            // faire la jointure avec la table DOSSIERS pour assurer la liaison des versions et filtrer sur le rédacteur/secrétaire
            criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = REQUIS.DOS_NUM ";

            // The user condition is appended to the DOSSIERS join. A row is kept only when its
            // folder names the user as DOS_NOT, DOS_CLE or DOS_SEC.
            if (!String.IsNullOrEmpty(filtres.Utilisateur)) {
                // Single quotes are stripped before the value is placed inside the quoted literals
                // below.
                string utilisateur = filtres.Utilisateur.Replace("'", String.Empty);
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR " +
                                        "DOSSIERS.DOS_CLE = '" + utilisateur + "' OR " +
                                        "DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // AND SAGES.TYPE = " + (int)TypeRegroupementSages.Standard pas nécessaire puisqu'on ne se base plus sur les SAGES pour savoir la sélection courante
            criteria.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = REQUIS.REQ_SAGES ";

            // LEFT JOIN, like the SAGES one, so rows with no matching code are still returned.
            criteria.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = REQUIS.REQ_SAGES ";


            // non exclusion des actes non signé : ceux-ci font l'objet d'une surbrillance
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = REQUIS.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            #region Filtre

            // The lower creation-date bound is DateDebut when given. Otherwise it falls back to
            // the six-month cutoff, so the tracking query always has a lower bound.
            if (filtres.DateDebut != null && filtres.DateDebut != DateTime.MinValue) {
                criteria.AddFilter("DAT_CREAT", filtres.DateDebut, CompareMode.GreaterThanOrEqual);
            }
            else {
                DateTime historiqueCutOff = ParametresEtude.Current.SixMonthsAgo;
                // The fallback is written as a raw DATETIME expression from the cutoff's parts,
                // without padding. A cutoff time of 14:05:09 is emitted as 14,5,9 after the year,
                // month and day.
                criteria.AddFilter("(DAT_CREAT >= DATETIME(" +
                                    historiqueCutOff.Year + "," +
                                    historiqueCutOff.Month + "," +
                                    historiqueCutOff.Day + "," +
                                    historiqueCutOff.Hour + "," +
                                    historiqueCutOff.Minute + "," +
                                    historiqueCutOff.Second + "))");
            }

            // The optional upper bound on DAT_CREAT is inclusive.
            if (filtres.DateFin != null && filtres.DateFin != DateTime.MinValue) {
                criteria.AddFilter("DAT_CREAT", filtres.DateFin, CompareMode.LessThanOrEqual);
            }

            #endregion

            #region Tri
            // Sorting is left out in count mode since row order does not change the count.
            if (!onlyCount)
                criteria.Sort = "DAT_CREAT DESC";
            #endregion

            return GetRequis(criteria);
        }

        /// <summary>
        /// Returns the number of matching rows, or 0 when the query fails.
        /// </summary>
        public static decimal CountFromEtat(EtatRequis etatRequis, FiltreSuivi filtres) {
            // Runs the count-mode query; a null result from a failed open is reported as 0.
            RequisCollection result = FromEtat(etatRequis, filtres, true);
            if (result != null)
                return result.Count;
            else return 0;
        }

        /// <summary>
        /// Passes null so no search filter is added and every row is loaded.
        /// </summary>
        public static RequisCollection GetRequis() {
            return FindRequis(null);
        }

        public static RequisCollection FindRequis(string searchString) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            if (!string.IsNullOrEmpty(searchString)) {
                // A row matches when REQ_TITRE is Like the text or VERSION begins with it. Null or
                // empty text adds neither filter.
                criteria.AddFilter("REQ_TITRE", searchString, CompareMode.Like)
                    .AddOrFilter("VERSION", searchString, CompareMode.BeginsWith);
            }

            return GetRequis(criteria);
        }

        /// <summary>
        /// Folder rows with ANF set, optionally narrowed by code. With the default Created state no
        /// state filter is added. A higher state keeps only rows strictly above it in the enum's
        /// numeric order, not rows equal to it.
        /// </summary>
        public static RequisCollection FromDosNumAndCodeSagesRequisAnf(decimal dosNum, string codeSages, EtatRequis etat = EtatRequis.Created) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.AddFilter("DOS_NUM", dosNum);
            if (!string.IsNullOrEmpty(codeSages))
                criteria.AddFilter("REQ_SAGES", codeSages, CompareMode.Equal);
            criteria.AddFilter("ANF", true);
            if (etat > EtatRequis.Created)
                criteria.AddFilter("REQ_ETAT", (decimal)etat, CompareMode.GreaterThan);
            return GetRequis(criteria);
        }

        /// <summary>
        /// Exact state match with default criteria, without the cursor-adapter or fields-only
        /// options used elsewhere.
        /// </summary>
        public static RequisCollection FromEtat(EtatRequis etat) {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("REQ_ETAT", (decimal)etat, CompareMode.Equal);

            return GetRequis(criteria);
        }

        public static RequisCollection FromDosNumNot2005(decimal dosNum) {
            return FromDosNumNot2005(dosNum, false, null);
        }


        /// <summary>
        /// A dosNum of 0 or less drops the folder filter, so the other filters apply to every
        /// folder. requisInitiales restricts to REQ_MERNUM 0, and exclusionList removes rows by
        /// DOC_NUM.
        /// </summary>
        public static RequisCollection FromDosNumNot2005(decimal dosNum, bool requisInitiales, List<decimal> exclusionList) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            if (dosNum > 0)
                criteria.AddFilter("DOS_NUM", dosNum);

            if (requisInitiales)
                criteria.AddFilter("REQ_MERNUM", 0);

            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter("DOC_NUM", exclusionList, CompareMode.NotIn);

            // Rows whose VERSION is in Constantes.Teleactes._2005OrEmpty are excluded.
            criteria.AddFilter("VERSION",
                                Constantes.Teleactes._2005OrEmpty, CompareMode.NotIn);

            criteria.Sort = "DOS_NUM";

            return GetRequis(criteria);
        }

        public static RequisCollection FromDosNumWithDepNum(decimal dosNum) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.AddFilter("DOS_NUM", dosNum);
            // DEP_NUM of at least 1 keeps only rows attached to a deposit.
            criteria.AddFilter("DEP_NUM", 1, CompareMode.GreaterThanOrEqual);
            return GetRequis(criteria);
        }

        public static RequisCollection FromDepNum(decimal depNum) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.AddFilter("DEP_NUM", depNum);

            return GetRequis(criteria);
        }

        public static RequisCollection FromEtatNot2005(EtatRequis etatRequis, bool doNotShowHiddenRequis) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.AddFilter("REQ_ETAT", (decimal)etatRequis);

            // uniquement les réquisitions initiales
            criteria.AddFilter("DEP_NUM", 0, CompareMode.LessThanOrEqual);
            // Unlike the tracking query, these filters have no REQ_ISSF alternative, so a row with
            // a positive DEP_NUM or INS_NUM is always excluded.
            criteria.AddFilter("INS_NUM", 0, CompareMode.LessThanOrEqual);
            criteria.AddFilter("VERSION",
                                Constantes.Teleactes._2005OrEmpty, CompareMode.NotIn);

            // Hidden rows are left out only on request.
            if (doNotShowHiddenRequis)
                criteria.AddFilter("REQ_HIDE", false, CompareMode.Equal);

            return GetRequis(criteria);
        }

        public static RequisCollection FromInsNum(decimal insNum) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            criteria.AddFilter("INS_NUM", insNum);
            return GetRequis(criteria);
        }

        public static RequisCollection FromActNumNot2005(decimal actNum) {
            return FromActNumNot2005(actNum, false, null);
        }

        public static RequisCollection FromActNumNot2005(decimal actNum, bool requisInitiales, List<decimal> exclusionList) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, CriteriaFetchOptions.LoadFieldsOnly);
            // An actNum of 0 or less returns null without querying, whereas FromDosNumNot2005 just
            // drops its folder filter.
            if (actNum > 0) {
                if (requisInitiales) criteria.AddFilter("REQ_MERNUM", 0);
                if (exclusionList != null && exclusionList.Count > 0)
                    criteria.AddFilter("DOC_NUM", exclusionList, CompareMode.NotIn);
                criteria.AddFilter("ACT_NUM", actNum);
                criteria.AddFilter("VERSION",
                                    Constantes.Teleactes._2005OrEmpty, CompareMode.NotIn);

                return GetRequis(criteria);
            }
            return null;
        }

        // Modification de la donnée requise quand une donnée est supprimée : Gestion des requis
        // Recherche des requ : FromDocNum
        #region public static RequisCollection FromDocNum(decimal id)
        public static RequisCollection FromDocNum(decimal id) {
            // Cursor-adapter mode without LoadFieldsOnly.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter);
            criteria.AddFilter("DOC_NUM", id);

            return GetRequis(criteria);
        }
        #endregion
        // FROM ENF_NUM



        public static RequisCollection FromEnfNum(decimal id) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter);
            criteria.AddFilter("REQ_ENFNUM", id);

            return GetRequis(criteria);
        }


        ///// <summary>
        ///// Recherche les req en fonction du numéro de dossier virtuel dans l'instance de dossier courante 
        ///// </summary>
        ///// <param name="id"></param>
        ///// <returns></returns>
        public static RequisCollection FromVirNum(decimal id) {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter);
            criteria.AddFilter("VIR_NUM", id);

            return GetRequis(criteria);
        }

        ///// <summary>
        ///// Recherche la réquisition en fonction du numéro du dépot et du numéro d'action.
        ///// </summary>
        ///// <param name="docNum">Identifiant du document à partir duquel on récupère le dépot.</param>
        ///// <param name="numAction">Numéro d'action.</param>
        ///// <returns></returns>
        public static RequisCollection FromDepDocNumActionNum(decimal docNum, decimal numAction) {
            DatabaseCriteria criteria = new DatabaseCriteria();

            // The deposit is resolved from the document number first.
            Depot dep = Depot.GetDepotFromDocNum(docNum);
            decimal val = 0;
            // When no deposit is found the filter uses 0, so only rows whose DEP_NUM is 0 can
            // match.
            if (dep != null)
                val = dep.Numero;

            criteria.AddFilter("DEP_NUM", val);
            criteria.AddFilter("NUM_ACTION", numAction);

            return GetRequis(criteria);
        }

        ///// <summary>
        ///// Recherche la réquisition en fonction du numéro de la formalité et du numéro d'action.
        ///// </summary>
        ///// <param name="docNum">Identifiant du document à partir duquel on récupère la formalité.</param>
        ///// <param name="numAction">Numéro d'action.</param>
        ///// <returns></returns>
        public static RequisCollection FromInsDocNumActionNum(decimal docNum, decimal numAction) {
            DatabaseCriteria criteria = new DatabaseCriteria();

            // Same lookup as FromDepDocNumActionNum, through the inscription. A missing
            // inscription makes the filter match INS_NUM 0.
            Inscript ins = Inscript.GetInscriptFromDocNum(docNum);
            decimal val = 0;
            if (ins != null)
                val = ins.Numero;

            criteria.AddFilter("INS_NUM", val);
            criteria.AddFilter("NUM_ACTION", numAction);

            return GetRequis(criteria);
        }

        #region Private
        /// <summary>
        /// Shared opener for every finder. Null signals a failed Open, while an empty collection
        /// means the query ran and found nothing.
        /// </summary>
        private static RequisCollection GetRequis(DatabaseCriteria criteria) {
            RequisCollection requisCollection = new RequisCollection();

            if (!requisCollection.Open(criteria))
                return null;
            return requisCollection;
        }

        #endregion
        public static RequisCollection GetLastRequis() {

            // Read-only criteria limited to the 10 rows with the latest DAT_CREAT.
            DatabaseCriteria criteria = DatabaseCriteria.ReadOnly;

            criteria.Sort = "DAT_CREAT DESC";
            criteria.MaximumFetchRows = 10;

            return GetRequis(criteria);
        }

    }
}
