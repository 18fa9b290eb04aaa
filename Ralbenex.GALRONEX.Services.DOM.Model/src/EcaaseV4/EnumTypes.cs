/*
 * Declares the enumerations that map schema string values to CLR members for the 2016/04 flux and
 * its commun namespace. XmlEnum gives the exact text that is read and written, spaces and accents
 * included, while members without it use their own names as their XML text, as with Autre, madame
 * or PDF. Parsing compares that text exactly, so a flux value in any other spelling or case fails
 * to deserialize.
 */
namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System;
    using System.Xml.Serialization;

    // Schema enumerations of the 2016/04 format, rebuilt from their users (the XSDs are not in the sources).
    // Members marked XmlIgnore are other names that callers use for the same value; they are never written.

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum NotaireType {
        /// <summary>
        /// The text contains a space, so a flux reading Notaire Instrumentaire deserializes to
        /// NotaireInstrumentaire, whose value is 0.
        /// </summary>
        [XmlEnum("Notaire Instrumentaire")]
        NotaireInstrumentaire,
        [XmlEnum("Notaire Participant")]
        NotaireParticipant,
        /// <summary>The recueil kept by the instrumentary notary (destinataire certifié par un AUT).</summary>
        [XmlIgnore()]
        AU = NotaireInstrumentaire,
        /// <summary>
        /// NotaireConcours has the value 1, the same as NotaireParticipant, so a comparison against
        /// either name succeeds for the same parsed value.
        /// </summary>
        [XmlIgnore()]
        NotaireConcours = NotaireParticipant,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum NatureActeType {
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
        /// <summary>
        /// Autre has no XmlEnum, so its XML text is the member name itself.
        /// </summary>
        Autre,
        /// <summary>
        /// Each alias takes the value of the member it names. For example Droit_immobilier equals
        /// Droitimmobilier, which counts 0, 1, 2 from the first member.
        /// </summary>
        [XmlIgnore()] Droit_famille = Droitdelafamille,
        [XmlIgnore()] Droit_entreprise = Droitdesentreprises,
        [XmlIgnore()] Droit_immobilier = Droitimmobilier,
        [XmlIgnore()] Droit_rural = Droitrural,
        [XmlIgnore()] Droit_col_locale = Droitdescollectivitéslocales,
        [XmlIgnore()] AutreType = Autre,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum NatureMentionType {
        [XmlEnum("Délivrance d'une copie exécutoire")]
        Délivrancedunecopieexécutoire,
        [XmlEnum("Notification de l'endossement de la copie exécutoire")]
        Notificationdelendossementdelacopieexécutoire,
        [XmlEnum("Jugement d'homologation")]
        Jugementdhomologation,
        [XmlEnum("Jugement de séparation de biens")]
        Jugementdeséparationdebiens,
        [XmlEnum("Quittance d'enregistrement")]
        Quittancedenregistrement,
        [XmlEnum("Publicité foncière")]
        Publicitéfoncière,
        Autre,
    }

    /// <summary>
    /// The lower-case member names are written as they stand, so monsieur is the exact text, and
    /// Monsieur would fail to parse.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public enum CiviliteType {
        madame,
        mademoiselle,
        monsieur,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public enum RegimeMatrimonialType {
        /// <summary>
        /// The XmlEnum texts keep the schema abbreviations. Cté légale parses to CtéLégale, the
        /// sixth member, whose value is 5.
        /// </summary>
        [XmlEnum("Cté réduite aux acquêts")]
        CtéRéduiteAuxAcquêts,
        [XmlEnum("Cté de meubles et acquêts")]
        CtédeMeublesEtAcquêts,
        [XmlEnum("Cté universelle")]
        CtéUniverselle,
        [XmlEnum("Rég de séparation de biens")]
        RégDeSéparationDeBiens,
        [XmlEnum("Rég de participation aux acquêts")]
        RégDeParticipationAuxAcquêts,
        [XmlEnum("Cté légale")]
        CtéLégale,
        [XmlEnum("Cté conventionnelle")]
        CtéConventionnelle,
        [XmlEnum("Pacte civil de solidarité")]
        PacteCivilDeSolidarité,
        Autre,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum FormatAnnexeType {
        PDF,
        TIFF,
        JPEG,
        PNG,
        Autre,
    }

    /// <summary>
    /// A single-member enumeration: a field of this type can only carry the text
    /// DonneesSigneesCommunes.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum DonneesSigneesCommunesIDType {
        DonneesSigneesCommunes,
    }

    [Serializable(), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public enum DonneesTechniquesActeIDType {
        DonneesTechniquesActe,
    }

    /// <summary>
    /// Choice identifier for KeyInfoType.Items in the xmldsig namespace, with one entry naming the
    /// element each item came from. IncludeInSchema false keeps it out of exported schemas.
    /// </summary>
    [Serializable(), XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#", IncludeInSchema = false)]
    public enum ItemsChoiceType2 {
        /// <summary>
        /// The text ##any: marks items captured by XmlAnyElement, meaning a KeyInfo child that
        /// matches none of the named elements.
        /// </summary>
        [XmlEnum("##any:")]
        Item,
        KeyName,
        KeyValue,
        MgmtData,
        PGPData,
        RetrievalMethod,
        SPKIData,
        X509Data,
    }
}
