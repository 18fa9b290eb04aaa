/*
 * Holds the search criteria for acts, all optional. Unused text fields stay null, and the nature
 * and page are nullable so an unset value can be told apart from a real one.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class RechercherActeRequest : ParameterRequest
    {
        public string DateSignature { get; set; }
        public string NomNotaire { get; set; }
        public string ChronoMicen { get; set; }
        public string ChronoOffice { get; set; }
        public string NomPartiePrenante { get; set; }
        public string PrenomPartiePrenante { get; set; }
        public string Libelle { get; set; }
        public NatureActe? NatureActe { get; set; }
        public int? Page { get; set; }
    }
}
