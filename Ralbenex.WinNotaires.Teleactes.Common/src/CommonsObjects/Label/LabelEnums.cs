/*
 * Enumerations for label fields that pair each member's XML text, set through XmlEnumAttribute,
 * with a French description: sending system, file type, flow type and user type. Member names
 * equal their XML codes, so serialized output carries the same one- or two-letter code. No member
 * has an explicit value, so each underlying integer follows declaration order.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label
{
    /// <summary>
    /// Only one sending system is defined, so XML carrying any other code cannot be deserialized
    /// into this type.
    /// </summary>
    [System.Serializable()]
    public enum Code_Systeme_Emetteur_Type
    {
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        [Description("Planete")]       
        P
    }

    /// <summary>
    /// File types keyed by one letter; inserting a member before others renumbers the later ones,
    /// which changes any value stored as an integer while the XML text stays the same.
    /// </summary>
    [System.Serializable()]
    public enum Code_Type_Dossier_Type
    {
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        [Description("Acte de vente")]
        P,
        
        [System.Xml.Serialization.XmlEnumAttribute("H")]
        [Description("Requisition HF")]
        H,
        
        [System.Xml.Serialization.XmlEnumAttribute("W")]
        [Description("Radiation")]
        W,
        
        [System.Xml.Serialization.XmlEnumAttribute("V")]
        [Description("Inscription")]
        V,

        [System.Xml.Serialization.XmlEnumAttribute("A")]
        [Description("Avenant")]
        A,

        [System.Xml.Serialization.XmlEnumAttribute("R")]
        [Description("Radiation Simplifiée")]
        R,

        [System.Xml.Serialization.XmlEnumAttribute("N")]
        [Description("Convention Rechargement")]
        N,

        [System.Xml.Serialization.XmlEnumAttribute("M")]
        [Description("Renouvellement Inscription")]
        M,

        [System.Xml.Serialization.XmlEnumAttribute("Z")]
        [Description("Requisition Administrative")]
        Z,

        [System.Xml.Serialization.XmlEnumAttribute("G")]
        [Description("Regularisations")]
        G,

        [System.Xml.Serialization.XmlEnumAttribute("T")]
        [Description("Attestations après décès")]
        T,

        [System.Xml.Serialization.XmlEnumAttribute("S")]
        [Description("Servitudes")]
        S
        
    }

    /// <summary>
    /// Flow types keyed by two-letter codes such as DO or FT; serialized XML holds these codes, not
    /// the member's integer value.
    /// </summary>
    [System.Serializable()]
    public enum Code_Type_Flux_Type
    {
        [System.Xml.Serialization.XmlEnumAttribute("DO")]
        [Description("Dossier:Contient le dossier reçu de l'émetteur dans Télé@ctes usagers")]
        DO,
        
        [System.Xml.Serialization.XmlEnumAttribute("AR")]
        [Description("AR:Réponse Dossier inexploitable mise à disposition de Planète")]
        AR,

        [System.Xml.Serialization.XmlEnumAttribute("RI")]
        [Description("Réponse d'intégration Fidji : Contient la réponse d'intégration venant de Fidji et retransmise à l'émetteur via Téléactes Gestion et Téléactes Usagers")]
        RI,

        [System.Xml.Serialization.XmlEnumAttribute("SI")]
        [Description("Réponse CH transmise par Téléactes à l'émetteur")]
        SI,

        [System.Xml.Serialization.XmlEnumAttribute("DP")]
        [Description("Dépôt : Créé par Téléactes Usagers.Contient le dépôt pour Téléactes Gestion")]
        DP,

        [System.Xml.Serialization.XmlEnumAttribute("DF")]
        [Description("Dossier Fidji :Contient le dossier transmis par Téléactes Gestion à Fidji")]
        DF,

        [System.Xml.Serialization.XmlEnumAttribute("RH")]
        [Description("Réponse CH : Flux contenant la réponse CH venant de Fidji.Concerne une action CH")]
        RH,
        
        [System.Xml.Serialization.XmlEnumAttribute("PU")]
        [Description("Acquittement Purge : Flux contenant l'acquittement de Téléactes Gestion à destination de Fidji.Concerne une action CH")]
        PU,
        
        [System.Xml.Serialization.XmlEnumAttribute("FT")]
        [Description("Facture dématérialisée")]
        FT
    }

    /// <summary>
    /// Only N and A exist, so an XML value with any other letter cannot be read into this enum.
    /// </summary>
    [System.Serializable()]
    public enum Code_Type_Usager_Type
    {
        [System.Xml.Serialization.XmlEnumAttribute("N")]
        [Description("Notaire")]
        N,

        [System.Xml.Serialization.XmlEnumAttribute("A")]
        [Description("Autres")]
        A
    }
}
