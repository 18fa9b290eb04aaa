/*
 * Loads the AASEACTU rows whose SOURCE equals S_D and whose DOSSIER equals the given enum value,
 * returning null instead of a collection when the query cannot be opened.
 */
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common.AaseMicen;


namespace ZalsaRen.WinNotaires.Business
{
    public class AaseActuCollection : DatabaseCollection<AaseActu>
    {
        public static AaseActuCollection FromLocation(string S_D, EtatMicenByDirectory dossier)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.None);
            criteria.AddFilter("SOURCE", S_D);
            // The enum is cast to decimal to match the decimal DOSSIER field bound in AaseActu.
            criteria.AddFilter("DOSSIER", (decimal)dossier);
            return GetAaseActu(criteria);
        }
        
        private static AaseActuCollection GetAaseActu(DatabaseCriteria criteria)
        {
            AaseActuCollection collec = new AaseActuCollection();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
    }
}
