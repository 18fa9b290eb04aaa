/*
 * Queries AaseSsp records for tracking views, following the same pattern as AaseBaseCollection but
 * over AASESSP, with its own state enum and an added type. FromEtat assembles the state, user,
 * six-month and date filters plus the DOSSIERS, DOCAACT and ACTES joins. It then passes the
 * criteria to the GetAase overload that also filters on ASP_TYPE; the other finders use the
 * overload without a type filter. Both overloads return null when the collection fails to open,
 * and CountFromEtat runs FromEtat in count mode to get the number of matching rows.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseSspCollection : DatabaseCollection<AaseSsp>
    {
        /// <summary>
        /// Always returns a list, which is empty when nothing matched or the query failed.
        /// </summary>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatSspAase etat, SspAaseType type, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> Res = new ViewableCollection<ISuivi>();
            AaseSspCollection AaseCollecTmp = AaseSspCollection.FromEtat(etat, type, filtres);
            for(int i = 0; AaseCollecTmp != null && i < AaseCollecTmp.Count;i++)
            {
                Res.Add(AaseCollecTmp[i]);
            }
            return Res;
        }
        public static decimal CountSuiviFromEtat(EtatSspAase etat, SspAaseType type, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, type, filtres);
        }
        public static AaseSspCollection FromEtat(EtatSspAase etat, SspAaseType type, FiltreSuivi filtres)
        {
            return FromEtat(etat, type, filtres, false);
        }
        public static AaseSspCollection FromEtat(EtatSspAase etat, SspAaseType type, FiltreSuivi filtres, bool onlyCount)
        {
            CriteriaFetchOptions FetchMode = CriteriaFetchOptions.AbstractFields | CriteriaFetchOptions.KeysFields;
            // Count mode replaces the display fetch flags, and further down it also skips the
            // sort.
            if (onlyCount) FetchMode = CriteriaFetchOptions.CountOnly | CriteriaFetchOptions.NoFetch;
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized, FetchMode);
            criteria.AddFilter("ASP_ETAT", (decimal)etat);
            criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = AASESSP.DOS_NUM ";
            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Apostrophes are doubled so the name stays inside the quoted literal; the name is
                // then matched against DOS_NOT, DOS_CLE and DOS_SEC.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }
            criteria.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = AASESSP.DOC_NUM ";
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = AASESSP.ACT_NUM AND ACTES.ACT_NUM > 0 ";
            // Semestre keeps only acts signed on or after ParametresEtude.Current.SixMonthsAgo.
            // This filter is added alongside the explicit signature bounds below, not in place of
            // them, so when both are set a record must pass both.
            if (filtres.Semestre)
            {
                criteria.AddFilter("ACTES.act_dats", ParametresEtude.Current.SixMonthsAgo, CompareMode.GreaterThanOrEqual);
            }
            // A bound equal to DateTime.MinValue is skipped, so either end of a range may be left
            // open.
            if (filtres.DateDebut != null && filtres.DateDebut != DateTime.MinValue)
                criteria.AddFilter("ASP_DPREP", filtres.DateDebut, CompareMode.GreaterThanOrEqual);
            if (filtres.DateFin != null && filtres.DateFin != DateTime.MinValue)
                criteria.AddFilter("ASP_DPREP", filtres.DateFin, CompareMode.LessThanOrEqual);
            if (filtres.DateDebutSignature != null && filtres.DateDebutSignature != DateTime.MinValue)
                criteria.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterThanOrEqual);
            if (filtres.DateFinSignature != null && filtres.DateFinSignature != DateTime.MinValue)
                criteria.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LessThanOrEqual);
            if (!onlyCount)
            {
                criteria.Sort = "ASP_DPREP DESC";
            }
            // The type filter is added inside GetAase, after all the filters above.
            return GetAase(criteria, type);
        }
        public static decimal CountFromEtat(EtatSspAase etat, SspAaseType type, FiltreSuivi filtres)
        {
            AaseSspCollection res = FromEtat(etat, type, filtres, true);
            // Same rule as the authentic count: the number of matching rows, 0 on failure.
            if (res != null)
            {
                return res.Count;
            }
            else
            {
                return 0;
            }
        }
        public static AaseSspCollection GetAase()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized, CriteriaFetchOptions.NoFetch);
            return GetAase(criteria);
        }
        public static AaseSspCollection FromActNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized);
            criteria.AddFilter("ACT_NUM", id);
            return GetAase(criteria);
        }
        /// <summary>
        /// Here the type is passed as a decimal, whereas the typed GetAase casts it to int; both
        /// filter ASP_TYPE.
        /// </summary>
        public static AaseSspCollection FromAasNumType(decimal id, decimal type)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("AAS_NUM", id);
            criteria.AddFilter("ASP_TYPE", type);
            return GetAase(criteria);
        }
         public static AaseSspCollection FromAasNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("AAS_NUM", id);
            return GetAase(criteria);
        }
        /// <summary>
        /// An id of 0 or less adds neither filter nor sort, so every AASESSP record is loaded.
        /// </summary>
        public static AaseSspCollection FromDosNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.JoinOptimized);
            if (id > 0)
            {
                criteria.AddFilter("DOS_NUM", id);
                criteria.Sort = "DOS_NUM";
            }
           
            return GetAase(criteria);
        }

        private static AaseSspCollection GetAase(DatabaseCriteria criteria, SspAaseType type)
        {
            AaseSspCollection collec = new AaseSspCollection();
            // The ASP_TYPE filter is added to the caller's own criteria object before the open,
            // not to a copy.
            criteria.AddFilter("ASP_TYPE", (int)type);
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
        private static AaseSspCollection GetAase(DatabaseCriteria criteria)
        {
            AaseSspCollection collec = new AaseSspCollection();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
    }
}
