/*
 * Error code for a request. 0 means no error, so a default value reads as success. Codes 1 to 3
 * cover malformed, unauthenticated and unauthorised requests, and codes 4 to 6 cover mentions or
 * notes missing from Micen and Micen platform errors.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract]
    public enum TypeErreur
    {
        [Description("Pas d'erreur"), EnumMember]
        PasDErreur = 0,
        [Description("Requête mal formulée"), EnumMember]
        RequeteMalFormulee = 1,
        [Description("Utilisateur pas authentifié"), EnumMember]
        PasAuthentifie = 2,
        [Description("Utilisateur n'a pas les droits"), EnumMember]
        PasLesDroits = 3,
        [Description("Mention non présente sur la plateforme Micen"), EnumMember]
        MentionNonPresentePlateforme = 4,
        [Description("Erreur de la plateforme Micen"), EnumMember]
        ErreurPlateforme = 5,
        [Description("Note non présente sur la plateforme Micen"), EnumMember]
        NoteNonPresentePlateforme = 6,
    }
}
