using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Services.DOM.XSD
{
    /// <summary>
    /// Validates a flux against the ECAASE schemas. The XSD files are not in the sources: the schemas are
    /// written from the schema classes of this assembly (the roots of both format versions).
    /// </summary>
    public static class XmlDocumentExtensions
    {
        private static readonly Type[] Racines =
        {
            typeof(Model.EcaaseV4.MinuteType),
            typeof(Model.EcaaseV4.NoteDepotType),
            typeof(Model.EcaaseV4.MentionDepotType),
            typeof(Model.EcaaseV4.RecueilSignatureType),
            typeof(Model.EcaaseV1.MinuteType),
            typeof(Model.EcaaseV1.NoteDepotType),
            typeof(Model.EcaaseV1.MentionDepotType),
        };

        private static XmlSchemaSet schemas;

        public static XmlSchemaSet Schemas
        {
            get
            {
                if (schemas == null)
                {
                    XmlSchemas xmlSchemas = new XmlSchemas();
                    XmlSchemaExporter exporter = new XmlSchemaExporter(xmlSchemas);
                    XmlReflectionImporter importer = new XmlReflectionImporter();
                    foreach (Type racine in Racines)
                        exporter.ExportTypeMapping(importer.ImportTypeMapping(racine));

                    XmlSchemaSet set = new XmlSchemaSet { XmlResolver = null };
                    foreach (XmlSchema schema in xmlSchemas)
                        set.Add(schema.TargetNamespace == XmlDsig ? SignatureSchema() : schema);
                    set.Compile();
                    schemas = set;
                }
                return schemas;
            }
        }

        private const string XmlDsig = "http://www.w3.org/2000/09/xmldsig#";

        /// <summary>
        /// The XML signatures are checked by their own means, not by the flux schema: ds:Signature takes any content.
        /// </summary>
        private static XmlSchema SignatureSchema()
        {
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            sequence.Items.Add(new XmlSchemaAny { ProcessContents = XmlSchemaContentProcessing.Lax, MinOccurs = 0, MaxOccursString = "unbounded" });
            XmlSchemaComplexType type = new XmlSchemaComplexType { Particle = sequence, AnyAttribute = new XmlSchemaAnyAttribute { ProcessContents = XmlSchemaContentProcessing.Lax } };
            XmlSchema schema = new XmlSchema { TargetNamespace = XmlDsig, ElementFormDefault = XmlSchemaForm.Qualified };
            schema.Items.Add(new XmlSchemaElement { Name = "Signature", SchemaType = type });
            return schema;
        }

        /// <summary>
        /// Returns one message per schema error, and per warning unless <paramref name="errorsOnly"/> is set
        /// (the content of the XML signatures, which the schema leaves open, gives warnings); an empty list
        /// when the document is valid.
        /// </summary>
        public static List<string> ValidateWithSchema(this XmlDocument document, bool errorsOnly)
        {
            List<string> errors = new List<string>();
            XmlReaderSettings settings = new XmlReaderSettings
            {
                ValidationType = ValidationType.Schema,
                Schemas = Schemas,
                ValidationFlags = XmlSchemaValidationFlags.ProcessIdentityConstraints
                    | (errorsOnly ? XmlSchemaValidationFlags.None : XmlSchemaValidationFlags.ReportValidationWarnings)
            };
            settings.ValidationEventHandler += (sender, e) =>
                errors.Add(string.Format("{0} : {1}", e.Severity == XmlSeverityType.Warning ? "Avertissement" : "Erreur", e.Message));
            try
            {
                using (XmlReader reader = XmlReader.Create(new XmlNodeReader(document), settings))
                {
                    while (reader.Read()) { }
                }
            }
            catch (XmlException ex)
            {
                errors.Add("Le Xml est invalide ou mal formé : " + ex.Message);
            }
            return errors;
        }
    }
}
