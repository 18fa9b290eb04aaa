using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Values are explicit and 6 is skipped, so an integer 6 maps to no member. Members travel by
    /// name, but stored or cast integers rely on these numbers.
    /// </summary>
    [DataContract]
    public enum DocumentType
    {
        [EnumMember] Acte = 0,
        [EnumMember] AnnexeRecapitulative = 1,
        [EnumMember] Annexe = 2,
        [EnumMember] MentionPosterieureASigner = 3,
        [EnumMember] MentionPosterieure = 4,
        [EnumMember] MentionConformite = 5,
        [EnumMember] MentionEntete = 7,
        [EnumMember] MentionExecutoire = 8,
        [EnumMember] MentionDelivrance = 9,
        [EnumMember] NoteASigner = 10,
        [EnumMember] Note = 11,
        [EnumMember] CorpsRecueil = 12,
        [EnumMember] SignaturePartieDansRecueil = 13,
        [EnumMember] AnnexeMentionPosterieure = 14,
        [EnumMember] AnnexeNote = 15,
        [EnumMember] CopieAuthentiqueDematerialiseeAssemblee = 16,
        [EnumMember] DocumentSSP = 17,
        [EnumMember] PageDeGarde = 18,
        [EnumMember] ActeSSP = 19,
        [EnumMember] AnnexeActeSSP = 20,
        [EnumMember] MentionManuscriteActeSSP = 21,
        [EnumMember] Metadonnee = 22,
        [EnumMember] Pied = 23,
        // The names the PDF documents (009) use for the same types.
        MentionASigner = MentionPosterieureASigner,
        MentionCopieComplete = MentionConformite,
        MentionCopieDelivreEnExecutoire = MentionDelivrance,
        // Names used by the business core (001).
        ACTE_PDF = Acte,
        CorpsActe = MentionPosterieure, // the body of a later mention (001 OSFModelExtensionSchemaV4.AddDocuments reads it as a mention)
        CorpsNote = NoteASigner, // the body of the note to sign (003 extracts it as NoteASigner; 001 AddDocuments builds it as a Note, which Documents.NoteASigner reads)
        AnnexeMention = AnnexeMentionPosterieure,
        CorpsDocumentDAdministration = MentionPosterieureASigner, // the body of the mention to deposit (003 extracts it as MentionPosterieureASigner; 001 AddDocuments builds it as a MentionPosterieure, which Documents.MentionPosterieureASigner reads)
        [EnumMember] Minute = 25,
        RECUEIL_NATIONAL = CorpsRecueil
    }
}
