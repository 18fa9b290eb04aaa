/*
 * Data-contract enumeration of three rules for adding documents, each with a French display label;
 * EnumMember makes each member serialize under its own name.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract]
    public enum AutorisationAjoutDocumentDansOSF
    {
        [Description("Ne pas autoriser")][EnumMember] NePasAutoriser,
        [Description("Autoriser avant la fin de séance de lecture")][EnumMember] AutoriserDurantLaSeanceDeLecture,
        [Description("Autoriser tout le temps")][EnumMember] AutoriserToutLeTemps
    }
}
