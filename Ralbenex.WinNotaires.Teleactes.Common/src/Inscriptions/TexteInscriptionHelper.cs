/*
 * Base for the version-specific serializers. SerializeToXml builds an XmlSerializer from the
 * subclass's attribute overrides and writes the object as indented XML without a declaration. It
 * then post-edits the text: it removes namespace declarations, rewrites the gif mime text, deletes
 * empty image elements and expands self-closing par elements. Subclasses supply only
 * GetXmlAttributeOverrides.
 */
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System;
using ZalsaRen.WinNotaires.Common.Teleactes.Inscription;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    public partial class TexteInscription
    {
        private abstract class TexteInscriptionHelper
        {
            /// <summary>
            /// Keeps one serializer per helper subclass. XmlSerializer instances built with
            /// overrides are not cached by the framework, and each construction generates a new
            /// assembly, so reuse matters.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, XmlSerializer> serializers = new ConcurrentDictionary<Type, XmlSerializer>();
            /// <summary>
            /// Serialize TexteInscription instance to raw string XML
            /// </summary>
            /// <param name="texteInscription"></param>
            /// <returns>string xml</returns>
            public string SerializeToXml(TexteInscription texteInscription)
            {
                string returnValue = string.Empty;

                try
                {
                    var xmlSettings = new XmlWriterSettings
                    {
                        OmitXmlDeclaration = true,
                        Encoding = Encoding.UTF8,
                        Indent = true
                    };

                    // Keyed on the concrete helper type, so the factory, and with it
                    // GetXmlAttributeOverrides, runs only on a cache miss.
                    var xmlSerializer = serializers.GetOrAdd(this.GetType(), t => new XmlSerializer(typeof(TexteInscription), this.GetXmlAttributeOverrides()));
                    var xmlBuilder = new StringBuilder();

                    var xmlWriter = XmlWriter.Create(xmlBuilder, xmlSettings);

                    if (xmlWriter != null)
                        xmlSerializer.Serialize(xmlWriter, texteInscription);

                    // The two label namespaces are removed only where the declaration closes a
                    // tag, i.e. where it is the last attribute. The two other namespaces and the
                    // xsd/xsi declarations are removed wherever they appear.
                    xmlBuilder.Replace(@" xmlns=""http://label.flux.teleactes.copernic.finances.gouv.fr/v2007"">", ">");
                    xmlBuilder.Replace(@" xmlns=""http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l"">", ">");
                    xmlBuilder.Replace(@" xmlns=""http://teleactes.real.not/v2007""", string.Empty);
                    xmlBuilder.Replace(@" xmlns=""http://teleactes.real.not/v2008l""", string.Empty);
                    xmlBuilder.Replace(@" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""", string.Empty);
                    xmlBuilder.Replace(@" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""", string.Empty);

                    // Runs before the two removals below, so they also match elements written with
                    // "imag/gif".
                    xmlBuilder.Replace("imag/gif", "image/gif");
                    // Drops image-sceau and image-signature elements that have no content and only
                    // the gif mime attribute, so empty images are not emitted.
                    xmlBuilder.Replace(@"<image-sceau mime=""image/gif"" />", string.Empty);
                    xmlBuilder.Replace(@"<image-signature mime=""image/gif"" />", string.Empty);

                    returnValue = xmlBuilder.ToString();

                    returnValue = NodeParPreserveWhiteSpaces(returnValue);
                }
                catch (Exception ex)
                {
                    // On any failure, the message and stack trace go to Trace, and the method
                    // returns string.Empty instead of throwing.
                    System.Diagnostics.Trace.WriteLine(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }

                return returnValue;
            }

            /// <summary>
            /// Keeps the page digits through the named group. \d* also accepts page="", and a par
            /// element with any other attribute layout is left unchanged.
            /// </summary>
            static private string NodeParPreserveWhiteSpaces(string flux)
            {
                // remplace <par page="xx" /> par <par page="xx" >NBSP</par>
                var regexCheckOps = new Regex(@"<par page=""(?<page>\d*)"" />", RegexOptions.CultureInvariant | RegexOptions.Compiled);
                //  NBSP = Non-breaking space ECF hex 0xA0u00E    NO-BREAK SPACE 
                return regexCheckOps.Replace(flux, @"<par page=""${page}"" > </par>");
            }

            /// <summary>
            /// Called only when the cache has no serializer for the subclass; the returned
            /// overrides hide the members that this version omits.
            /// </summary>
            protected abstract XmlAttributeOverrides GetXmlAttributeOverrides();
        }
    }
}
