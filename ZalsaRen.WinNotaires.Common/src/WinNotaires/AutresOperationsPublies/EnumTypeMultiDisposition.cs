/*
 * Kinds of disposition in a multi-disposition deed, with their sub-headings. XmlEnum maps each
 * kind to an XML_ code for XmlSerializer, and Description gives its display text.
 */
namespace ZalsaRen.WinNotaires.Common.WinNotaires.AutresOperationsPublies {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Numbers run explicitly from 1 to 8 with no 0, so an unset value of this type is not any
    /// named kind.
    /// </summary>
    public enum EnumTypeMultiDisposition {
        [Description("Constitution de servitude")]
        [XmlEnum("XML_constitution_servitude")]
        ConstitutionServitude = 1,

        [Description("Renonciation ou extinction de charges précédemment publiées")]
        [XmlEnum("XML_renonciation_extinction_charges")]
        RenonciationExtinction = 2,

        [Description("Convention d'indivision")]
        [XmlEnum("XML_convention_indivision")]
        ConventionIndivision = 3,

        [Description("Pacte tontinier")]
        [XmlEnum("XML_pacte_tontinier")]
        PacteTontinier = 4,

        [Description("Pacte de préférence")]
        [XmlEnum("XML_pacte_preference")]
        PactePreference = 5,

        [Description("Droit d'usage et d'habitation")]
        [XmlEnum("XML_droit_usage_habitation")]
        DroitUsageHabitation = 6,

        [Description("Une intervention")]
        [XmlEnum("XML_intervention")]
        Intervention = 7,

        [Description("Une autre disposition")]
        [XmlEnum("XML_autres_operations_a_publier")]
        Autre = 8
    }

    /// <summary>
    /// Here `_` is 0, so an unset sub-heading means none; these members carry no XmlEnum and
    /// serialize under their names.
    /// </summary>
    public enum EnumTypeSousRubriqueMD {
        [Description("")]
        _ = 0,

        [Description("Faculté de rachat")]
        FaculteRachat = 1,

        [Description("Modification de l'état descriptif de division")]
        ModifEdd = 2,

        [Description("Suppression de l'état descriptif de division")]
        SuppressionEdd = 3
    }
}
