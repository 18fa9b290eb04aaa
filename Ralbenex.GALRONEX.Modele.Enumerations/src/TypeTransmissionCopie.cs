namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using System.Runtime.Serialization;
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

    /// <summary>
    /// Type de transmission des copies entre la plateforme et les postes des utilisateurs
    /// </summary>
    [DataContract(Name = "TypeTransmissionCopie", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum TypeTransmissionCopie
    {
        /// <summary>
        /// La transmission se réalise sous la forme d'embarquer les copies lors de la synchronisation
        /// </summary>
        [Description("Transmission par recopie de fichier")]
        [EnumMember()]
        CopieDeFichier,

        /// <summary>
        /// La transmission se réalise en base64 par WCF
        /// </summary>
        [Description("Transmission par service WCF du flux en base64")]
        [EnumMember()]
        FluxB64ParWCF
    }
}
