/*
 * Builds XmlNamespaceManager objects that bind prefixes for XPath queries on an XmlDocument: one
 * set per teleactes version, plus one for SOAP and one for EtatCivil. Each loader creates a new
 * manager over the given document's NameTable, adds a fixed list of prefix/URI pairs and returns
 * it. Nothing is cached or shared between calls. The pairs are literals equal to the constants of
 * the matching Declarations class, not references to them. In XPath 1.0 an unprefixed name matches
 * only elements in no namespace, so every namespaced element in a query needs one of these
 * prefixes.
 */
using System.Xml;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public static class NamespaceManager
    {    
        // namespaces teleactes 2007
        public static XmlNamespaceManager LoadXmlNamespaceManagerTA2007(XmlDocument _xmlDoc)
        {
            // Building on the document's NameTable atomizes the prefixes and URIs in the same
            // table as the document's names. A null _xmlDoc throws NullReferenceException here,
            // before any binding exists.
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            // Matching goes by URI, not by the prefix written in the file. A query for flux:X
            // selects X in the v2007 flux namespace whatever prefix, or default namespace, the
            // incoming document uses.
            ns.AddNamespace("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("ar_integration", "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("planete", "http://planete.notaires.fr");
            ns.AddNamespace("label", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("ar_inexploit", "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("requisition_acceptation", "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("requisition_refus", "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2007");
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            // edity, ao and intp have no scheme and no version suffix. They are bound to the same
            // strings in the 2007, 2008 and 2009 loaders.
            ns.AddNamespace("edity", "types.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("ao", "elements.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("intp", "interoperabilite.real.not/FR/2007");
            ns.AddNamespace("mention_publication", "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2007");
            // This manager binds no instance_rejet or reference-formalite-type1 prefix, so a query
            // using either one fails with an undefined-prefix XPathException.
            ns.AddNamespace("mention_refus", "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2007");
            return ns;
        }


        // namespaces teleactes 2005
        public static XmlNamespaceManager LoadXmlNamespaceManagerTA2005(XmlDocument _xmlDoc)
        {
            // The 2005 set uses unversioned flux URIs and omits intp, unlike the later loaders.
            // Queries written for a later version cannot be reused unchanged with it.
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            ns.AddNamespace("planete", "http://planete.notaires.fr");
            ns.AddNamespace("flux", "http://flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("ar_integration", "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("label", "http://label.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("ar_inexploit", "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("requisition_acceptation", "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("requisition_refus", "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("mention_refus", "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("mention_publication", "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr");
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("edity", "types.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("ao", "elements.schema.notaire.edi.icdc.fr");

            return ns;
        }


        // namespaces teleactes 2008
        public static XmlNamespaceManager LoadXmlNamespaceManagerTA2008(XmlDocument _xmlDoc)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            // /v2008l is written exactly as in Declarations2008. An incoming document whose URIs
            // differ by even one character matches no node through these prefixes.
            ns.AddNamespace("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("ar_integration", "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("planete", "http://planete.notaires.fr");
            ns.AddNamespace("label", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("ar_inexploit", "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("requisition_acceptation", "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("requisition_refus", "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("edity", "types.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("ao", "elements.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("intp", "interoperabilite.real.not/FR/2007");
            ns.AddNamespace("mention_publication", "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("mention_refus", "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("instance_rejet", "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            ns.AddNamespace("instance_rejet", "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            // Bound to the 2008 teleactes base URI, the value of
            // Declarations2008.NamespaceTeleactes. This one prefix therefore selects elements of
            // every document type that shares that URI.
            ns.AddNamespace("reference-formalite-type1", "http://teleactes.real.not/v2008l");

            return ns;
        }
        // namespaces teleactes 2009
        public static XmlNamespaceManager LoadXmlNamespaceManagerTA2009(XmlDocument _xmlDoc)
        {
            // The 2009 set repeats the 2008 prefixes with /v2009 URIs and adds
            // requisadministrative and factureDematrialisee.
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            ns.AddNamespace("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("ar_integration", "http://ar_integration.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("planete", "http://planete.notaires.fr");
            ns.AddNamespace("label", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("ar_inexploit", "http://ar_inexploit.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("requisition_acceptation", "http://requisition_acceptation.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("requisition_refus", "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("edity", "types.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("ao", "elements.schema.notaire.edi.icdc.fr");
            ns.AddNamespace("intp", "interoperabilite.real.not/FR/2007");
            ns.AddNamespace("mention_publication", "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("mention_refus", "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("instance_rejet", "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("instance_rejet", "http://instance_rejet.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("reference-formalite-type1", "http://teleactes.real.not/v2009");
            // These two prefixes are registered only by this loader and equal
            // Declarations2009.prefixeRequisitionAdm and prefixeFactureDematrialisee. Queries
            // built from those constants need this manager.
            ns.AddNamespace("requisadministrative", "http://requisition_adm.flux.teleactes.copernic.finances.gouv.fr/v2009");
            ns.AddNamespace("factureDematrialisee", "http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009");

            return ns;
        }

        // namespaces soap
        public static XmlNamespaceManager LoadXmlNamespaceManagerSoap(XmlDocument _xmlDoc)
        {
            // Binds only the envelope and planete prefixes, which have no version. A body prefix
            // such as flux: is undefined with this manager and makes the query fail.
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("planete", "http://planete.notaires.fr");

            return ns;
        }

		// namespaces SCEC/ET
        public static XmlNamespaceManager LoadXmlNamespaceManagerEtatCivil(XmlDocument _xmlDoc)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(_xmlDoc.NameTable);
            // Here xs is bound to this schema URI, not to the W3C XML Schema namespace, so xs: in
            // a query selects elements of this URI only.
            ns.AddNamespace("xs", "http://xml.ants.interieur.gouv.fr/schema");
            ns.AddNamespace("tns", "http://appli.real.fr/etatcivil");

            return ns;
        }
    }
}
