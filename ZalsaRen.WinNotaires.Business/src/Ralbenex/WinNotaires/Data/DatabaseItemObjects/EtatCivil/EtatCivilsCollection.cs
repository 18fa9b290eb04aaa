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

        /// <summary>
        /// The requests in a state, for the follow-up and the signature book (042 Suivi/SuiviTeleactes): past
        /// preparation (a document number), hidden ones left out when the filter says so, created within the filter's
        /// dates; the newest first.
        /// </summary>
        public static ZalsaRen.WinNotaires.Business.ViewableCollection<ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface.ISuivi> SuiviFromEtat(
            ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil etat, ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtres)
        {
            var suivis = new ZalsaRen.WinNotaires.Business.ViewableCollection<ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface.ISuivi>();
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", 0, CompareMode.Different);
            criteria.AddFilter("ETC_ETAT", (decimal)etat);
            if (filtres.Masquer)
                criteria.AddFilter("ETC_HIDE", false, CompareMode.Equal);
            if (filtres.DateDebut.HasValue && filtres.DateDebut.Value != System.DateTime.MinValue)
                criteria.AddFilter("ETC_CREAT", filtres.DateDebut.Value, CompareMode.GreaterThanOrEqual);
            if (filtres.DateFin.HasValue && filtres.DateFin.Value != System.DateTime.MinValue)
                criteria.AddFilter("ETC_CREAT", filtres.DateFin.Value, CompareMode.LessThanOrEqual);
            criteria.Sort = "ETC_CREAT DESC";
            var etatCivils = GetEtatCivils(criteria);
            if (etatCivils != null)
                for (int i = 0; i < etatCivils.Count; i++)
                    suivis.Add(etatCivils[i]);
            return suivis;
        }
    }
}
