/*
 * Plain data classes for the Minutier's deed, note, mention, rights and diagnostic calls, mapped
 * to JSON by property name. They fall into groups: reports that wrap a RapportEtat or an array of
 * RegleDTO results, rights read as DroitDTO and written as SetDroitDTO, search and list results
 * wrapped in a single array property, and Post bodies that send a flux or a download request. The
 * enumerated values come from the Enumerations namespace. No class checks its values, so every
 * rule about them lies with the code that fills or reads these objects.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO
{
    // Corps JSON des opérations du Minutier sur les actes, notes, mentions, droits et diagnostics.

    public class RapportEtatDTO
    {
        public RapportEtat Etat { get; set; }
    }

    public class RegleDTO
    {
        public string Code { get; set; }
        public string Libelle { get; set; }
        public StatutRegle Statut { get; set; }
        /// <summary>
        /// One rule's error messages. This may be null or empty when the JSON gives none.
        /// </summary>
        public string[] Erreurs { get; set; }
    }

    public class RapportReglesConformiteDTO
    {
        public string ChronoMicen { get; set; }
        public RegleDTO[] Regles { get; set; }
    }

    public class RapportReglesPreValidationDTO
    {
        /// <summary>
        /// Overall outcome as a plain bool, while each rule in Regles keeps its own StatutRegle.
        /// </summary>
        public bool Statut { get; set; }
        public string Flux { get; set; }
        public RegleDTO[] Regles { get; set; }
    }

    public class FluxDTO
    {
        public string Flux { get; set; }
    }

    public class FluxPreuveDTO
    {
        public string Preuve { get; set; }
    }

    public class DroitDTO
    {
        public Fonction Fonction { get; set; }
        /// <summary>
        /// The level is typed as a storage place (LieuStockage), the same enum as
        /// ActeResultTypeDTO.LieuStockage.
        /// </summary>
        public LieuStockage Niveau { get; set; }
    }

    public class SetDroitDTO
    {
        /// <summary>
        /// This adds the on/off value to Fonction and Niveau, which the read-only DroitDTO does not
        /// have.
        /// </summary>
        public bool Autorisation { get; set; }
        public Fonction Fonction { get; set; }
        public LieuStockage Niveau { get; set; }
    }

    public class UtilisateurSacreDroitsDTO
    {
        public string Crpcen { get; set; }
        public string IdCollaborateur { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Type { get; set; }
        public DroitDTO[] Droits { get; set; }
    }

    /// <summary>
    /// This is the write counterpart of UtilisateurSacreDroitsDTO, and it has no Crpcen field.
    /// </summary>
    public class UtilisateurSacreSetDroitsDTO
    {
        public string IdCollaborateur { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Type { get; set; }
        public SetDroitDTO[] Droits { get; set; }
    }

    public class ActeResultTypeDTO
    {
        public string ChronoMicen { get; set; }
        public string ChronoOffice { get; set; }
        public string Libelle { get; set; }
        /// <summary>
        /// The deed dates are plain strings, so this class does not parse or check them.
        /// </summary>
        public string DateEtablissement { get; set; }
        public string DateSignature { get; set; }
        public string DateDepot { get; set; }
        public RapportEtat Etat { get; set; }
        public LieuStockage LieuStockage { get; set; }
    }

    public class RechercheActeResultTypeDTO
    {
        /// <summary>
        /// Search hits come wrapped in a single Content array, and GetListeNoteDTORoot does the
        /// same with Items.
        /// </summary>
        public ActeResultTypeDTO[] Content { get; set; }
    }

    public class RapportDiagnosticDTO
    {
        public DiagEtendue Etendue { get; set; }
        public string Version { get; set; }
        public string[] Anomalies { get; set; }
    }

    public class OfficeDTO
    {
        public string Crpcen { get; set; }
        public string Nom { get; set; }
        public string EtatAbonnement { get; set; }
    }

    public class GetListeNoteDTO
    {
        public string ChronoMicen { get; set; }
        /// <summary>
        /// Index is a string here and in PostMentionClientDTO, but an int in PostTelechargementDTO.
        /// </summary>
        public string Index { get; set; }
        public string Libelle { get; set; }
        public string DateSignature { get; set; }
        public RapportEtat Etat { get; set; }
    }

    public class GetListeNoteDTORoot
    {
        public GetListeNoteDTO[] Items { get; set; }
    }

    public class PostActeClientDTO
    {
        public string ChronoOffice { get; set; }
        public string IdSeance { get; set; }
        public Environnement Environnement { get; set; }
        public LieuStockage LieuStockage { get; set; }
        public string Flux { get; set; }
        public string LRA { get; set; }
        public string SSII { get; set; }
        public string VersionLRA { get; set; }
    }

    /// <summary>
    /// Unlike the other Post bodies, it has no LRA, SSII or VersionLRA fields and no DTO suffix in
    /// its name.
    /// </summary>
    public class PostActeScellementClient
    {
        public Environnement Environnement { get; set; }
        public LieuStockage LieuStockage { get; set; }
        public string Flux { get; set; }
    }

    public class PostNoteClientDTO
    {
        public string ChronoMicen { get; set; }
        public string Libelle { get; set; }
        public Environnement Environnement { get; set; }
        public string Flux { get; set; }
        public string LRA { get; set; }
        public string SSII { get; set; }
        public string VersionLRA { get; set; }
    }

    public class PostMentionClientDTO
    {
        public string ChronoMicen { get; set; }
        public string Index { get; set; }
        public Environnement Environnement { get; set; }
        public string Flux { get; set; }
        public string LRA { get; set; }
        public string SSII { get; set; }
        public string VersionLRA { get; set; }
    }

    public class PostPreValidationClientDTO
    {
        public string Flux { get; set; }
    }

    public class PostTelechargementDTO
    {
        public string ChronoMicen { get; set; }
        /// <summary>
        /// An index taken from GetListeNoteDTO must be parsed to an int before it is set here.
        /// </summary>
        public int Index { get; set; }
        public Environnement Environnement { get; set; }
    }
}
