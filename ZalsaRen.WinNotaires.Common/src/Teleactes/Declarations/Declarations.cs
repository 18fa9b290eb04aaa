/*
 * Holds the XML namespace URIs and prefix strings for each teleactes schema generation as
 * compile-time constants. There is one class per generation (2005, 2007, 2008, 2009) and a common
 * class for the two bindings that never change. The classes have no methods and no state. A caller
 * picks the class matching the version of the document it reads or writes and uses that class's
 * namespace and prefix constants as pairs. Within a version, the document-type names share one
 * base URI, while each flux message type has its own URI carrying the version suffix.
 * NamespaceManager writes the same strings as literals instead of reading these constants, so a
 * value changed here must also be changed there.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ZalsaRen.WinNotaires.Common.Teleactes.Declarations
{
    // DECLARATION 2009
    public class Declarations2009
    {
        /// <summary>
        /// Kept as a string rather than a number. Declarations2008 has the same name with "3", so
        /// code that reads it from the class of the chosen version gets that version's value.
        /// </summary>
        public const string numeroVersionVirement = "4";

        #region Data
        /// <summary>
        /// Same string as NamespaceComposants_generiques, NamespaceTeleactes and the document-type
        /// namespaces further down. In 2009 the schema version is identified by the teleactes base
        /// URI, so these constants must change together.
        /// </summary>
        public const string SchemaVersion = "http://teleactes.real.not/v2009";

        /// <summary>
        /// The XMLDsig, SOAP envelope and Planete URIs are identical in all four version classes.
        /// Only the flux URIs and the teleactes base URI carry a version suffix.
        /// </summary>
        public const string NamespaceXMLDsig = "http://www.w3.org/2000/09/xmldsig#";
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string NamespacePlanete = "http://planete.notaires.fr";
        public const string NamespaceComposants_generiques = "http://teleactes.real.not/v2009";
        /// <summary>
        /// Every flux URI follows the same pattern: a message-type label, then
        /// flux.teleactes.copernic.finances.gouv.fr, then /v2009. XPath compares namespace URIs
        /// exactly, so a document whose URI differs by one character has no node selected through
        /// these values.
        /// </summary>
        public const string NamespaceFlux = "http://flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceProrogation = "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceLabel = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceAR_inexploit = "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceAR_integration = "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceRequisition_acceptation = "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceRequisition_refus = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceMention_en_marge = "http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceMention_refus = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceInstance_rejet = "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceMentionPublication = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009";
        /// <summary>
        /// RequisitionAdm, FactureDematerialisee and DemandeDoc appear only in this 2009 class, not
        /// in the 2008 or 2007 classes.
        /// </summary>
        public const string NamespaceRequisitionAdm = "http://requisition_adm.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceFactureDematerialisee = "http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009";
        /// <summary>
        /// This URI uses a different host and a V3 path instead of a version year. It is the same
        /// string as Declarations2008.NamespaceDemandeDeVirement, so 2008 and 2009 share this
        /// namespace.
        /// </summary>
        public const string NamespaceDemandeDeVirement = "http://interoperabilite.real.not/FR/V3";
        public const string NamespacePviTcftc = "http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceImpotTaxe2048Imm = "http://impots_taxes_2048_imm.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceRequisition = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009";
        public const string NamespaceDemandeDoc = "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009";
        /// <summary>
        /// From here to the end of the block, every document-type namespace is the same base URI.
        /// Elements of all these document types are therefore matched through a single prefix
        /// binding, such as the reference-formalite-type1 prefix that LoadXmlNamespaceManagerTA2009
        /// binds to this URI.
        /// </summary>
        public const string NamespaceTeleactes = "http://teleactes.real.not/v2009";
        public const string NamespaceInscription = "http://teleactes.real.not/v2009";
        public const string NamespaceRadiation = "http://teleactes.real.not/v2009";
        public const string NamespaceRadiationSimplifiee = "http://teleactes.real.not/v2009";
        public const string NamespaceDepotActeVente = "http://teleactes.real.not/v2009";
        public const string NamespaceSynthesePVI = "http://teleactes.real.not/v2009";
        public const string NamespaceDepotActeDeVente = "http://teleactes.real.not/v2009";
        public const string NamespacePVI = "http://teleactes.real.not/v2009";
        public const string NamespacePieceAnnexe = "http://teleactes.real.not/v2009";

        /// <summary>
        /// A prefix is only a local name for a URI. XPath matches by URI, so a prefix here need not
        /// equal the one written in an incoming document. It must, however, equal both the prefix
        /// the namespace manager was loaded with and the one used in the query.
        /// </summary>
        public const string prefixeFlux = "flux";
        public const string prefixeLabel = "label";
        /// <summary>
        /// Spelled prefixAR_inexploit in the 2007, 2008 and 2009 classes but PrefixeAR_inexploit in
        /// Declarations2005. Code moving between version classes cannot change only the class name
        /// here.
        /// </summary>
        public const string prefixAR_inexploit = "ar_inexploit";
        public const string prefixeAR_integration = "ar_integration";
        public const string prefixeRequisition_acceptation = "requisition_acceptation";
        public const string prefixeRequisition_refus = "requisition_refus";
        /// <summary>
        /// prefixeInstance_rejet and prefixeInstanceRejet hold the same value, so both must be kept
        /// equal to the instance_rejet prefix registered by the 2009 loader.
        /// </summary>
        public const string prefixeInstance_rejet = "instance_rejet";
        public const string prefixePviTcftc = "pvi_tfctc";
        public const string prefixeImpotTaxe2048Imm = "impots_taxes_2048_imm";
        public const string prefixeSOAPEnv = "soapenv";
        public const string prefixePlanete = "planete";
        public const string prefixeMentionPublication = "mention_publication";
        public const string prefixeInstanceRejet = "instance_rejet";
        /// <summary>
        /// The value does not repeat the requisition_adm segment of the URI. It is the exact prefix
        /// LoadXmlNamespaceManagerTA2009 registers, so queries built with this constant resolve
        /// with that manager.
        /// </summary>
        public const string prefixeRequisitionAdm = "requisadministrative";
        /// <summary>
        /// Likewise, this value must stay equal to the factureDematrialisee prefix that
        /// LoadXmlNamespaceManagerTA2009 binds to NamespaceFactureDematerialisee.
        /// </summary>
        public const string prefixeFactureDematrialisee = "factureDematrialisee";
        public const string prefixeReferenceFormaliteType1 = "reference-formalite-type1";
        public const string prefixeMentionRefus = "mention_refus";

        // AO compta
        // prexifes
        public const string NamespaceTypesAOCompta = "types.schema.notaire.edi.icdc.fr";
        /// <summary>
        /// These AO compta URIs, like NamespaceTypesAOCompta, have no scheme and no version suffix
        /// and are the same strings in all four version classes. Every teleactes loader binds edity
        /// and ao, but only the 2007, 2008 and 2009 loaders bind intp.
        /// </summary>
        public const string NamespaceAOCompta = "elements.schema.notaire.edi.icdc.fr";
        /// <summary>
        /// Same URI as the 2007 NamespaceDemandeDeVirement, and both use the intp prefix. Because
        /// prefix and URI agree, a single binding serves both.
        /// </summary>
        public const string NamespaceAOErreur = "interoperabilite.real.not/FR/2007";
        public const string prefixeTypesAOCompta = "edity";
        public const string prefixeAOCompta = "ao";
        public const string prefixeAOErreur = "intp";

        #endregion
    }

    // DECLARATION 2007
    public class Declarations2007
    {
        #region Data

        /// <summary>
        /// The 2007 URIs end in /v2007. SchemaVersion, SchemaVersionTeleactes2007,
        /// NamespaceComposants_generiques, NamespaceTeleactes and the document-type namespaces
        /// below all hold this same base URI.
        /// </summary>
        public const string SchemaVersion = "http://teleactes.real.not/v2007";
        /// <summary>
        /// SchemaVersionLabel is the same string as NamespaceLabel. SchemaVersionPVI_taxation has
        /// no prefix in this class and no binding in LoadXmlNamespaceManagerTA2007, so an XPath
        /// over that namespace needs its own AddNamespace call.
        /// </summary>
        public const string SchemaVersionLabel = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string SchemaVersionPVI_taxation = "http://pvi_taxation.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string SchemaVersionTeleactes2007 = "http://teleactes.real.not/v2007";
        public const string NamespaceLabel = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceAR_inexploit = "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceAR_integration = "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceRequisition_acceptation = "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceRequisition_refus = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceRequisition = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceFlux = "http://flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceComposants_generiques = "http://teleactes.real.not/v2007";
        public const string NamespaceMention_en_marge = "http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceMention_refus = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceProrogation = "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2007";
        public const string NamespaceTeleactes = "http://teleactes.real.not/v2007";
        public const string NamespaceXMLDsig = "http://www.w3.org/2000/09/xmldsig#";
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string NamespacePlanete = "http://planete.notaires.fr";
        /// <summary>
        /// Also the value of NamespaceAOErreur. prefixeDemandeDeVirement and prefixeAOErreur are
        /// both intp, which LoadXmlNamespaceManagerTA2007 binds to this URI once.
        /// </summary>
        public const string NamespaceDemandeDeVirement = "http://interoperabilite.real.not/FR/2007";
        public const string NamespaceInscription = "http://teleactes.real.not/v2007";
        public const string NamespaceRadiation = "http://teleactes.real.not/v2007";
        public const string NamespaceDepotActeVente = "http://teleactes.real.not/v2007";
        public const string NamespaceSynthesePVI = "http://teleactes.real.not/v2007";
        public const string NamespaceDepotActeDeVente = "http://teleactes.real.not/v2007";
        public const string NamespacePVI = "http://teleactes.real.not/v2007";
        public const string NamespaceMentionPublication = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2007";

        /// <summary>
        /// The 2007 prefix set has no instance_rejet, pvi_tfctc or reference-formalite-type1
        /// entries. Queries for those message types only exist with the 2008 and 2009 classes and
        /// loaders.
        /// </summary>
        public const string prefixeFlux = "flux";
        public const string prefixeLabel = "label";
        public const string prefixAR_inexploit = "ar_inexploit";
        public const string prefixeAR_integration = "ar_integration";
        public const string prefixeRequisition_acceptation = "requisition_acceptation";
        public const string prefixeRequisition_refus = "requisition_refus";
        public const string prefixeSOAPEnv = "soapenv";
        public const string prefixePlanete = "planete";
        public const string prefixeMentionPublication = "mention_publication";
        public const string prefixeMentionRefus = "mention_refus";
        public const string prefixeDemandeDeVirement = "intp";

        //AO compta
        // namespaces
        public const string NamespaceTypesAOCompta = "types.schema.notaire.edi.icdc.fr";
        public const string NamespaceAOCompta = "elements.schema.notaire.edi.icdc.fr";
        public const string NamespaceAOErreur = "interoperabilite.real.not/FR/2007";
        public const string prefixeTypesAOCompta = "edity";
        public const string prefixeAOCompta = "ao";
        public const string prefixeAOErreur = "intp";

        public class XNamespaces
        {
            public XNamespaces()
            {
            }
        }
        #endregion
    }

    // DECLARATION 2005
    public class Declarations2005
    {
        #region Data

        /// <summary>
        /// In this class SchemaVersion is the label flux URI, the same string as NamespaceLabel. In
        /// the later classes it is the teleactes base URI instead. None of the 2005 URIs carries a
        /// version suffix.
        /// </summary>
        public const string SchemaVersion = "http://label.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceFlux = "http://flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceLabel = "http://label.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceTeleactes = "http://teleactes.real.not";
        public const string NamespaceRequisition = "http://requisition.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceAR_inexploit = "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceAR_integration = "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceMention_refus = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceRequisition_refus = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceRequisition_acceptation = "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr";
        /// <summary>
        /// Named NamespaceMention_publication here but NamespaceMentionPublication in the 2007,
        /// 2008 and 2009 classes. The URI is the unversioned one registered under
        /// mention_publication by LoadXmlNamespaceManagerTA2005.
        /// </summary>
        public const string NamespaceMention_publication = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr";
        public const string NamespaceXMLDsig = "http://www.w3.org/2000/09/xmldsig#";
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string NamespacePlanete = "http://planete.notaires.fr";

        public const string prefixeFlux = "flux";
        public const string prefixeLabel = "label";
        /// <summary>
        /// Three prefixes in this class start with a capital (PrefixeAR_inexploit,
        /// PrefixeMentionRefus, PrefixeMentionPublication). Their values are the same lowercase
        /// strings used in the other versions.
        /// </summary>
        public const string PrefixeAR_inexploit = "ar_inexploit";
        public const string prefixeAR_integration = "ar_integration";
        public const string prefixeRequisition_acceptation = "requisition_acceptation";
        public const string prefixeRequisition_refus = "requisition_refus";
        public const string prefixeSOAPEnv = "soapenv";
        public const string prefixePlanete = "planete";
        public const string PrefixeMentionRefus = "mention_refus";
        public const string PrefixeMentionPublication = "mention_publication";

        //AO compta
        // prexifes
        public const string NamespaceTypesAOCompta = "types.schema.notaire.edi.icdc.fr";
        public const string NamespaceAOCompta = "elements.schema.notaire.edi.icdc.fr";
        /// <summary>
        /// The class defines intp, but LoadXmlNamespaceManagerTA2005 binds no intp prefix. An XPath
        /// using intp: with that manager raises an undefined-prefix XPathException.
        /// </summary>
        public const string NamespaceAOErreur = "interoperabilite.real.not/FR/2007";
        public const string prefixeTypesAOCompta = "edity";
        public const string prefixeAOCompta = "ao";
        public const string prefixeAOErreur = "intp";
        #endregion
    }

    // DECLARATION 2008
    public class Declarations2008
    {
        /// <summary>
        /// Declarations2009 carries "4" under the same name. The constant lies outside the Data
        /// region, next to the class declaration.
        /// </summary>
        public const string numeroVersionVirement = "3";

        #region Data

        /// <summary>
        /// The 2008 URIs end in /v2008l, with a trailing l, both here and in
        /// LoadXmlNamespaceManagerTA2008. Namespace comparison is exact, so the suffix must stay
        /// exactly as written in both places.
        /// </summary>
        public const string SchemaVersion = "http://teleactes.real.not/v2008l";

        public const string NamespaceXMLDsig = "http://www.w3.org/2000/09/xmldsig#";
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string NamespacePlanete = "http://planete.notaires.fr";
        public const string NamespaceComposants_generiques = "http://teleactes.real.not/v2008l";
        public const string NamespaceFlux = "http://flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceProrogation = "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceLabel = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceAR_inexploit = "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceAR_integration = "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceRequisition_acceptation = "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceRequisition_refus = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceMention_en_marge = "http://mention_en_marge.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceMention_refus = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceInstance_rejet = "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceMentionPublication = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        /// <summary>
        /// Same V3 URI as Declarations2009.NamespaceDemandeDeVirement. It is not version-suffixed
        /// like the flux namespaces around it.
        /// </summary>
        public const string NamespaceDemandeDeVirement = "http://interoperabilite.real.not/FR/V3";
        public const string NamespacePviTcftc = "http://pvi_tfctc.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceImpotTaxe2048Imm = "http://impots_taxes_2048_imm.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceRequisition = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l";
        public const string NamespaceTeleactes = "http://teleactes.real.not/v2008l";
        public const string NamespaceInscription = "http://teleactes.real.not/v2008l";
        public const string NamespaceRadiation = "http://teleactes.real.not/v2008l";
        public const string NamespaceRadiationSimplifiee = "http://teleactes.real.not/v2008l";
        public const string NamespaceDepotActeVente = "http://teleactes.real.not/v2008l";
        public const string NamespaceSynthesePVI = "http://teleactes.real.not/v2008l";
        public const string NamespaceDepotActeDeVente = "http://teleactes.real.not/v2008l";
        public const string NamespacePVI = "http://teleactes.real.not/v2008l";

        public const string prefixeFlux = "flux";
        public const string prefixeLabel = "label";
        public const string prefixAR_inexploit = "ar_inexploit";
        public const string prefixeAR_integration = "ar_integration";
        public const string prefixeRequisition_acceptation = "requisition_acceptation";
        public const string prefixeRequisition_refus = "requisition_refus";
        public const string prefixeInstance_rejet = "instance_rejet";
        public const string prefixePviTcftc = "pvi_tfctc";
        public const string prefixeImpotTaxe2048Imm = "impots_taxes_2048_imm";
        public const string prefixeSOAPEnv = "soapenv";
        public const string prefixePlanete = "planete";
        public const string prefixeMentionPublication = "mention_publication";
        /// <summary>
        /// No namespace constant here is named after this prefix. LoadXmlNamespaceManagerTA2008
        /// binds it to the base URI that NamespaceTeleactes holds.
        /// </summary>
        public const string prefixeReferenceFormaliteType1 = "reference-formalite-type1";
        public const string prefixeMentionRefus = "mention_refus";
        /// <summary>
        /// Same value as prefixeInstance_rejet, so both must match the instance_rejet binding of
        /// the 2008 loader.
        /// </summary>
        public const string prefixeInstanceRejet = "instance_rejet";

        //AO compta
        // namespaces et prefixes
        public const string NamespaceTypesAOCompta = "types.schema.notaire.edi.icdc.fr";
        public const string NamespaceAOCompta = "elements.schema.notaire.edi.icdc.fr";
        public const string NamespaceAOErreur = "interoperabilite.real.not/FR/2007";
        public const string prefixeTypesAOCompta = "edity";
        public const string prefixeAOCompta = "ao";
        public const string prefixeAOErreur = "intp";

        #endregion
    }

    // DECLARATION COMMON
    public class DeclarationsCommon
    {
        #region Data
        /// <summary>
        /// Holds only the envelope and Planete pairs, whose strings are identical in every version
        /// class. They match what LoadXmlNamespaceManagerSoap registers, so envelope-level code can
        /// use them without choosing a version.
        /// </summary>
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string NamespacePlanete = "http://planete.notaires.fr";

        public const string prefixeSOAPEnv = "soapenv";
        public const string prefixePlanete = "planete";

        #endregion
    }
}
