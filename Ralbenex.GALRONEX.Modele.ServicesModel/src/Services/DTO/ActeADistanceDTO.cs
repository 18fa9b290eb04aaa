/*
 * Plain data classes that carry the JSON exchanged with the Minutier about remote signing
 * sessions: session start-up, session ids, session and signature-collection states, session lists,
 * deed metadata and the deed and collection flux. Properties map to JSON fields by their own
 * names. The only members with any logic are FluxActeImparfait and FluxRecueil. Each reads and
 * writes the same value as Flux, and each is marked JsonIgnore, so the JSON carries that value
 * once, under Flux.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO
{
    // Corps JSON des opérations du Minutier sur les séances de signature à distance.

    public class InitialisationSeanceDTO
    {
        public string[] CrpcenNp { get; set; }
        /// <summary>
        /// Sent as a string, unlike the nullable DateTime dates of SeanceBaseDTO, so the caller
        /// sets its format.
        /// </summary>
        public string DateInitialisation { get; set; }
        public string Objet { get; set; }
        public string LRA { get; set; }
        public string SSII { get; set; }
        public string VersionLRA { get; set; }
    }

    /// <summary>
    /// The id is named IdSeance here but SeanceId in SeanceBaseDTO and ActeADistanceDTO, and
    /// renaming either one changes the JSON field it maps to.
    /// </summary>
    public class SeanceIdResponseLraDTO
    {
        public string IdSeance { get; set; }
    }

    /// <summary>
    /// Carries two states: the session's own EtatSeance value and, nested, the RapportEtat of its
    /// deed.
    /// </summary>
    public class SeanceEtatDTO
    {
        public EtatSeance Etat { get; set; }

        /// <summary>État, au Minutier, de l'acte de la séance.</summary>
        public EtatActeSeanceDTO EtatSeance { get; set; }
    }

    public class EtatActeSeanceDTO
    {
        /// <summary>
        /// Despite its name, this property holds a RapportEtat, not an EtatSeance value.
        /// </summary>
        public RapportEtat EtatSeance { get; set; }
    }

    public class RecueilEtatDTO
    {
        public EtatRecueil Etat { get; set; }
    }

    public class SeanceBaseDTO
    {
        public string SeanceId { get; set; }
        public EtatSeance Etat { get; set; }
        public string Crpcen { get; set; }
        public string OfficeInstrumentaire { get; set; }
        public string Objet { get; set; }
        /// <summary>
        /// These dates are nullable, so a date missing from the JSON stays null.
        /// </summary>
        public DateTime? DateInitialisation { get; set; }
        public DateTime? DateDemarrage { get; set; }
        public DateTime? DateCloture { get; set; }
        public DateTime? DatePurge { get; set; }
    }

    public class SeancesBaseDTO
    {
        public SeanceBaseDTO[] Liste { get; set; }
    }

    /// <summary>
    /// Métadonnées d'une séance (acte à signer à distance).
    /// </summary>
    public class ActeADistanceDTO
    {
        public string SeanceId { get; set; }
        public string ChronoOffice { get; set; }
        public EtatSeance Etat { get; set; }
        /// <summary>
        /// Free-form key/value pairs, and this class fixes none of the keys.
        /// </summary>
        public Dictionary<string, string> MetaDatasSeance { get; set; }
    }

    public class FluxSeanceDTO
    {
        public string HashBase64 { get; set; }
        public string Flux { get; set; }
    }

    public class FluxAadDTO
    {
        public string Flux { get; set; }
    }

    public class GetFluxSeanceDTO
    {
        public string HashBase64 { get; set; }
        public string Flux { get; set; }
        /// <summary>The session's unfinished deed: the flux (the business core's name for it).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FluxActeImparfait { get => Flux; set => Flux = value; }
        /// <summary>The participating notaries' signature collections (zipped base64 flux).</summary>
        public List<string> FluxRecueils { get; set; }
    }

    public class GetFluxRecueilDTO
    {
        public string Flux { get; set; }
        /// <summary>
        /// Same alias pattern as FluxActeImparfait: it is another name for Flux and is never
        /// serialised itself.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FluxRecueil { get => Flux; set => Flux = value; }
    }

    public class PostRecueilClientDTO
    {
        public string IdSeance { get; set; }
        public Environnement Environnement { get; set; }
        public string Flux { get; set; }
        public string LRA { get; set; }
        public string SSII { get; set; }
        public string VersionLRA { get; set; }
    }
}
