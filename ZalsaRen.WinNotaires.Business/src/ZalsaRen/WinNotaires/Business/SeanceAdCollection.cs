namespace ZalsaRen.WinNotaires.Business
{
    using Ralbenex.Common.Data;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
    using Ralbenex.WinNotaires.AAE.Enumerations;
    using ZalsaRen.WinNotaires.Common.AaseMicen;
    using ZalsaRen.Common;
    using Ralbenex.WinNotaires.Data;
    using ZalsaRen.WinNotaires.Business.Suivi;    
    
    /// <summary>
    /// Collection de séances pour l'AAD
    /// </summary>    
    public class SeanceAdCollection : DatabaseCollection<SeanceAd>
    {
        /// <summary>
        /// Retourne la collection des séances
        /// </summary>
        /// <param name="environnement">Environnement de lancement</param>
        /// <returns></returns>
        public static SeanceAdCollection GetSeancesAdForUpdate(EnvironnementType environnement)
        {
            // An environment filter is given only in this overload; the overload without arguments
            // returns the sessions of every environment.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Default, default(CriteriaFetchOptions));
            criteria.AddFilter("env", (decimal)environnement);
            return GetSeancesAd(criteria);
        }
        /// <summary>
        /// Retourne la collection des séances
        /// </summary>
        /// <returns></returns>
        public static SeanceAdCollection GetSeancesAdForUpdate()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Default, default(CriteriaFetchOptions));
            return GetSeancesAd(criteria);
        }

        /// <summary>
        /// Retourne la collection des séances
        /// </summary>
        /// <returns></returns>
        public static SeanceAdCollection GetSeancesAd()
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            return GetSeancesAd(criteria);
        }

        private static SeanceAdCollection GetSeancesAd(DatabaseCriteria criteria)
        {
            SeanceAdCollection collection = new SeanceAdCollection();
            // Returns null, not an empty collection, when Open fails; callers must check for it.
            if (!collection.Open(criteria))
                return null;
            return collection;
        }
        
        /// <summary>
        /// Retourne les séances AAD par Seance-Id
        /// </summary>
        /// <param name="seanceId">Seance-Id de l'information</param>
        /// <returns></returns>
        public static SeanceAdCollection FromSeanceId(string seanceId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Default);
            criteria.AddFilter("seanceId", seanceId);
            return GetSeancesAd(criteria);
        }

        /// <summary>
        /// Retourne la colleciton ISuivi en fonction de l'état de la séance.
        /// colleciton sert pour les afficher dans suivis Micen
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatAaseDistance etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> suivis = new ViewableCollection<ISuivi>();
            SeanceAdCollection seances = FromEtat(etat, filtres);
            // FromEtat can return null, and the list then stays empty.
            for (int i = 0; seances != null && i < seances.Count; i++)
                suivis.Add(seances[i]);
            return suivis;
        }

        /// <summary>
        /// Permet de compter le nombre de séance ISuivi en fonction de l'état
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static decimal CountSuiviFromEtat(EtatAaseDistance etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }

        /// <summary>
        /// Retourne les séances AAD par état
        /// </summary>
        /// <param name="etat">Etat de l'information</param>
        /// <returns></returns>
        public static SeanceAdCollection FromEtat(EtatAaseDistance etat, FiltreSuivi filtres)
        {
            return FromEtat(etat, filtres, false);
        }

        /// <summary>
        /// Retourne les séances AAD par état
        /// </summary>
        /// <param name="etat">Etat de l'information</param>
        /// <returns></returns>
        public static SeanceAdCollection FromEtat(EtatAaseDistance etat, FiltreSuivi filtres, bool onlyCount)
        {
            CriteriaFetchOptions options = CriteriaFetchOptions.GenerateJoinWithKey;
            // In count mode SeanceAd.DBExchange reads only COUNT(*), so the result holds one
            // aggregate row instead of whole sessions.
            if (onlyCount)
                options = CriteriaFetchOptions.OnlyJoin;

            // Each unchecked environment adds a "different from" filter on the session's env.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.HasFetch, options);
            criteria.AddFilter("etat", (decimal)etat);
            if (!filtres.AaseEval) criteria.AddFilter("env", (decimal)EnvironnementType.V3Evaluation, CompareMode.Different);
            if (!filtres.AaseProd) criteria.AddFilter("env", (decimal)EnvironnementType.V3Production, CompareMode.Different);
            if (!filtres.AaseTest) criteria.AddFilter("env", (decimal)EnvironnementType.V3Test, CompareMode.Different);
            if (!filtres.AaseProdV4) criteria.AddFilter("env", (decimal)EnvironnementType.V4Production, CompareMode.Different);
            if (!filtres.AaseTestV4) criteria.AddFilter("env", (decimal)EnvironnementType.V4Test, CompareMode.Different);

            return GetSeancesAd(criteria);

        }
        /// <summary>
        /// Retourne les séances AAD par état
        /// </summary>
        /// <param name="etat">Etat de l'information</param>
        /// <returns></returns>
        public static decimal CountFromEtat(EtatAaseDistance etat, FiltreSuivi filtres)
        {
            SeanceAdCollection seance = FromEtat(etat, filtres, true);
            if (seance != null)
                return seance[0].Count;
            else
                return 0;
        }
    }
}
