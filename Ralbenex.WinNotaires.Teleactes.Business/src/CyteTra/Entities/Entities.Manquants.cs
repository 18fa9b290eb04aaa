// Flux classes of the Q@Ultima/CyteTra export that the first commit names but does not declare, written from their
// callers (the other generated classes and WinnotExchange/CyteTrate*Importer.cs), with only the members those use.
using System;
using System.Xml.Serialization;
using Teleactes = ZalsaRen.WinNotaires.Common.Teleactes;

namespace CyteTra.Entities
{
    /// <summary>
    /// Without an XmlElement name, each property is read and written as an element named exactly
    /// like the property, with a single beneficiary.
    /// </summary>
    public class Disposant_Beneficiaire_Type
    {
        public string disposant { get; set; }
        public string beneficiaire { get; set; }
    }

    public class Disposant_BeneficiaireN_Type
    {
        public string disposant { get; set; }
        /// <summary>
        /// Repeated beneficiaire elements, with no wrapper element, each become one array entry, in
        /// document order.
        /// </summary>
        [XmlElement("beneficiaire")] public string[] beneficiaire { get; set; }
    }

    public class Droits_Type
    {
        /// <summary>
        /// The hyphenated XML names are mapped onto the run-together property names.
        /// </summary>
        [XmlElement("article-cgi")] public Article_CGI_Type articlecgi { get; set; }
        [XmlElement("code-departement")] public string codedepartement { get; set; }
        [XmlElement("code-commune")] public string codecommune { get; set; }
        /// <summary>
        /// A non-nullable decimal with no Specified companion, so it is always written, as 0 when
        /// unset.
        /// </summary>
        [XmlElement("base-taxable")] public decimal basetaxable { get; set; }
    }

    public class Extrait_M1
    {
        /// <summary>
        /// An xs:date element: only the date part is written, and the time of day is dropped.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime date { get; set; }
        public string numero { get; set; }
    }

    public class Refus_Type
    {
        public string annee { get; set; }
        public string sequence { get; set; }
    }

    public class Redacteur_Type
    {
        public string nom { get; set; }
        [XmlElement("lieu-residence")] public string lieuresidence { get; set; }
    }

    public class Immeuble_Type
    {
        public string identifiant { get; set; }
        /// <summary>
        /// The enum has no Specified companion, so the element is always written, using the enum's
        /// default member when unset.
        /// </summary>
        [XmlElement("nature-immeuble")] public Teleactes.NatureImmeubleAvecSansEdd natureimmeuble { get; set; }
        public string description { get; set; }
        /// <summary>
        /// The arrays below take flat repeated elements, each with its own XML name and no
        /// surrounding list element.
        /// </summary>
        [XmlElement("adresse")] public Adresse_Type1[] adresse { get; set; }
        [XmlElement("volume")] public Volume_Type[] volume { get; set; }
        [XmlElement("lot")] public Lot_Type[] lot { get; set; }
        [XmlElement("autre-formalite-publiee")] public Autre_Formalite_Publiee_Type[] autreformalitepubliee { get; set; }
        [XmlElement("effet-relatif")] public Effet_Relatif_Type[] effetrelatif { get; set; }
    }

    public class Volume_Type
    {
        public string numero { get; set; }
        [XmlElement("cadastre")] public Reference_Cadastrale_Teleactes_Type[] cadastre { get; set; }
    }

    public class Lot_Type
    {
        public string numero { get; set; }
        public decimal surface { get; set; }
        /// <summary>
        /// The serializer's Specified pattern: while false, surface is not written; when reading,
        /// it is set to true if the element was present, which tells an absent surface from a real
        /// 0.
        /// </summary>
        [XmlIgnore] public bool surfaceSpecified { get; set; }
    }

    public class Effet_Relatif_Type
    {
        [XmlElement("code-ch-depot")] public string codechdepot { get; set; }
        public Reference_Formalite_Type reference { get; set; }
    }

    public class Reference_Cadastrale_Teleactes_Type
    {
        [XmlElement("code-departement")] public string codedepartement { get; set; }
        [XmlElement("code-commune")] public string codecommune { get; set; }
        public string commune { get; set; }
        public string quartier { get; set; }
        public string prefixe { get; set; }
        public string section { get; set; }
        /// <summary>
        /// The parcel parts and contenance-* areas are kept as text, with no numeric parsing.
        /// </summary>
        public string numero { get; set; }
        [XmlElement("contenance-ha")] public string contenanceha { get; set; }
        [XmlElement("contenance-ares")] public string contenanceares { get; set; }
        [XmlElement("contenance-ca")] public string contenanceca { get; set; }
        [XmlElement("ref-cadastrale-adresse-cadastre-non-renove")] public string refcadastraleadressecadastrenonrenove { get; set; }
        public bool jouissance { get; set; }
        /// <summary>
        /// Same pattern: jouissance is written only when this is true, so false is sent only on
        /// purpose.
        /// </summary>
        [XmlIgnore] public bool jouissanceSpecified { get; set; }
    }

    /// <summary>A reference to a published formality, in one of its three forms (type 1, type 2 or free text).</summary>
    public class Reference_Formalite_Type
    {
        /// <summary>
        /// The element name picks the type of each item: ref-type1 gives Ref_Type1_Type, ref-type2
        /// gives Ref_Type2_Type and ref-type3 a plain string. On writing, the runtime type picks
        /// the name back, and any other item type makes serialization fail.
        /// </summary>
        [XmlElement("ref-type1", typeof(Ref_Type1_Type))]
        [XmlElement("ref-type2", typeof(Ref_Type2_Type))]
        [XmlElement("ref-type3", typeof(string))]
        public object[] Items { get; set; }
    }

    public class Ref_Type1_Type
    {
        public string annee { get; set; }
        /// <summary>
        /// Takes the shared filing-letter enum rather than one of the per-reference enums declared
        /// below.
        /// </summary>
        [XmlElement("lettre-enliassement")] public Teleactes.Enum_Lettre_Enliassement lettreenliassement { get; set; }
        [XmlElement("numero-enliassement")] public string numeroenliassement { get; set; }
    }

    public class Ref_Type2_Type
    {
        [XmlElement(DataType = "date")] public DateTime date { get; set; }
        public string volume { get; set; }
        public string numero { get; set; }
    }

    public class Personne_Morale_Type1
    {
        [XmlElement("raison-sociale")] public string raisonsociale { get; set; }
        [XmlElement("categorie-juridique")] public Teleactes.CategorieJuridiqueQuatreChiffres categoriejuridique { get; set; }
        [XmlElement("ville-siege-social")] public string villesiegesocial { get; set; }
        [XmlElement("ville-declaration-rcs")] public string villedeclarationrcs { get; set; }
        [XmlElement("situation-rcs")] public Teleactes.Enum_Situation_RCS situationrcs { get; set; }
        public string immatriculation { get; set; }
        public string sigle { get; set; }
        /// <summary>
        /// Both dates of a company use the Specified pattern, so an unset DateTime is left out
        /// rather than written as a default date.
        /// </summary>
        [XmlElement("date-depot-statuts", DataType = "date")] public DateTime datedepotstatuts { get; set; }
        [XmlIgnore] public bool datedepotstatutsSpecified { get; set; }
        [XmlElement("lieu-existence")] public string lieuexistence { get; set; }
        [XmlElement("date-dissolution", DataType = "date")] public DateTime datedissolution { get; set; }
        [XmlIgnore] public bool datedissolutionSpecified { get; set; }
        public Adresse_Type1 adresse { get; set; }
    }

    public class Personne_Physique_Type1
    {
        [XmlElement("etat-civil")] public Etat_Civil_Type etatcivil { get; set; }
        /// <summary>
        /// The matrimonial regime is written only when regimematrimonialSpecified is true.
        /// </summary>
        [XmlElement("regime-matrimonial")] public Enum_Regime_Matrimonial regimematrimonial { get; set; }
        [XmlIgnore] public bool regimematrimonialSpecified { get; set; }
        [XmlElement("nom-conjoint")] public string nomconjoint { get; set; }
        public Adresse_Type1 adresse { get; set; }
    }

    public class Etat_Civil_Type
    {
        public Enum_Civilite1 civilite { get; set; }
        public string nom { get; set; }
        [XmlElement("prenom")] public Prenom_Etat_Civil_Type[] prenom { get; set; }
        /// <summary>
        /// The birth date is kept as text, not as an xs:date, so partial or free-form dates pass
        /// through unchanged.
        /// </summary>
        [XmlElement("date-naissance")] public string datenaissance { get; set; }
        [XmlElement("libelle-commune-naissance")] public string libellecommunenaissance { get; set; }
        [XmlElement("code-commune-naissance")] public string codecommunenaissance { get; set; }
        [XmlElement("departement-naissance")] public string departementnaissance { get; set; }
        [XmlElement("libelle-pays-naissance")] public string libellepaysnaissance { get; set; }
    }

    /// <summary>A party of a post-death certificate: its identifier, quality and person.</summary>
    public class Formalite_Attestation_Apres_Deces_TypeParties : Parties_Attestation_Apres_Deces_Type { }

    /// <summary>
    /// Adds nothing and takes every element of Personne_Physique_Type1, under its own type name.
    /// </summary>
    public class Parties_Attestation_Apres_Deces_TypePersonnephysique : Personne_Physique_Type1 { }

    // Named by the generated classes as member types; no caller reads their content.
    public class Formalite_Et_Date_Type { }
    /// <summary>
    /// These types declare no members, so any content of their elements is not mapped to any
    /// property.
    /// </summary>
    public class Formalite_Renouv_Type { }
    public class Formalite_Type { }
    public class Presentation { }
    public class PieceAnnexe_Type { }
    public class ReferenceFormaliteType1ou2 { }
    public class ReferenceFormaliteRegulType1ou2 { }
    public class Reference_Document_Type { }
    public class Complements_PVI_TFCTC_Type { }
    public class Designation_Bien_Type { }
    public class Origine_Propriete_Type { }
    public class Rens_Cession_Type { }
    public class Representant_Personne_Morale_Type { }
    public class Representant_Personne_Physique_Type { }
    /// <summary>
    /// Puts the signature type in the XML-signature namespace, so its element matches only when it
    /// carries that namespace.
    /// </summary>
    [XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureType { }

    /// <summary>
    /// Escaped keyword names. The members are written as their own names, oui and non.
    /// </summary>
    public enum @bool { oui, non }
    public enum ParagrapheInterligne { [XmlEnum("")] _, simple, @double }
    public enum Periode_Certification_TypeTerme { [XmlEnum("")] _, D, P }
    public enum Publication_TypeNature { [XmlEnum("")] _, P, R }
    public enum Requisition_Acceptation_TypeTypereponsech { [XmlEnum("")] _, RA }
    public enum Requisition_Refus_TypeTypereponsech { [XmlEnum("")] _, RR }
    // The letter and code of a reference, restricted per reference kind; all take the filing letters of Enum_Lettre_Enliassement.
    public enum Ref1_TypeLettreenliassement { [XmlEnum("")] _, P, R, S, D, V, J, U }
    /// <summary>
    /// These enums share the same members in the same order, so an int cast carries a letter from
    /// one to another unchanged.
    /// </summary>
    public enum Ref_Enliassement_TypeLettreenliassement { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Ref_Inscription_Initiale_TypeLettreenliassement { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Publication_TypeLettreenliassement { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Ref_Depot_TypeCode { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Depot_TypeCode1 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Depot_TypeCode2 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Depot_TypeCode3 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Enliassement_TypeCode1 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Refus_TypeCode { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Rejet_Regul_TypeCode { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Requisition_Initiale_TypeCode { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Requisition_Initiale_TypeCode1 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_Requisition_Initiale_TypeCode2 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_TypeCode1 { [XmlEnum("")] _, P, R, S, D, V, J, U }
    public enum Reference_TypeCode2 { [XmlEnum("")] _, P, R, S, D, V, J, U }
}
