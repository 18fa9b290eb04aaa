namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Zero-valued "_" writes an empty right code when nothing was chosen.
    /// </summary>
    [Serializable]
    public enum Enum_Type_Droit
    {
        [Description("")]
        [XmlEnum("")]
        _,

        [Description("Toute propriété")]
        [XmlEnum("TP")]
        TP,
        
        /// <summary>
        /// Two-letter codes come from the right and the indivision flag, e.g. NI is bare ownership
        /// held jointly.
        /// </summary>
        [Description("Nue-propriété en indivision")]
        [XmlEnum("NI")]
        NI,
        
        [Description("Nue-propriété")]
        [XmlEnum("NP")]
        NP,

        [Description("Indivision en pleine propriété")]
        [XmlEnum("PI")]
        PI,
        
        [Description("Droit d'usage et d'habitation")]
        [XmlEnum("UH")]
        UH,
        
        [Description("Usufruit en indivision")]
        [XmlEnum("UI")]
        UI, 

        [Description("Usufruit")]
        [XmlEnum("US")]
        US
    }
}
