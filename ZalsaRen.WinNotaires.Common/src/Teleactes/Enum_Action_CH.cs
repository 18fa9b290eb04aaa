/*
 * Pairs each action with a display label through Description and a one-letter XML code through
 * XmlEnum, which here always equals the member name. RPU has no XmlEnum, so XmlSerializer writes
 * it as its member name, the three letters RPU. The empty member `_` is zero, so an unset field of
 * this type serializes as empty text.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_Action_CH
    {
        /// <summary>
        /// This is the zero value and so the default; its Description and its XML text are both
        /// empty.
        /// </summary>
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Acte de vente")]
        [XmlEnum("P")]
        P, 

        [Description("Réquisition HF")]
        [XmlEnum("H")]
        H, 

        /// <summary>
        /// The label here is only the letter itself, unlike the other members.
        /// </summary>
        [Description("C")]
        [XmlEnum("C")]
        C, 

        [Description("Réquisition Complémentaire")]
        [XmlEnum("F")]
        F,

        [Description("Formalite Inscription Type")]
        [XmlEnum("V")]
        V,

        [Description("Formalite Radiation Type")]
        [XmlEnum("W")]
        W,

        [Description("Avenant")]
        [XmlEnum("A")]
        A,

        [Description("Convention de rechargement")]
        [XmlEnum("M")]
        M,

        [Description("Radiation simplifiée")]
        [XmlEnum("R")]
        R,

        [Description("Renouvellement")]
        [XmlEnum("N")]
        N,

        [Description("Requisition Administrative")]
        [XmlEnum("Z")]
        Z,

        [Description("Regularisations")]
        [XmlEnum("G")]
        G,

        [Description("Attestations après décès")]
        [XmlEnum("T")]
        T,

        [Description("Servitudes")]
        [XmlEnum("S")]
        S,

        [Description("Demande de copie")]
        [XmlEnum("D")]
        D,
        /// <summary>Action type that 048 Depots/DepotSend sets for a TypeDepot.RPU filing; its one-letter CH code is not in the first commit.</summary>
        [Description("RPU")] RPU
    }
}
