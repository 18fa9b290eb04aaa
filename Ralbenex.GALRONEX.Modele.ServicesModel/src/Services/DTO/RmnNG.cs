/*
 * Classes into which the office directory returned by the service is read: either wrapper holds
 * one Annuaire, whose Offices array carries each office with its annexes, cards and notaries as
 * nested arrays. Every value, coordinates and telephone numbers included, is kept as a string.
 */
namespace Ralbenex.GALRONEX.Services.DTO.APIRestDTO.RmnNG
{
    // Annuaire des offices notariales tel que le service le renvoie.

    public class AnnuaireOfficesDTO
    {
        public Annuaire Annuaire { get; set; }
    }

    /// <summary>
    /// Same shape as AnnuaireOfficesDTO; only the class name differs.
    /// </summary>
    public class AnnuaireOfficeInfosDTO
    {
        public Annuaire Annuaire { get; set; }
    }

    public class Annuaire
    {
        public Office[] Offices { get; set; }
    }

    public class Office
    {
        public string Crpcen { get; set; }
        public string Nom { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string Adresse3 { get; set; }
        public string Cp { get; set; }
        public string Ville { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Mail { get; set; }
        public string Web { get; set; }
        /// <summary>
        /// Latitude and Longitude stay text; nothing here parses them into numbers.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Annexe[] Annexes { get; set; }
        public Carte[] Cartes { get; set; }
        public Notaire[] Notaires { get; set; }
    }

    public class Annexe
    {
        public string Nom { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string Adresse3 { get; set; }
        public string Cp { get; set; }
        public string Ville { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }

    public class Carte
    {
        /// <summary>
        /// A card carries its own flag and name fields, separate from the Notaires array of the
        /// same office.
        /// </summary>
        public bool CarteNotaire { get; set; }
        public string IdSacre { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Mail { get; set; }
    }

    public class Notaire
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Mail { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
    }
}
