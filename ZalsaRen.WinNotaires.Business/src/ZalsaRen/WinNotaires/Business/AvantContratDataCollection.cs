/*
 * Builds filtered queries over avant-contrat records (table alias TAC) and returns them as
 * AvantContratDataCollection instances. Each static method creates a DatabaseCriteria, adds column
 * filters and optional join text, then calls Open on a new collection. A failed Open yields null
 * rather than an empty collection, so callers must test for null. SuiviFromEtat and
 * CountSuiviFromEtat both go through FromEtat, whose onlyCount flag lets CountFromEtat reuse the
 * same filters to get a single counting row.
 */
#region Using

using System;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using Ralbenex.Common.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;

#endregion

namespace ZalsaRen.WinNotaires.Business
{
    public class AvantContratDataCollection : DatabaseCollection<AvantContratData>
    {
        #region Public Methodes
   
        /// <summary>
        /// Ouverture d'un avant-contrat à partir du dossier et lot ID
        /// </summary>
        public static AvantContratDataCollection GetAvantContratFromDossierAndLotNum(decimal numeroDossier,decimal lotId)
        {
            // The second filter is added with AddFilter, not AddOrFilter as in
            // GetHierarchyFromAvantContratInitial, so a record must match both the dossier and the
            // lot.
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaFetchOptions.RowsetSerialisation);
            dbCrit.AddFilter("DOS_NUM", numeroDossier)
                    .AddFilter("LOT_ID", lotId);

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static AvantContratDataCollection GetAvantContratFromDossierAndDaNum(decimal numeroDossier, decimal daNum)
        {
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaFetchOptions.RowsetSerialisation);
            dbCrit.AddFilter("DOS_NUM", numeroDossier)
                    .AddFilter("DA_NUM", daNum);

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        /// <summary>
        /// Ouverture des avant-contrats intégrés à partir du dossier
        /// </summary>
        public static AvantContratDataCollection GetAvantContratFromDossierIntegre(decimal numeroDossier)
        {
            // The join fetch mode is used because joins are added. DOSSIERS must match the
            // record's dossier, while ACTES is a left join, so a record with no act (ACT_NUM of 0
            // or below) is still returned with empty act columns.
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaOptimizeMode.IndexOptimized, CriteriaFetchOptions.RowsetSerialisationWithJoin);
            dbCrit.AddFilter("TAC.DOS_NUM", numeroDossier);
            dbCrit.AddFilter("TAC.ETAT", (int)AvantContratEtat.Integre);
            dbCrit.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = TAC.DOS_NUM ";
            dbCrit.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = TAC.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static AvantContratDataCollection GetHierarchyFromAvantContratInitial(decimal numeroTacInitial)
        {
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaFetchOptions.RowsetSerialisation);
            // Selects one hierarchy: for numeroTacInitial 5, the result is the record whose PK_TAC
            // is 5 plus every record whose PK_TACINIT is 5.
            dbCrit.AddFilter("PK_TACINIT", numeroTacInitial)
                    .AddOrFilter("PK_TAC", numeroTacInitial);

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        /// <summary>
        /// Ouverture de tous les avant-contrats intégrés
        /// </summary>
        public static AvantContratDataCollection GetAllIntegre()
        {
            // Uses the same joins as GetAvantContratFromDossierIntegre but has no dossier filter,
            // so it spans every dossier.
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaOptimizeMode.IndexOptimized, CriteriaFetchOptions.RowsetSerialisationWithJoin);
            dbCrit.AddFilter("TAC.ETAT", (int)AvantContratEtat.Integre);
            dbCrit.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = TAC.DOS_NUM ";
            dbCrit.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = TAC.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static AvantContratDataCollection GetAll()
        {
            // No filter is added, so every avant-contrat row is loaded.
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaOptimizeMode.IndexOptimized, CriteriaFetchOptions.RowsetSerialisation);
            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static AvantContratDataCollection GetAvantContratEnvoyes()
        { 
            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaFetchOptions.RowsetSerialisation);
            // Filters on the unprefixed ETAT column and adds no join.
            dbCrit.AddFilter("ETAT", (int)AvantContratEtat.Envoye);

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static ViewableCollection<ISuivi> SuiviFromEtat(AvantContratEtat etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> suivis = new ViewableCollection<ISuivi>();
            AvantContratDataCollection sc = FromEtat(etat, filtres);
            // Each record is cast to ISuivi, so AvantContratData must implement it. If FromEtat
            // returns null, an empty list is returned.
            for (int i = 0; sc != null && i < sc.Count; i++)
                suivis.Add((ISuivi)sc[i]);

            return suivis;
        }

        public static decimal CountSuiviFromEtat(AvantContratEtat etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }

        public static AvantContratDataCollection FromEtat(AvantContratEtat etat, FiltreSuivi filtres)
        {
            return FromEtat(etat, filtres, false);
        }

        public static AvantContratDataCollection FromEtat(AvantContratEtat etat, FiltreSuivi filtres, bool onlyCount)
        {
            // When only a count is wanted, the fetch mode without memo columns is used and the
            // sort is skipped further down. CountFromEtat then reads the total from the single row
            // this returns.
            CriteriaFetchOptions dbFetchMode = CriteriaFetchOptions.RowsetSerialisationWithJoin;
            if (onlyCount)
                dbFetchMode = CriteriaFetchOptions.RowsetSerialisationWithoutMemo;

            DatabaseCriteria dbCrit = new DatabaseCriteria(CriteriaOptimizeMode.IndexOptimized, dbFetchMode);
            dbCrit.AddFilter("ETAT", (decimal)etat);
            // Masquer keeps only records whose TAC_HIDE is false.
            if (filtres.Masquer)
                dbCrit.AddFilter("TAC_HIDE", false);

            dbCrit.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = TAC.DOS_NUM ";

            // Each single quote in the user value is doubled before the value is concatenated into
            // the join text, so l'étude becomes l''étude. The value is appended straight after the
            // DOSSIERS ON clause, so it extends that join's condition and matches any of DOS_NOT,
            // DOS_CLE or DOS_SEC. Appending it after the DOCAACT or ACTES joins would attach it to
            // another table.
            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                dbCrit.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // DOCAACT is an inner join, so a record without a matching DOC_NUM is dropped, while
            // ACTES stays optional.
            dbCrit.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = TAC.DOC_NUM ";
            dbCrit.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = TAC.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            // A DateTime.MinValue bound counts as unset, and no filter is added for it. Creation
            // bounds filter DATE_CREA, and signature bounds filter the left-joined ACTES.act_dats.
            if (filtres.DateDebut != null && filtres.DateDebut != DateTime.MinValue)
                dbCrit.AddFilter("DATE_CREA", filtres.DateDebut, CompareMode.Superior);
            if (filtres.DateFin != null && filtres.DateFin != DateTime.MinValue)
                dbCrit.AddFilter("DATE_CREA", filtres.DateFin, CompareMode.Inferior);

            if (filtres.DateDebutSignature != null && filtres.DateDebutSignature != DateTime.MinValue)
                dbCrit.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.Superior);
            if (filtres.DateFinSignature != null && filtres.DateFinSignature != DateTime.MinValue)
                dbCrit.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.Inferior);

            // Lists put the newest records first, while a count query needs no order.
            if (!onlyCount)
                dbCrit.Sort = "DATE_CREA DESC";

            AvantContratDataCollection dc = new AvantContratDataCollection();

            if (!dc.Open(dbCrit))
                return null;

            return dc;
        }

        public static decimal CountFromEtat(AvantContratEtat etat, FiltreSuivi filtres)
        {
            AvantContratDataCollection dc = FromEtat(etat, filtres, true);

            // A count query is expected to yield exactly one row carrying the total in its Count.
            // For example, one row with Count 12 returns 12, while a null result or any other
            // number of rows gives 0.
            if (dc != null && dc.Count == 1)
                return dc[0].Count;

            return 0;
        }

        #endregion
    }
}
