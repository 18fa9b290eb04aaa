/*
 * Defines the party and witness records of a recueil as classes ready for XmlSerializer.
 * PartiesTemoinsType groups three repeated lists: natural persons, representatives and legal
 * persons. Each record carries its own civil status or company data and an AdresseType, and coded
 * values use ValeurReferentielType. Properties become child elements by name, and id, Code,
 * Referentiel and Libelle become attributes. The Specified flags follow the XmlSerializer pattern:
 * a false flag leaves the matching optional value out on write, and reading sets the flag when the
 * element was present.
 */
using System;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Flux.DTO
{
    // The program's own copies of the party classes of the 2016/04 schema (Services.DOM.Model.EcaaseV4),
    // same members; Flux.Extensions converts between the two.

    [Serializable]
    public class PartiesTemoinsType
    {
        /// <summary>
        /// With XmlElement and no wrapper, each person is a repeated ClientPersonnePhysique element
        /// straight under PartiesTemoins; a null or empty array writes none.
        /// </summary>
        [XmlElement("ClientPersonnePhysique")]
        public PersonnePhysiqueType[] ClientPersonnePhysique { get; set; }
        [XmlElement("ClientPersonneRepresentant")]
        public PersonneRepresentantType[] ClientPersonneRepresentant { get; set; }
        [XmlElement("ClientPersonneMorale")]
        public PersonneMoraleType[] ClientPersonneMorale { get; set; }
    }

    [Serializable]
    public class PersonnePhysiqueType
    {
        /// <summary>
        /// The representative is held as plain text here, not as a nested PersonneRepresentantType.
        /// </summary>
        public string PersonneRepresentant { get; set; }
        public string Qualite { get; set; }
        public string Profession { get; set; }
        /// <summary>
        /// RegimeMatrimonial is written only when RegimeMatrimonialSpecified is true.
        /// </summary>
        public RegimeMatrimonialType RegimeMatrimonial { get; set; }
        /// <summary>
        /// The flag never appears in the XML itself; it only decides whether RegimeMatrimonial is
        /// written.
        /// </summary>
        [XmlIgnore]
        public bool RegimeMatrimonialSpecified { get; set; }
        public string NomConjoint { get; set; }
        public EtatCivilPersonnePhysiqueType EtatCivil { get; set; }
        public AdresseType Adresse { get; set; }
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    public class PersonneRepresentantType
    {
        public string Qualite { get; set; }
        public EtatCivilPersonneRepresentantType EtatCivil { get; set; }
        public AdresseType Adresse { get; set; }
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    public class PersonneMoraleType
    {
        public string PersonneRepresentant { get; set; }
        public string Qualite { get; set; }
        public string RaisonSociale { get; set; }
        public ValeurReferentielType CategorieJuridique { get; set; }
        public string Immatriculation { get; set; }
        public string VilleSiegeSocial { get; set; }
        public ValeurReferentielType SituationRcs { get; set; }
        public string Sigle { get; set; }
        public string DateDepotStatuts { get; set; }
        public string LieuDepotStatuts { get; set; }
        public AdresseType Adresse { get; set; }
        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    public class EtatCivilPersonnePhysiqueType
    {
        public CiviliteType Civilite { get; set; }
        public string Nom { get; set; }
        /// <summary>
        /// No Specified flag goes with this date, so it is always written, even when left at
        /// DateTime.MinValue; the representative's birth date, by contrast, can be left out.
        /// </summary>
        public DateTime DateNaissance { get; set; }
        public string CommuneNaissance { get; set; }
        public string DepartementNaissance { get; set; }
        public string LibellePaysNaissance { get; set; }
        /// <summary>
        /// First names sit inside a Prenoms wrapper with one Prenom element each; with IsNullable
        /// false, a null entry is skipped, not written as nil.
        /// </summary>
        [XmlArrayItem("Prenom", IsNullable = false)]
        public PrenomsTypePrenom[] Prenoms { get; set; }
    }

    [Serializable]
    public class EtatCivilPersonneRepresentantType
    {
        public CiviliteType Civilite { get; set; }
        public string Nom { get; set; }
        public DateTime DateNaissance { get; set; }
        /// <summary>
        /// While false, DateNaissance is left out of the XML whatever its value.
        /// </summary>
        [XmlIgnore]
        public bool DateNaissanceSpecified { get; set; }
        public string CommuneNaissance { get; set; }
        public string DepartementNaissance { get; set; }
        public string LibellePaysNaissance { get; set; }
        [XmlArrayItem("Prenom", IsNullable = false)]
        public PrenomsTypePrenom[] Prenoms { get; set; }
    }

    [Serializable]
    public class PrenomsTypePrenom
    {
        /// <summary>
        /// The id becomes an attribute and Libelle the element's text, so a first name reads as a
        /// Prenom element with an id attribute around the name.
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }
        [XmlText]
        public string Libelle { get; set; }
    }

    [Serializable]
    public class AdresseType
    {
        public string AdresseLigne2 { get; set; }
        public string AdresseLigne3 { get; set; }
        public string VoieNumero { get; set; }
        public string VoieExtension { get; set; }
        public ValeurReferentielType VoieType { get; set; }
        public string Voie { get; set; }
        public string LieuDit { get; set; }
        public string CodePostal { get; set; }
        public string Localite { get; set; }
        public string Pays { get; set; }
    }

    [Serializable]
    public class ValeurReferentielType
    {
        /// <summary>
        /// All three members are attributes, so a coded value is written as an empty element that
        /// carries them.
        /// </summary>
        [XmlAttribute]
        public string Code { get; set; }
        [XmlAttribute]
        public string Referentiel { get; set; }
        [XmlAttribute]
        public string Libelle { get; set; }
    }
}
