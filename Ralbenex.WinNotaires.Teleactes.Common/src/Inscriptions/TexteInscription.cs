/*
 * Holds an inscription text for XML exchange: an Id, Presentation, PartieNormalisee, ImageDuSceau,
 * ImageSignature and a project Version. FromString prepends an XML declaration when absent,
 * renames texte-acte tags, checks that the text parses, then deserializes it. ToString uses
 * Version to pick a nested helper, whose attribute overrides decide which members are written. The
 * element getters create empty objects on first read, so they never return null and serialization
 * always has an object to write.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.Teleactes.Inscription;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    [Serializable()]
    [XmlRoot("texte-inscription"),
     XmlType(TypeName = "Texte-Inscription"),
    ]

    /// <summary>   Texte-Inscription (Quavodex/Label schema) </summary>
    public partial class TexteInscription
    {
        /// <summary>   Identifiant du noeud. </summary>
        public const string IdNoeud = "texteInscription";
        /// <summary>
        /// Defaults to Version2009; ToString treats this like any version from Version2008 on and
        /// selects the 2008 helper.
        /// </summary>
        private VersionProjet _version = VersionProjet.Version2009;
        /// <summary>
        /// Defaults to the IdNoeud constant, so output carries that Id unless it is reassigned.
        /// </summary>
        private string _id = IdNoeud;
        private Presentation _presentation;
        private PartieNormaliseeInscription _partieNormalisee;
        /// <summary>
        /// OptionalField lets binary deserialization of a stream lacking this field succeed; the
        /// field then stays null until the getter fills it.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private Image _imageSceau;
        [OptionalField(VersionAdded = 2008)]
        private Image _imageSignature;

        public TexteInscription()
        {
        }

        /// <summary>
        /// Idientifiant
        /// </summary>
        [
        XmlAttribute("Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"),
            ]
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Présentation
        /// </summary>
        [
        XmlElement(typeof(Presentation), ElementName = "presentation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified),
            ]
        public Presentation Presentation
        {
            get
            {
                // Any read, including one made while serializing, stores a new empty Presentation
                // when none was set.
                if (_presentation == null)
                    _presentation = new Presentation();

                return _presentation;
            }
            set { _presentation = value; }
        }

        /// <summary>
        /// Partie normalisée
        /// </summary>
        [
        XmlElement(typeof(PartieNormaliseeInscription), ElementName = "partie-normalisee", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified),
            ]
        public PartieNormaliseeInscription PartieNormalisee
        {
            get
            {
                if (_partieNormalisee == null)
                    _partieNormalisee = new PartieNormaliseeInscription();

                return _partieNormalisee;
            }
            set { _partieNormalisee = value; }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "image-sceau")]
        public Image ImageDuSceau
        {
            get
            {
                // Because of this lazy creation, serialization always sees an Image; the helper
                // later strips image elements that have no content.
                if (_imageSceau == null)
                    _imageSceau = new Image();
                return _imageSceau;
            }
            set
            {
                _imageSceau = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "image-signature")]
        public Image ImageSignature
        {
            get
            {
                if (_imageSignature == null)
                    _imageSignature = new Image();
                return _imageSignature;
            }
            set { _imageSignature = value; }
        }

        public VersionProjet Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Convertit un xml en objet TexteInscription
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static TexteInscription FromString(string xml)
        {
            // A null xml throws NullReferenceException here. The declaration is added only when
            // the text "<?xml version" appears nowhere in the string.
            if (xml.IndexOf(@"<?xml version") < 0)
                xml = @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?>" + "\r\n" + xml;

            // Renames every "texte-acte>" occurrence, e.g. "</texte-acte>" becomes
            // "</texte-inscription>"; an opening tag followed by attributes does not match.
            xml = xml.Replace(@"texte-acte>", @"texte-inscription>");
            try
            {
                var xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched during this check.
                xmlDoc.XmlResolver = null;
                // Parses only to detect malformed input. The document is then discarded, and a
                // parse error is rethrown as a plain Exception whose message starts with "Texte
                // Inscription Xml : ".
                xmlDoc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                throw new Exception("Texte Inscription Xml : " + ex.Message);
            }
            // Deserializes the adjusted string, not xmlDoc.
            return XmlSerialization.LoadFromString<TexteInscription>(xml, true);
        }

        public override string ToString()
        {
            TexteInscriptionHelper serializer;
            // Version2008 and later, including the default Version2009, use the 2008 overrides.
            // Older versions use the 2007 ones, which also hide both images.
            if (Version >= VersionProjet.Version2008)
                serializer = new TexteInscription2008();
            else
                serializer = new TexteInscription2007();

            // Yields string.Empty if serialization throws, because the helper traces the error and
            // returns an empty result.
            return serializer.SerializeToXml(this);
        }



        /// <summary>
        /// Remplit le node image-signature avec les bytes de la signature (actuellement en format gif).
        /// </summary>
        /// <param name="image">Tableau de byte contenant le format gif de la signature</param>
        public void FillImageSignature(byte[] image)
        {
            // Goes through the getter, so the Image is created first if it was null.
            this.ImageSignature.MixedValue = image;
        }
        /// <summary>
        /// Remplit le node image-sceau avec les bytes du sceau (actuellement en format gif).
        /// </summary>
        /// <param name="image">Tableau de byte contenant le format gif du sceau</param>
        public void FillImageSceau(byte[] image)
        {
            this.ImageDuSceau.MixedValue = image;
        }
    }
}
