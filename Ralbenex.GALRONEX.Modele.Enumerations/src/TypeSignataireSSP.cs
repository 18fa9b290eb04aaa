namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

    /// <summary>
    /// Qualité qu'a le signataire lorsqu'il signe un document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeSignataireSSP", Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum TypeSignataireSSP
    {
        /// <summary>
        /// Personne lambda qui signe sans une qualité particulière
        /// </summary>
        [Description("Le signataire est une personne lambda")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lambda,

        /// <summary>
        /// Notaire
        /// </summary>
        [Description("Le signataire est un notaire")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notaire,

        /// <summary>
        /// Clerc
        /// </summary>
        [Description("Le signataire est un clerc")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clerc
    }
}
