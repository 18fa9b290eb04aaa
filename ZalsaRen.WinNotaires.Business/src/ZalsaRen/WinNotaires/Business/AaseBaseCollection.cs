/*
 * Builds queries over AaseBase records and returns them either as collections or as ISuivi lists
 * for a tracking view. FromEtat does most of the work: it filters by state, storage place,
 * environment, user and date ranges, and joins DOSSIERS, DOCAACT and ACTES. It then either fetches
 * sorted rows for display or runs in count mode for CountFromEtat. Every finder ends in the same
 * open step, which yields null when the collection fails to open, so callers check for null before
 * using Count or an index.
 */
using System;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.AAE.Enumerations;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseBaseCollection : DatabaseCollection<AaseBase>
    {
        /// <summary>
        /// The returned list is never null; each loaded record is added to it as an ISuivi.
        /// </summary>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatAase etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> Res = new ViewableCollection<ISuivi>();
            AaseBaseCollection AaseCollecTmp = AaseBaseCollection.FromEtat(etat, filtres);
            for(int i = 0; AaseCollecTmp != null && i < AaseCollecTmp.Count;i++)
            {
                Res.Add(AaseCollecTmp[i]);
            }
            return Res;
        }
        public static decimal CountSuiviFromEtat(EtatAase etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }
        public static AaseBaseCollection FromEtat(EtatAase etat, FiltreSuivi filtres)
        {
            return FromEtat(etat, filtres, false);
        }
        /// <summary>
        /// With onlyCount the query is run in count mode and CountFromEtat counts the matching rows;
        /// without it, abstract and key fields are fetched so the tracking screen can list them.
        /// </summary>
        public static AaseBaseCollection FromEtat(EtatAase etat, FiltreSuivi filtres, bool onlyCount)
        {
            CriteriaFetchOptions FetchMode = CriteriaFetchOptions.AbstractFields | CriteriaFetchOptions.KeysFields;
            // The assignment replaces the display flags rather than combining with them.
            if (onlyCount) FetchMode = CriteriaFetchOptions.CountOnly | CriteriaFetchOptions.NoFetch;
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized, FetchMode);
            criteria.AddFilter("AAS_ETAT", (decimal)etat);
            // Each unchecked box excludes one value with a Different comparison, so with Cave and
            // Coffre both unchecked both places are excluded; a checked box adds no filter.
            if (!filtres.AaseCave) criteria.AddFilter("AAS_LIEU", (int)LieuStockageType.Cave, CompareMode.Different);
            if (!filtres.AaseCoffre) criteria.AddFilter("AAS_LIEU", (int)LieuStockageType.Coffre, CompareMode.Different);
            if (!filtres.AaseEval) criteria.AddFilter("AAS_ENV", (int)EnvironnementType.V3Evaluation, CompareMode.Different);
            if (!filtres.AaseProd) criteria.AddFilter("AAS_ENV", (int)EnvironnementType.V3Production, CompareMode.Different);
            if (!filtres.AaseTest) criteria.AddFilter("AAS_ENV", (int)EnvironnementType.V3Test, CompareMode.Different);
            // DOSSIERS is joined first because the user condition below is appended to its ON
            // clause; the DOCAACT and ACTES joins come after it.
            criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = AASE.DOS_NUM ";
            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Doubles each apostrophe so the name stays inside the quoted SQL literal: ab'c
                // becomes ab''c.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                // A record matches when the user equals any one of DOS_NOT, DOS_CLE or DOS_SEC on
                // its folder.
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }
            
            criteria.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = AASE.DOC_NUM ";
            // LEFT JOIN keeps records with no linked act, and ACT_NUM > 0 stops a zero act number
            // from joining.
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = AASE.ACT_NUM AND ACTES.ACT_NUM > 0 ";
            // A bound equal to DateTime.MinValue is skipped, and each bound is applied on its own,
            // so a start with no end gives an open-ended range.
            if(filtres.DateDebut != null && filtres.DateDebut != DateTime.MinValue)
                criteria.AddFilter("AAS_DPREP", filtres.DateDebut, CompareMode.GreaterThanOrEqual);
            if(filtres.DateFin != null && filtres.DateFin != DateTime.MinValue)
                criteria.AddFilter("AAS_DPREP", filtres.DateFin, CompareMode.LessThanOrEqual);
            // date de signature
            if (filtres.DateDebutSignature != null && filtres.DateDebutSignature != DateTime.MinValue)
            {
                criteria.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterThanOrEqual);
            }
            if (filtres.DateFinSignature != null && filtres.DateFinSignature != DateTime.MinValue)
            {
                criteria.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LessThanOrEqual);
            }

            if(!onlyCount)
            {
                // The ConfirmeAcceptationNonReceptionnee state is ordered by act signature date,
                // newest first; every other state is ordered by AAS_DPREP.
                if (etat == EtatAase.ConfirmeAcceptationNonReceptionnee)
                {

                    criteria.Sort = "ACTES.act_dats DESC";
                }
                else {
                    criteria.Sort = "AAS_DPREP DESC";
                }
                
            }
            // Returns null when the query fails to open, and the listing loop in SuiviFromEtat
            // then lists nothing.
            return GetAase(criteria);
        }
        public static decimal CountFromEtat(EtatAase etat, FiltreSuivi filtres)
        {
            AaseBaseCollection res = FromEtat(etat, filtres, true);
            // The total is the number of matching rows; an open failure gives 0.
            if (res != null)
            {
                return res.Count;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// No filter is added, so the query covers every row of the table.
        /// </summary>
        public static AaseBaseCollection GetAase()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized, CriteriaFetchOptions.NoFetch);
            return GetAase(criteria);
        }
        public static AaseBaseCollection FromActNum(decimal numeroActe)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.None);
            criteria.AddFilter("ACT_NUM", numeroActe);
            return GetAase(criteria);
        }

        /// <summary>
        /// Returns the first record in load order for the act, or null when there is none or the
        /// query fails.
        /// </summary>
        public static AaseBase FirstActeFromActNum(decimal numeroActe)
        {
            AaseBaseCollection tmp = FromActNum(numeroActe);
            if(tmp != null && tmp.Count > 0)
            {
                return tmp[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// One AddFilter followed by four AddOrFilter calls on AAS_ETAT, so a record matches when
        /// its state is any of these five.
        /// </summary>
        public static AaseBaseCollection ForActualisationEtatMicen()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.None);
            criteria.AddFilter("AAS_ETAT", (int)EtatAase.Accepte);
            criteria.AddOrFilter("AAS_ETAT", (int)EtatAase.EnvoyeTransmisEDNotaires);
            criteria.AddOrFilter("AAS_ETAT", (int)EtatAase.Confirme);
            criteria.AddOrFilter("AAS_ETAT", (int)EtatAase.Reçu);
            criteria.AddOrFilter("AAS_ETAT", (int)EtatAase.EnvoyeReceptionnee);
            return GetAase(criteria);
        }
        /// <summary>
        /// With an id of 0 or less, neither filter nor sort is set, so FromDosNum(0) loads every
        /// record.
        /// </summary>
        public static AaseBaseCollection FromDosNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized);
            if (id > 0)
            {
                criteria.AddFilter("DOS_NUM", id);
                criteria.Sort = "DOS_NUM";
            }
            
            return GetAase(criteria);
        }

        private static AaseBaseCollection GetAase(DatabaseCriteria criteria)
        {
            AaseBaseCollection collec = new AaseBaseCollection();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }

        /// <summary>
        /// Uses the same open-or-null pattern as GetAase, filtered on IdSeanceAD with join
        /// optimisation.
        /// </summary>
        public static AaseBaseCollection GetAaseFromSeanceADistance(string seanceId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized);
            criteria.AddFilter("IdSeanceAD", seanceId);
            AaseBaseCollection collec = new AaseBaseCollection();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
    }
}
