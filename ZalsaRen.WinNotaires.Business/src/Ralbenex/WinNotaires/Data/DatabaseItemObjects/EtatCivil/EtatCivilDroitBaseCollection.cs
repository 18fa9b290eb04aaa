using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Document;
using ZalsaRen.WinNotaires.Business.WinnotDatabaseComponent;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Collection;
using ZalsaRen.WinNotaires.Common.Teleactes;


namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    /// <summary>
    /// Représente une collection d'états civils dématérialisés (sans les messages) dans la base de donnée.
    /// </summary>
    public class EtatcivilDroitBaseCollection : DatabaseCollection<EtatcivilDroitBase>
    {
        /// <summary>
        /// Ouvre l'ensemble des droits
        /// </summary>
        /// <returns>La collection des droits, ou null si l'ouverture a échoué</returns>
        public static EtatcivilDroitBaseCollection GetDroits()
        {
            // Without a filter every rights row is loaded. RunFast and SelectionOnly are passed to
            // the base class, which applies them.
            DatabaseCriteria Criteria = new DatabaseCriteria(CriteriaOptimizeMode.RunFast, CriteriaFetchOptions.SelectionOnly);
            return GetDroits(Criteria);
        }
        /// <summary>
        /// Retourne les droits <see cref="EtatcivilDroitBase"/> répondant aux critères donnés
        /// </summary>
        /// <param name="criteria">Critères de sélection</param>
        /// <returns>Une collection de droits, ou null si l'ouverture a échoué</returns>
        private static EtatcivilDroitBaseCollection GetDroits(DatabaseCriteria criteria)
        {
            EtatcivilDroitBaseCollection Gens = new EtatcivilDroitBaseCollection();
            // A failed open returns null rather than an empty collection, so callers must tell a
            // failure apart from a query that found no rows.
            if (!Gens.Open(criteria))
            {
                return null;
            }
            return Gens;
        }
        /// <summary>
        /// Retourne les droits associés au DN donné
        /// </summary>
        /// <param name="dn">DN recherché</param>
        /// <returns>Une collection de droits</returns>
        public static EtatcivilDroitBaseCollection FromDn(string dn)
        {
            // Only SelectionOnly is passed here; unlike GetDroits with no argument, RunFast is not
            // requested.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.SelectionOnly);

            // This is an exact-match filter on ADR_DN. A null or empty dn is passed as it stands,
            // and the result depends on how the base filter handles it.
            criteria.AddFilter("ADR_DN", dn);
            return GetDroits(criteria);
        }
    }
}
