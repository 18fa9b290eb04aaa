/*
 * Validates XML documents against sets of XSD schemas and reads single values out of XML. Each
 * Validate method clears one shared static error list, builds an XmlSchemaSet from schema text
 * held in resource classes, wraps the document in a validating reader and reads it to the end.
 * Schema errors reach that list through ValidationCallBack, which also names the node the shared
 * static reader is on. The file and string overloads load the XML and pass it on to the
 * XmlDocument overloads. The last two helpers pull a page number out of an XML fragment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;

namespace Ralbenex.WinNotaires.Teleactes.Common.XML
{
    public class XMLHelper
    {
        /// <summary>
        /// Backing list for ValidationErrors, created on first access and then reused by every
        /// validation call.
        /// </summary>
        static List<string> _validationErrors;
        /// <summary>
        /// The validating reader of the latest validation call; ValidationCallBack reads its Name
        /// to report which node failed.
        /// </summary>
        static XmlReader reader;

        /// <summary>
        /// Always returns the same list instance, creating it if needed. Each Validate method
        /// clears and refills it and then returns it, so a list a caller kept from an earlier call
        /// is emptied by the next validation.
        /// </summary>
        public static List<string> ValidationErrors
        {
            get
            {
                if (_validationErrors == null)
                    _validationErrors = new List<string>();
                return _validationErrors;
            }
        }

        /// <summary>
        /// Validates the XML Document with the associated Schema
        /// </summary>
        /// <param name="Doc">XML Document to be Validated</param>
        public static List<string> ValidateWithSchema2009(XmlDocument Doc)
        {
            try
            {
                // The list is cleared before the schemas are loaded, so errors raised while the
                // schema text is parsed (GetSchema uses the same callback) stay in the returned
                // list.
                ValidationErrors.Clear();

                // Builds the 2009 schema set fresh on every call by parsing each resource string
                // through GetSchema.
                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResources2009();

                // Assigning only ReportValidationWarnings replaces the default flags so that
                // warnings reach the callback, which then drops them. CloseInput makes closing the
                // validating reader also close the wrapped node reader.
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                // Because a handler is attached, schema violations are passed to
                // ValidationCallBack instead of being thrown, so one pass can collect several
                // errors.
                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                // XmlNodeReader streams the in-memory document, and XmlReader.Create layers schema
                // validation on top of it. The empty loop that follows only drives that reader;
                // its side effect is the callbacks.
                XmlReader XMLreader = new XmlNodeReader(Doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                // Reached when the reader fails to read the document at all. The message, line and
                // position go into the list as one entry, each field followed by a new line.
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }
            catch (Exception err)
            {
                // This overload also catches every other exception, for example one raised while
                // building the schema set, and records its message instead of letting it
                // propagate.
                ValidationErrors.Add("Erreur de validation : " + err.Message + Environment.NewLine);
            }

            // Returns the shared list. It is empty when the document passed and holds one entry
            // per error otherwise.
            return ValidationErrors;
        }

        public static List<string> ValidateWithSchema2008(XmlDocument Doc)
        {
            try
            {
                // Same steps as the 2009 overload but with the 2008 schema set. Here only
                // XmlException is caught, so any other exception reaches the caller.
                ValidationErrors.Clear();

                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResources2008();

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(Doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                // Formats a read failure exactly as the 2009 overload does.
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            // Returns the shared list, empty when nothing failed.
            return ValidationErrors;
        }

        public static List<string> ValidateWithSchema2007(XmlDocument Doc)
        {
            try
            {
                // Same steps with the 2007 schema set; as in the 2008 overload, exceptions other
                // than XmlException propagate.
                ValidationErrors.Clear();

                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResources2007();

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(Doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                // Same read-failure message as the other overloads.
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            // Returns the shared list.
            return ValidationErrors;
        }

        /// <summary>
        /// Validates the named class:XML file with the Schema
        /// </summary>
        /// <param name="file_path">File to be validated</param>
        public static List<string> ValidateFileWithSchema2007(string file_path)
        {
            // Read the passed XML file
            StreamReader reader = new StreamReader(file_path);

            // Reads the whole file into memory. StreamReader decodes it from its byte order mark,
            // defaulting to UTF-8, and a missing file throws here before any validation starts.
            string xmldata = reader.ReadToEnd();

            // The file is closed before validation, so the file handle is not held during the
            // schema pass.
            reader.Close();

            // Call the main Validate function
            return ValidateWithSchema2007(xmldata);
        }

        public static List<string> ValidateFileWithSchema2008(string file_path)
        {
            // Read the passed XML file
            StreamReader reader = new StreamReader(file_path);

            // Same file handling as the 2007 variant, then hands the text to the 2008 string
            // overload.
            string xmldata = reader.ReadToEnd();

            // Closes the file before the text is parsed.
            reader.Close();

            // Call the main Validate function
            return ValidateWithSchema2008(xmldata);
        }

        public static List<string> ValidateFileWithSchema2009(string file_path)
        {
            // Read the passed XML file
            StreamReader reader = new StreamReader(file_path);

            // Same file handling, then hands the text to the 2009 string overload.
            string xmldata = reader.ReadToEnd();

            // Closes the file before the text is parsed.
            reader.Close();

            // Call the main Validate function
            return ValidateWithSchema2009(xmldata);
        }

        /// <summary>
        /// Validates the passed String with the Schema
        /// </summary>
        /// <param name="xmlString">String containing the XML to Validate</param>
        public static List<string> ValidateWithSchema2007(string xmlString)
        {
            // Load the XML Document with the passed string
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the XML, such as DTDs or external
            // entities, are not fetched while the string loads.
            doc.XmlResolver = null;
            // LoadXml runs outside any try block, so malformed text throws XmlException to the
            // caller instead of being added to ValidationErrors.
            doc.LoadXml(xmlString);

            // Call the main Validate function
            return ValidateWithSchema2007(doc);
        }

        public static List<string> ValidateWithSchema2008(string xmlString)
        {
            // Load the XML Document with the passed string
            XmlDocument doc = new XmlDocument();
            // Same loading as the 2007 string overload, with no resolver for external resources.
            doc.XmlResolver = null;
            // Malformed text throws here, before the 2008 validation is reached.
            doc.LoadXml(xmlString);

            // Call the main Validate function
            return ValidateWithSchema2008(doc);
        }

        public static List<string> ValidateWithSchema2009(string xmlString)
        {
            // Load the XML Document with the passed string
            XmlDocument doc = new XmlDocument();
            // Same loading, with no resolver for external resources.
            doc.XmlResolver = null;
            // Malformed text throws here. The 2009 XmlDocument overload's broad catch does not
            // cover this step.
            doc.LoadXml(xmlString);

            // Call the main Validate function
            return ValidateWithSchema2009(doc);
        }

        /// <summary>
        /// Load the XML schema from resources embedded.
        /// </summary>
        public static XmlSchemaSet LoadSchemaFromResources2009()
        {
            // Each entry is schema text parsed by GetSchema. Together they form the set the 2009
            // validation checks the document against, including the XML signature core schema.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            schemaSet.Add(GetSchema(Schemas2009.ar_inexploit_v2009));
            schemaSet.Add(GetSchema(Schemas2009.ar_integration_v2009));
            schemaSet.Add(GetSchema(Schemas2009.composants_generiques_v2009));
            schemaSet.Add(GetSchema(Schemas2009.facture_dematerialisee_v2009));
            schemaSet.Add(GetSchema(Schemas2009.flux_v2009));
            schemaSet.Add(GetSchema(Schemas2009.imm_2048));
            schemaSet.Add(GetSchema(Schemas2009.impots_taxes_2048_imm_v2009));
            schemaSet.Add(GetSchema(Schemas2009.instance_rejet_v2009));
            schemaSet.Add(GetSchema(Schemas2009.label_v2009));
            schemaSet.Add(GetSchema(Schemas2009.mention_en_marge_v2009));
            schemaSet.Add(GetSchema(Schemas2009.mention_publication_v2009));
            schemaSet.Add(GetSchema(Schemas2009.mention_refus_v2009));
            schemaSet.Add(GetSchema(Schemas2009.prorogation_v2009));
            schemaSet.Add(GetSchema(Schemas2009.pvi_tfctc_v2009));
            schemaSet.Add(GetSchema(Schemas2009.requisition_acceptation_v2009));
            schemaSet.Add(GetSchema(Schemas2009.requisition_adm_v2009));
            schemaSet.Add(GetSchema(Schemas2009.requisition_refus_v2009));
            schemaSet.Add(GetSchema(Schemas2009.requisition_v2009));
            schemaSet.Add(GetSchema(Schemas2009.teleactes_v2009));
            schemaSet.Add(GetSchema(Schemas2009.cdcnetV4));
            schemaSet.Add(GetSchema(Schemas2009.demandedoc_v2009));
            schemaSet.Add(GetSchema(Schemas2009.xmldsig_core_schema));

            return schemaSet;
        }

        public static XmlSchemaSet LoadSchemaFromResources2008()
        {
            // The 2008 set adds the XAdES and XML signature schemas and omits some 2009 entries,
            // such as the invoice and document-request schemas.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            schemaSet.Add(GetSchema(Schemas2008.ar_inexploit_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.ar_integration_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.composants_generiques_v2008l));
            schemaSet.Add(GetSchema(Schemas2008.flux_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.label_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.mention_en_marge_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.mention_publication_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.mention_refus_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.prorogation_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.imm_2048));
            schemaSet.Add(GetSchema(Schemas2008.impots_taxes_2048_imm_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.instance_rejet_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.pvi_tfctc_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.requisition_acceptation_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.requisition_refus_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.requisition_v2008L));
            schemaSet.Add(GetSchema(Schemas2008.teleactes_v2008l));
            schemaSet.Add(GetSchema(Schemas2008.XAdES));
            schemaSet.Add(GetSchema(Schemas2008.xmldsig_for_xades));
            schemaSet.Add(GetSchema(Schemas2008.cdcnet));

            return schemaSet;
        }

        public static XmlSchemaSet LoadSchemaFromResources2007()
        {
            // The 2007 set holds its own versions of the same schema families, including the XAdES
            // and XML signature schemas.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            schemaSet.Add(GetSchema(Schemas2007.ar_inexploit_v2007));
            schemaSet.Add(GetSchema(Schemas2007.ar_integration_v2007));
            schemaSet.Add(GetSchema(Schemas2007.composants_generiques_v2007));
            schemaSet.Add(GetSchema(Schemas2007.flux_v2007));
            schemaSet.Add(GetSchema(Schemas2007.label_v2007));
            schemaSet.Add(GetSchema(Schemas2007.mention_en_marge_v2007));
            schemaSet.Add(GetSchema(Schemas2007.mention_publication_v2007));
            schemaSet.Add(GetSchema(Schemas2007.mention_refus_v2007));
            schemaSet.Add(GetSchema(Schemas2007.prorogation_v2007));
            schemaSet.Add(GetSchema(Schemas2007.pvi_taxation_v2007));
            schemaSet.Add(GetSchema(Schemas2007.pvi_v2007));
            schemaSet.Add(GetSchema(Schemas2007.requisition_acceptation_v2007));
            schemaSet.Add(GetSchema(Schemas2007.requisition_refus_v2007));
            schemaSet.Add(GetSchema(Schemas2007.requisition_v2007));
            schemaSet.Add(GetSchema(Schemas2007.teleactes_v2007));
            schemaSet.Add(GetSchema(Schemas2007.XAdES));
            schemaSet.Add(GetSchema(Schemas2007.xmldsig_for_xades));
            schemaSet.Add(GetSchema(Schemas2007.cdcnet));

            return schemaSet;
        }

        // Convert the string into a XmlSchema object
        public static XmlSchema GetSchema(string text)
        {
            // Wraps the schema text in a reader so XmlSchema.Read can parse it from memory.
            TextReader stringReader = new StringReader(text);
            // Parse problems in the schema text go to ValidationCallBack: warnings are dropped and
            // errors are added to the shared list.
            return XmlSchema.Read(stringReader, ValidationCallBack);
        }

        // Display any validation errors.
        private static void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            // We want to let the warnings slip by when there is no matching schema
            if (e.Severity == XmlSeverityType.Warning)
                return;

            // Warnings are discarded above, which includes elements whose namespace has no schema
            // in the set, so such content passes with no entry. Each error adds one formatted
            // entry with its message, its severity and the name of the node the shared reader is
            // on.
            ValidationErrors.Add(string.Format("Schema Validation Error: {0},{3} {1}{3},node name: {2}{3}",
                e.Message,
                e.Severity,
                reader.Name,
                Environment.NewLine));

            // Also echoes the message to the debug output, which only debug builds emit.
            Debug.WriteLine(e.Message);
        }

        public static string GetXMLElementValue(XmlDocument xmldom, string xpath)
        {
            // Convenience overload: an XPath without namespace prefixes needs no namespace
            // manager.
            return GetXMLElementValue(xmldom, xpath, null);
        }

        public static string GetXMLElementValue(XmlDocument xmldom, string xpath, XmlNamespaceManager nsmgr)
        {
            // A null document or an empty XPath returns an empty string instead of throwing.
            if (xmldom == null || string.IsNullOrEmpty(xpath))
                return string.Empty;

            XmlNode xmlnode;

            // An XPath that uses prefixes needs nsmgr to resolve them; without it,
            // SelectSingleNode throws.
            if (nsmgr == null)
                xmlnode = xmldom.SelectSingleNode(xpath);
            else
                xmlnode = xmldom.SelectSingleNode(xpath, nsmgr);

            // Only the first match is used, and InnerText joins all descendant text. For example,
            // "/a/b" on <a><b>x<c>y</c></b></a> gives "xy". No match also yields an empty string.
            if (xmlnode != null)
                return xmlnode.InnerText;

            return string.Empty;
        }

        public static string GetXMLElementValue(XmlNode xmldom, string xpath, XmlNamespaceManager nsmgr)
        {
            // Same rules as the XmlDocument overload, but a relative XPath is evaluated from the
            // given node rather than from the document root.
            if (xmldom == null || string.IsNullOrEmpty(xpath))
                return string.Empty;

            XmlNode xmlnode;

            // Chooses the namespace-aware selection only when a manager is supplied.
            if (nsmgr == null)
                xmlnode = xmldom.SelectSingleNode(xpath);
            else
                xmlnode = xmldom.SelectSingleNode(xpath, nsmgr);

            if (xmlnode != null)
                return xmlnode.InnerText;

            return string.Empty;
        }

        /// <summary>
        /// Validates le Xml avec le ou les schémas de la version paramettrée passé en parametre
        /// </summary>
        public static List<string> ValidateWithSchemaPerval(XmlDocument doc, VersionPerval version, bool loadActeLitteralType)
        {
            try
            {
                // Cleared before the schema set is built so that schema parse errors are kept.
                // Only XmlException is caught here.
                ValidationErrors.Clear();

                // loadActeLitteralType takes priority: when true, version is not consulted and the
                // literal-deed schema set is used.
                System.Xml.Schema.XmlSchemaSet schema = loadActeLitteralType ? LoadSchemaPervalActeLitteralType() : LoadSchemaFromResourcesPerval(version);

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                // Routes violations to ValidationCallBack, as in the other validation methods.
                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(doc);
                // Same wrap-and-read pass as the other validation methods.
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                // Records a read failure in the same format as the other validation methods.
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            return ValidationErrors;
        }

        /// <summary>
        /// Load le ou les schéma de la version Perval paramettrée
        /// </summary>
        public static XmlSchemaSet LoadSchemaFromResourcesPerval(VersionPerval version)
        {
            // The set is filled according to version. Every enum value lands in one of the two
            // branches, so it is never empty.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            switch (version)
            {
                // Version4_2 and Version4_1 share the same schema files.
                case VersionPerval.Version4_2:
                case VersionPerval.Version4_1:
                    schemaSet.Add(GetSchema(SchemasPerval.acte_PervalBien));
                    schemaSet.Add(GetSchema(SchemasPerval.actesTypes_PervalBien));
                    schemaSet.Add(GetSchema(SchemasPerval.enumerations_PervalBien));
                    schemaSet.Add(GetSchema(SchemasPerval.simpleTypes_PervalBien));
                    break;
                case VersionPerval.Version2008:
                // Version2008 and any unlisted version fall back to the 2008 schema set.
                default:
                    // The 2008 Perval set also pulls in the general 2008 teleactes, generic
                    // components, XAdES and XML signature schemas.
                    schemaSet.Add(GetSchema(Schemas2008.perval_bien_2008_acte_vente));
                    schemaSet.Add(GetSchema(Schemas2008.perval_bien_2008_composants));
                    schemaSet.Add(GetSchema(Schemas2008.perval_bien_2008_descriptif));
                    schemaSet.Add(GetSchema(Schemas2008.perval_bien_2008_drc_integration));
                    schemaSet.Add(GetSchema(Schemas2008.teleactes_v2008l));
                    schemaSet.Add(GetSchema(Schemas2008.composants_generiques_v2008l));
                    schemaSet.Add(GetSchema(Schemas2008.XAdES));
                    schemaSet.Add(GetSchema(Schemas2008.xmldsig_for_xades));
                    break;
            }

            return schemaSet;
        }

        public static System.Xml.Schema.XmlSchemaSet LoadSchemaPervalActeLitteralType()
        {
            // Like the 4.1/4.2 set, except the first schema is the literal-deed schema instead of
            // the deed schema.
            System.Xml.Schema.XmlSchemaSet schemaSet = new XmlSchemaSet();

            schemaSet.Add(GetSchema(SchemasPerval.acteLitteral_PervalBien));
            schemaSet.Add(GetSchema(SchemasPerval.actesTypes_PervalBien));
            schemaSet.Add(GetSchema(SchemasPerval.enumerations_PervalBien));
            schemaSet.Add(GetSchema(SchemasPerval.simpleTypes_PervalBien));

            return schemaSet;
        }

        /// <summary>
        /// Validates le Xml avec le ou les schémas du minimum requis pour un avant-contrat
        /// </summary>
        public static List<string> ValidateWithSchemaAvantContrat2010(XmlDocument Doc)
        {
            try
            {
                // Same validation pass as the other methods, with the pre-contract set of three
                // schemas. Only XmlException is caught.
                ValidationErrors.Clear();

                // The schema set is rebuilt on every call.
                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResourcesAvantContrat2010();

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(Doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                // Read failures are recorded in the shared format.
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            return ValidationErrors;
        }

        /// <summary>
        /// Load le ou les schéma de la version du minimum requis pour un avant-contrat
        /// </summary>
        public static XmlSchemaSet LoadSchemaFromResourcesAvantContrat2010()
        {
            // The three pre-contract schemas are parsed from their resource strings in this order.
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            schemaSet.Add(GetSchema(Schemas2010.avantcontrat_PervalBien));
            schemaSet.Add(GetSchema(Schemas2010.enumerations_PervalBien));
            schemaSet.Add(GetSchema(Schemas2010.types_PervalBien));
            return schemaSet;
        }

        public static List<string> ValidateWithSchemaEtatCivil(XmlDocument doc, EnumVersionFormat version)
        {
            try
            {
                // Same validation pass, with the civil-status schema set chosen by version.
                ValidationErrors.Clear();

                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResourcesEtatCivil(version);

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            return ValidationErrors;
        }

        /// <summary>
        /// Load le ou les schéma de l'etat civil
        /// </summary>
        public static XmlSchemaSet LoadSchemaFromResourcesEtatCivil(EnumVersionFormat version)
        {
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            // Both the request and envelope formats of a version load that version's complete set.
            // Any other enum value matches no case, and the set stays empty.
            switch (version)
            {
                case EnumVersionFormat.A5Demande:
                case EnumVersionFormat.A5Enveloppe:
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_commun_0_5a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_demande_0_5a_notaires));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_enveloppeDemande_0_5a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_enveloppeReponse_0_5a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_listeReferenceDemande_0_5a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_reponse_0_5a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.XAdES));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.xmldsig_for_xades));
                    break;
                case EnumVersionFormat.A4Demande:
                case EnumVersionFormat.A4Enveloppe:
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_commun_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_demande_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_enveloppeDemande_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_enveloppeReponse_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_listeReferenceDemande_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.comedec_reponse_0_4a));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.XAdES));
                    schemaSet.Add(GetSchema(SchemasEtatCivilV1.xmldsig_for_xades));
                    break;
            }

            // With an empty set, the validator finds no schema for the elements and raises only
            // warnings, which the callback drops, so the document is reported as valid.
            return schemaSet;
        }

        /// <summary>
        /// Validates le Xml avec le ou les schémas du Casier Judiciaire
        /// </summary>
        public static List<string> ValidateWithSchemaCasierJudiciaire(XmlDocument doc, EnumVersionCasier version)
        {
            try
            {
                // Same validation pass, with the criminal-record schema set. Only XmlException is
                // caught.
                ValidationErrors.Clear();

                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResourcesCasierJudiciaire(version);

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            return ValidationErrors;
        }

        public static XmlSchemaSet LoadSchemaFromResourcesCasierJudiciaire(EnumVersionCasier version)
        {
            // Adds the eight criminal-record schemas: the common types, plus the request,
            // rejection, response and status-update schemas.
            XmlSchemaSet schemaSet = new XmlSchemaSet();

            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_COMMUN));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_DEMANDE_B2));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_INFOS_DEMANDE));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_REJET_B2_FONCTIONNEL));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_REJET_B2_TECHNIQUE));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_REPONSE_B2_AUCUNE_CONDAMNATION));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_REPONSE_B2_COURRIER_CONDAMNATION));
            schemaSet.Add(GetSchema(SchemasCasierJudiciairelV1.CJN_TECH_MAJ_ETAT_DEMANDE_B2));

            return schemaSet;
        }

        public static List<string> ValidateWithSchemaReferentielTopad(XmlDocument doc)
        {
            try
            {
                // Same validation pass, with the three reference-data schemas. Only XmlException
                // is caught.
                ValidationErrors.Clear();

                System.Xml.Schema.XmlSchemaSet schema = LoadSchemaFromResourcesReferentielTopad();

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings
                {
                    ValidationType = ValidationType.Schema,
                    ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings,
                    CloseInput = true,
                    ConformanceLevel = ConformanceLevel.Auto,
                    Schemas = schema
                };

                settings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationCallBack);

                XmlReader XMLreader = new XmlNodeReader(doc);
                reader = XmlReader.Create(XMLreader, settings);

                // Read the XML document
                while (reader.Read())
                {
                }
            }
            catch (XmlException err)
            {
                ValidationErrors.Add(string.Format("Erreur de validation : Le Xml est invalide ou mal formé - {0},{3} Ligne: {1},{3} Position: {2}{3}",
                    err.Message,
                    err.LineNumber,
                    err.LinePosition,
                    Environment.NewLine));
            }

            return ValidationErrors;
        }

        public static XmlSchemaSet LoadSchemaFromResourcesReferentielTopad()
        {
            // Adds the services, communes and countries schemas.
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            schemaSet.Add(GetSchema(SchemasTopad.Topad_services));
            schemaSet.Add(GetSchema(SchemasTopad.Topad_communes));
            schemaSet.Add(GetSchema(SchemasTopad.Topad_pays));
            return schemaSet;
        }

        public static string GetPage(string xml)
        {
            // Starts from the predefined first-page constant and keeps it only if building the
            // attribute below throws.
            string page = Constantes.Teleactes.PageUne;

            try
            {
                // Builds an attribute string from the number GetNumeroPage finds. For example, a
                // fragment whose first page attribute is "3" gives page="3", and a fragment with
                // none gives page="1".
                page = "page=\"" + GetNumeroPage(xml) + "\"";
            }
            catch 
            { 
            }

            return page;
        }

        public static int GetNumeroPage(string xml)
        {
            // The default, returned whenever no usable page number is found.
            int numeroPage = 1;

            try
            {
                // Wraps the fragment in one root element, since LoadXml needs exactly one root and
                // the fragment may hold several sibling elements or plain text.
                xml = "<Paragraphes>" + xml + "</Paragraphes>";

                XmlDocument docxml = new XmlDocument();
                // No resolver, so external references in the fragment are not fetched while it
                // loads.
                docxml.XmlResolver = null;
                docxml.LoadXml(xml);

                // Selects every attribute named page, at any depth, in document order.
                XmlNodeList nlpage = docxml.SelectNodes("//@page");
                if (nlpage == null || nlpage.Count == 0)
                    return numeroPage;

                // Only the first page attribute found is used; later ones are ignored.
                string numero = nlpage[0].Value;

                if (!string.IsNullOrEmpty(numero))
                {
                    // TryParse sets its output to 0 on failure, so the value is put back to 1. For
                    // example, "abc" gives 1, while "12" gives 12.
                    if (!int.TryParse(numero, out numeroPage))
                        numeroPage = 1;
                }
            }
            catch
            {
            }

            // Malformed XML is caught above and also yields 1, so this method never throws.
            return numeroPage;
        }
    }
}
