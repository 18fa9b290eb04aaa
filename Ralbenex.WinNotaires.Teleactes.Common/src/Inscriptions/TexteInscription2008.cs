/*
 * Serializes TexteInscription in its 2008 form, hiding only PartieNormaliseeInscription.Creancier
 * and Version, so every other member, including both images, is written.
 */
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    public partial class TexteInscription
    {
        private class TexteInscription2008 : TexteInscriptionHelper
        {
            protected override XmlAttributeOverrides GetXmlAttributeOverrides()
            {
                var xmlAttributeOverrides = new XmlAttributeOverrides();
                var attributesWithXmlIgnore = new XmlAttributes { XmlIgnore = true };

                xmlAttributeOverrides.Add(typeof(PartieNormaliseeInscription), "Creancier", attributesWithXmlIgnore);
                xmlAttributeOverrides.Add(typeof(TexteInscription), "Version", attributesWithXmlIgnore);

                return xmlAttributeOverrides;
            }
        }
    }
}
