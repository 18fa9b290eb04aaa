/*
 * Serializes TexteInscription in its 2007 form. XmlIgnore overrides hide the
 * PartieNormaliseeInscription members listed here, plus the ImageDuSceau, ImageSignature and
 * Version members of TexteInscription.
 */
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    public partial class TexteInscription
    {
        private class TexteInscription2007 : TexteInscriptionHelper
        {
            protected override XmlAttributeOverrides GetXmlAttributeOverrides()
            {
                var xmlAttributeOverrides = new XmlAttributeOverrides();
                var attributesWithXmlIgnore = new XmlAttributes { XmlIgnore = true };


                // Creancier stays visible here, whereas the 2008 helper hides Creancier and writes
                // Creancier2008 and the other members listed below. One XmlAttributes instance is
                // shared by every entry.
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "DomicileElu", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "TitreCreancier", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "Creancier2008", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "EffetRelatif", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "Dispositions", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "Certifications", attributesWithXmlIgnore);
                //Version 2008
                xmlAttributeOverrides.Add(typeof(TexteInscription), "ImageDuSceau", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(TexteInscription), "ImageSignature", attributesWithXmlIgnore);
                // Version is ignored in both forms, so it never appears in serialized output.
                xmlAttributeOverrides.Add(typeof(TexteInscription), "Version", attributesWithXmlIgnore);

                return xmlAttributeOverrides;
            }
        }
    }
}
