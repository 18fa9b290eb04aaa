/*
 * Enumerations read and written by XmlSerializer for the 2007/06 format. A member with an XmlEnum
 * attribute is written as that attribute's text, which may hold spaces and accents; a member
 * without one, such as Autre or PDF, is written as its own name.
 */
namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    using System;
    using System.Xml.Serialization;

    // Schema enumerations of the 2007/06 format, rebuilt from their users (the XSDs are not in the sources).

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public enum NatureActeType
    {
        /// <summary>
        /// Reading text that matches no XmlEnum value or member name makes XmlSerializer throw an
        /// InvalidOperationException, so the strings must match the XML exactly, accents and case
        /// included.
        /// </summary>
        [XmlEnum("Droit de la famille")]
        Droitdelafamille,
        [XmlEnum("Droit des entreprises")]
        Droitdesentreprises,
        [XmlEnum("Droit immobilier")]
        Droitimmobilier,
        [XmlEnum("Droit rural")]
        Droitrural,
        [XmlEnum("Droit des collectivités locales")]
        Droitdescollectivitéslocales,
        Autre,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public enum NatureMentionType
    {
        /// <summary>
        /// Written exactly as named, capitals and underscores included.
        /// </summary>
        EXECUTOIRE,
        ANNULATION,
        PUBLICATION,
        RECTIFICATION,
        LEGALE_COPIE_EXECUTOIRE,
        LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE,
        LEGALE_JUGEMENT_HOMOLOGATION,
        LEGALE_JUGEMENT_SEPARATION_BIENS,
        LEGALE_QUITTANCE_ENREGISTREMENT,
        LEGALE_AUTRE,
    }

    /// <summary>
    /// This enumeration belongs to the parties namespace, not the one of the other three.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public enum RegimeMatrimonialType
    {
        [XmlEnum("Cté réduite aux acquêts")]
        Ctéréduiteauxacquêts,
        [XmlEnum("Cté de meubles et acquêts")]
        Ctédemeublesetacquêts,
        [XmlEnum("Cté universelle")]
        Ctéuniverselle,
        [XmlEnum("Rég de séparation de biens")]
        Régdeséparationdebiens,
        [XmlEnum("Rég de participation aux acquêts")]
        Régdeparticipationauxacquêts,
        [XmlEnum("Cté légale")]
        Ctélégale,
        [XmlEnum("Cté conventionnelle")]
        Ctéconventionnelle,
        [XmlEnum("Pacte civil de solidarité")]
        Pactecivildesolidarité,
        Autre,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2007/06")]
    public enum FormatAnnexeType
    {
        PDF,
        TIFF,
        JPEG,
        PNG,
        Autre,
    }
}
