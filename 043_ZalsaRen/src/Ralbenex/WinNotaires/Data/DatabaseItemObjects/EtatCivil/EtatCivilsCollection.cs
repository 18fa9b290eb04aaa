using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Collection;

// Written for this build: the collection of civil-status request rows (ETATCIVIL) that 048's
// DemandeEtatCivilControleur queries.
namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    public class EtatCivilsCollection : DatabaseCollection<EtatCivil>
    {
        /// <summary>The rows that meet the criteria; null when the query failed.</summary>
        public static EtatCivilsCollection GetEtatCivils(DatabaseCriteria criteria)
        {
            var etatCivils = new EtatCivilsCollection();
            return etatCivils.Open(criteria) ? etatCivils : null;
        }
    }
}
