namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using System;
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

    /// <summary>
    /// Type de liasse pour un document électronique dans le cadre de la SSP.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeLiasseSSP", Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum TypeLiasseSSP
    {
        /// <summary>
        /// Un document isolé
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ComponentModel.Description("Liasse de documents en vrac")]
        LiasseDocumentsVrac,

        /// <summary>
        /// Un acte et ses pièces annexées
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.ComponentModel.Description("Liasse contenant un acte SSP et ses annexes")]
        LiasseActeSSP
    }

    /// <summary>
    /// Type d'obtention des copies lors de la synchronisation.
    /// </summary>
    public enum TypeObtentionCopieSynchronisation : int
    {
         /// <summary>
        /// Ne pas obtenir les copies lors de la synchronisation
        /// </summary>
        [System.ComponentModel.Description("Pas d'obtention des copies")]
        NePasObtenirLesCopies = 0,

        /// <summary>
        /// Obtenir les copies lors de la synchronisation
        /// </summary>
        [System.ComponentModel.Description("Obtenir les copies")]
        ObtenirLesCopies,

        /// <summary>
        /// Demander si les copies doivent être obtenues lors de la synchronisation
        /// </summary>
        [System.ComponentModel.Description("Demander si les copies doivent être obtenues")]
        DemanderSiObtenirCopies
    }
}
