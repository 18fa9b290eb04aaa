/*
 * Holds the address, contact and identity fields of a record that carries a FormeJuridique. Its
 * commune is nested as a CommuneApiDTO, and every other member is a plain settable string.
 */
using System.Diagnostics;

namespace Ralbenex.WinNotaires.Business.Adc
{
    /// <summary>
    /// The debugger summary reads Commune.Nom, so Commune must be set for the commune name to show
    /// there.
    /// </summary>
    [DebuggerDisplay("{FormeJuridique} {Nom} {CodePostal} {Commune.Nom}")]
    public class ProPmApiDTO
    {
        public string Adresse { get; set; }
        public string BoitePostale { get; set; }
        public string Cedex { get; set; }
        public string CodePostal { get; set; }
        public string ComplementAdresse { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string SiteWeb { get; set; }
        public string Telephone { get; set; }
        public string FormeJuridique { get; set; }
        public string Nom { get; set; }
        public string NumeroEtude { get; set; }
        public string Titre { get; set; }
        public string NomFrontOfficeThematique { get; set; }
        public CommuneApiDTO Commune { get; set; }
    }
}
