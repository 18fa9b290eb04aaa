/*
 * Kinds of SSP document. Attributes tie each kind to a display label, a signature file name and a
 * DocumentType value.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum TypeDocumentSSP
    {
        // NE PAS CHANGER L'ORDRE DES ENUMS !!! Incidence sur la propriété 'TypeDocumentOrigine' de l'entité 'Document'
        [System.ComponentModel.Description("Document simple à signer électroniquement")]
        [NomFichierSignatureSSP("SignatureDefaut")]
        [DocumentType(DocumentType.DocumentSSP)]
        [EnumMember]
        DocumentVrac = 0,
        /// <summary>
        /// Description is qualified as System.ComponentModel.Description because the imported
        /// Attributes namespace also defines a Description, and the plain name would be ambiguous.
        /// </summary>
        [System.ComponentModel.Description("Acte SSP")]
        [NomFichierSignatureSSP("SignatureActeSSPDefaut")]
        [DocumentType(DocumentType.ActeSSP)]
        [EnumMember]
        ActeSSP = 1,
        [System.ComponentModel.Description("Annexe acte SSP")]
        [NomFichierSignatureSSP("")]
        [DocumentType(DocumentType.AnnexeActeSSP)]
        [EnumMember]
        AnnexeSSP = 2,
        [System.ComponentModel.Description("Mention manuscrite acte SSP")]
        [NomFichierSignatureSSP("")]
        [DocumentType(DocumentType.MentionManuscriteActeSSP)]
        [EnumMember]
        MentionManuscriteSSP = 3,
    }
}
