namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
    using System.Runtime.Serialization;

    /// <summary>
    /// Version d'un service exposé
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "VersionService", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum VersionService
    {
        /// <summary>
        /// V0
        /// </summary>
        [Description("V0")]
        [EnumMember()]
        V0 = 0,

        /// <summary>
        /// V1
        /// </summary>
        [Description("V1")]
        [EnumMember()]
        V1 = 1,

        /// <summary>
        /// V2
        /// </summary>
        [Description("V2")]
        [EnumMember()]
        V2 = 2,

        /// <summary>
        /// V3
        /// </summary>
        [Description("V3")]
        [EnumMember()]
        V3 = 3,

        /// <summary>
        /// V4
        /// </summary>
        [Description("V4")]
        [EnumMember()]
        V4 = 4,

        /// <summary>
        /// V5
        /// </summary>
        [Description("V5")]
        [EnumMember()]
        V5 = 5
    }
}
