/*
 * Serializable enums used in Transim XML exchange: a French yes/no, and DPE grades from A to I.
 */
namespace Ralbenex.WinNotaires.TransimExchange
{
    [System.Serializable]
    public enum BoolFr
    {
        @oui,

        @non,
    }

    [System.Serializable]
    public enum DPETransim
    {
        /// <summary>
        /// An empty XML value serializes and deserializes as member _, which is the default zero
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("")]
        _,

        A,

        B,

        C,

        D,

        E,

        F,

        G,

        H,

        I,
    }
}
