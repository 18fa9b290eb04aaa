using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public class DepotsCollection : DatabaseCollection<Depot> {

        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatDepot etat, TypeDepot typeDepot, FiltreSuivi filtres) {
            ViewableCollection<ISuivi> suiviCollection = new ViewableCollection<ISuivi>();

            DepotsCollection depots = FromEtat(etat, typeDepot, filtres);
            for (int i = 0; depots != null && i < depots.Count; i++) {
                suiviCollection.Add(depots[i]);
            }

            return suiviCollection;
        }

        public static decimal CountSuiviFromEtat(EtatDepot etat, TypeDepot typeDepot, FiltreSuivi filtres) {
            return CountFromEtat(etat, typeDepot, filtres);
        }

        public static DepotsCollection FromEtat(EtatDepot etatDepot, TypeDepot typeDepot, FiltreSuivi filtres) {
            return FromEtat(etatDepot, typeDepot, filtres, false);
        }

        /// <summary>
        /// Builds the tracking query for filings in one state and type. With onlyCount set,
        /// fields-only and no-cache options are used and sorting is skipped, because the caller
        /// counts the rows.
        /// </summary>
        public static DepotsCollection FromEtat(EtatDepot etatDepot, TypeDepot typeDepot, FiltreSuivi filtres, bool onlyCount) {

            CriteriaFetchOptions fetchOptions = CriteriaFetchOptions.Default;
            if (onlyCount) {
                fetchOptions = CriteriaFetchOptions.LoadFieldsOnly | CriteriaFetchOptions.NoCache;
            }

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.UseCursorAdapter, fetchOptions);

            // The state is always filtered. Every other filter below is added only when its option
            // in filtres is set.
            criteria.AddFilter("DEP_ETAT", (decimal)etatDepot);

            if (filtres.Masquer)
                criteria.AddFilter("DEP_HIDE", false, CompareMode.Equal);

            if (!String.IsNullOrEmpty(filtres.TaCodeSages))
                criteria.AddFilter("DEP_SAGES", filtres.TaCodeSages, CompareMode.Equal);

            // Only filings whose version is in the filter's allowed list are kept, so the screens
            // never mix versions.
            criteria.AddFilter("DEPOT.VERSION", filtres.GetAllowedVersions(), CompareMode.In);

            // faire la jointure avec la table DOSSIERS pour assurer la liaison des versions et filtrer sur le rédacteur/secrétaire
            criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = DEPOT.DOS_NUM ";

            // When a user is given, the DOSSIERS join keeps only cases where that user is the
            // DOS_NOT, DOS_CLE or DOS_SEC. Apostrophes are removed before the value is put into
            // the join text.
            if (!String.IsNullOrEmpty(filtres.Utilisateur)) {
                string utilisateur = filtres.Utilisateur.Replace("'", String.Empty);
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR " +
                                        "DOSSIERS.DOS_CLE = '" + utilisateur + "' OR " +
                                        "DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // faire la jointure avec la table DOCAACT pour voir si ça a été signé
            criteria.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = DEPOT.DOC_NUM ";

            // AND SAGES.TYPE = " + (int)TypeRegroupementSages.Standard pas nécessaire puisqu'on ne se base plus sur les SAGES pour savoir la sélection courante
            criteria.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = DEPOT.DEP_SAGES ";

            // These left joins keep filings with no matching SAGES or SAGESINFO row.
            criteria.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = DEPOT.DEP_SAGES ";


            // non exclusion des actes non signé : ceux-ci font l'objet d'une surbrillance
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = DEPOT.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            #region Filtre
            // The six-month limit applies to the deed signing date from the left-joined ACTES, so
            // in SQL it also drops filings with no signed deed.
            if (filtres.Semestre) {
                criteria.AddFilter("ACTES.act_dats", ParametresEtude.Current.SixMonthsAgo, CompareMode.GreaterThanOrEqual);
            }

            // Start and end dates are bounds on the creation date, and both are inclusive. An
            // unset date (MinValue) adds no bound.
            if (filtres.DateDebut != null && filtres.DateDebut != DateTime.MinValue) {
                criteria.AddFilter("DEP_DCRE", filtres.DateDebut, CompareMode.GreaterThanOrEqual);
            }

            if (filtres.DateFin != null && filtres.DateFin != DateTime.MinValue) {
                criteria.AddFilter("DEP_DCRE", filtres.DateFin, CompareMode.LessThanOrEqual);
            }

            if (filtres.DateDebutSignature != null && filtres.DateDebutSignature != DateTime.MinValue) {
                criteria.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterThanOrEqual);
            }

            if (filtres.DateFinSignature != null && filtres.DateFinSignature != DateTime.MinValue) {
                criteria.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LessThanOrEqual);
            }
            #endregion

            #region Tri
            // Sorting is skipped in count mode.
            if (!onlyCount)
                criteria.Sort = "DEP_DCRE DESC";
            #endregion

            return GetDepots(criteria, typeDepot);
        }


        /// <summary>
        /// Returns the number of matching rows. A failed open gives 0.
        /// </summary>
        public static decimal CountFromEtat(EtatDepot etatDepot, TypeDepot typeDepot, FiltreSuivi filtres) {
            DepotsCollection result = FromEtat(etatDepot, typeDepot, filtres, true);
            if (result != null)
                return result.Count;
            else return 0;
        }

        /// <summary>
        /// Returns the ten most recently created filings of the given type.
        /// </summary>
        public static DepotsCollection GetLastDepots(TypeDepot depotType) {

            DatabaseCriteria criteria = DatabaseCriteria.ReadOnly;

            criteria.Sort = "DEP_DCRE DESC";
            criteria.MaximumFetchRows = 10;

            return GetDepots(criteria, depotType);
        }

        /// <summary>
        /// A case number of -1 adds no case filter, so this covers every case.
        /// </summary>
        public static DepotsCollection GetDepotsNotIn2005w(bool optimizedForDisplay, TypeDepot depotType) {
            return FromDosNumNotIn2005w(-1, optimizedForDisplay, depotType);
        }

        /// <summary>
        /// recherche les teleactes sortant (dépôt) pour un acte réf. dans l'étude courante
        /// </summary>
        /// <param <paramref name="actnum">Numero de l'acte associé au dépôt</paramref> />
        /// <param <paramref name="depotType">Type du dépôt</paramref> />
        /// <returns></returns>
        public static DepotsCollection FromActe(decimal actnum, TypeDepot depotType) {
            DatabaseCriteria criteria = new DatabaseCriteria();
            // An actnum of zero or less adds no act filter and returns filings of any act.
            if (actnum > 0) {
                criteria.AddFilter("ACT_NUM", actnum);
                criteria.Sort = "ACT_NUM";
            }

            // 2005 uniquement
            criteria.AddFilter("VERSION", string.Empty, CompareMode.NotEqual);
            return GetDepots(criteria, depotType);
        }


        /// <summary>
        /// Tries the types in list order and returns the first non-empty result. It returns null
        /// when the list is empty or no type matches.
        /// </summary>
        public static DepotsCollection FromActe(decimal actnum, List<TypeDepot> depotTypeList) {
            DepotsCollection dc;
            foreach (TypeDepot item in depotTypeList) {
                dc = FromActe(actnum, item);
                if (dc != null && dc.Count > 0)
                    return dc;
            }
            return null;
        }



        /// <summary>
        /// recherche les teleactes sortant (dépôt) pour un Minute Réf dans l'étude courante
        /// </summary>
        /// <param <paramref name="merNum">Numero de la minute associée au dépôt</paramref> />
        /// <param <paramref name="depotType">Type du dépôt</paramref> />
        /// <returns></returns>
        public static DepotsCollection FromMerNum(decimal merNum, TypeDepot depotType) {
            DatabaseCriteria criteria = new DatabaseCriteria();
            // A merNum of zero or less adds no minute filter.
            if (merNum > 0) {
                criteria.AddFilter("DEP_MERNUM", merNum);
            }

            // 2005 uniquement
            criteria.AddFilter("VERSION", string.Empty, CompareMode.NotEqual);
            return GetDepots(criteria, depotType);
        }

        /// <summary>
        /// recherche les teleactes sortant (dépôt) pour un dossier dans l'étude courante
        /// </summary>
        /// <param <paramref name="dosnum">Numero du dossier associé au dépôt</paramref> />
        /// <param <paramref name="depotType">Type du dépôt</paramref> />
        /// <returns></returns>
        public static DepotsCollection FromDosNumNotIn2005w(decimal dosnum, bool optimizedForDisplay, TypeDepot depotType) {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizedForDisplay);

            // A dosnum of zero or less searches every case, and then no sort is set.
            if (dosnum > 0) {
                criteria.AddFilter("DOS_NUM", dosnum);
                criteria.Sort = "DOS_NUM";
            }

            // 2005 uniquement
            criteria.AddFilter("VERSION", "", CompareMode.NotEqual);
            return GetDepots(criteria, depotType);
        }

        public static DepotsCollection FromDosNumNotIn2005RefuseRejete(decimal dosnum, bool optimizedForDisplay, TypeDepot depotType) {
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(optimizedForDisplay);
            if (dosnum > 0) {
                criteria.AddFilter("DOS_NUM", dosnum);
                criteria.Sort = "DOS_NUM";
            }
            // Limited to refused or rejected filings, on top of the version filter.
            criteria.AddFilter("DEP_ETAT", (int)EtatDepot.RefuseOrRejected);
            // 2005 uniquement
            criteria.AddFilter("VERSION", "", CompareMode.NotEqual);
            return GetDepots(criteria, depotType);
        }


        public static DepotsCollection FromDepNum(decimal id) {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DEP_NUM", id);

            return GetDepots(criteria);
        }

        public static DepotsCollection FromVirNum(decimal id) {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("VIR_NUM", id);

            return GetDepots(criteria);
        }

        #region Private

        /// <summary>
        /// Adds the DEP_TYPE filter to the caller's criteria object itself. It returns null when
        /// the open fails, not an empty collection.
        /// </summary>
        private static DepotsCollection GetDepots(DatabaseCriteria criteria, TypeDepot depotType) {
            DepotsCollection depots = new DepotsCollection();

            criteria.AddFilter("DEP_TYPE", (int)depotType);

            if (!depots.Open(criteria))
                return null;
            return depots;
        }

        /// <summary>
        /// Same as above but with no type filter, for lookups by unique number.
        /// </summary>
        private static DepotsCollection GetDepots(DatabaseCriteria criteria) {
            DepotsCollection depots = new DepotsCollection();

            if (!depots.Open(criteria))
                return null;
            return depots;
        }

        #endregion


    }
}
