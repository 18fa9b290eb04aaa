using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Acte;
using Ralbenex.WinNotaires.Teleactes.Common.Teleactes.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes;
using pres = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Effets;

#pragma warning disable 1591

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte
{
    /// <summary>
    /// The serialized root element is texte-attestation; FromString also accepts a texte-acte root.
    /// </summary>
    [Serializable]
    [XmlRoot("texte-attestation")]
    [XmlType("Texte_Att_Deces_Type")]
    public class TexteAtte : ComparableType<TexteAtte>, INotifyPropertyChanged, ITexteCertificat
    {
        public const string IdNoeud = "texteAttestation";

        /// <summary>
        /// Serialized as the Id attribute unless changed.
        /// </summary>
        private string _id = IdNoeud;
        private Presentation _presentation;
        private PartieNormaliseeAtte _partieNormalisee;
        private pres.Image _imageDuSceau;
        /// <summary>
        /// Binary-serialized data written without this field still loads. The field stays null
        /// until the getter creates an empty image.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private pres.Image _imageSignature;

        //Version optionnelle au niveau du message, si non fourni considérer version 2009
        private VersionProjet _version = VersionProjet.Version2009;

        private static readonly Lazy<XmlSerializer> _serializer = new Lazy<XmlSerializer>(() =>
        {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            // Version is excluded from the output, so it never appears in the XML.
            BuildOverrides2009(overrides);
            return new XmlSerializer(typeof(TexteAtte), overrides);
        });

        #region Constructeur
        public TexteAtte()
        { }
        #endregion

        /// <summary>
        /// Charge le contenu le xml de l'acte de depot
        /// </summary>
        /// <param name="xml">XML de l'acte de dépôt</param>
        /// <returns>acte de dépôt</returns>
        public static TexteAtte FromString(string xml)
        {
            const string declaration = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n";
            // A declaration is added only when none is present. A null argument throws here,
            // before any parsing.
            string str = xml.IndexOf("<?xml version") >= 0 ? xml : declaration + xml;

            // The pattern ends at "texte-acte>" so that both the opening and the closing root tags
            // are renamed; a document rooted as an act text then matches this type's XmlRoot.
            str = str.Replace("texte-acte>", "texte-attestation>");

            // This parse only checks well-formedness and reports it with a prefixed message; the
            // parsed document is discarded. XmlResolver is null so no external resources are
            // fetched while checking.
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(str);
            }
            catch (Exception ex)
            {
                throw new Exception("Texte attestation immobilière  Xml : " + ex.Message);
            }
            var acte = XmlSerialization.LoadFromString<TexteAtte>(str, true);
            // Paragraph optimisation runs only when deserialization returned an object.
            if (acte != null)
                acte.ProcessParagraphes(p => p.Optimize());
            return acte;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Element
        /// <summary>
        /// Identifiant
        /// </summary>
        [XmlAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Id
        {
            get { return _id; }

            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged("Id");
                }
            }
        }

        ///<summary>
        /// Noeud Presentation
        ///</summary>
        [XmlElement(ElementName = "presentation", Type = typeof(Presentation), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Presentation Presentation
        {
            get
            {
                // Reading any of these properties creates an empty node if none exists, so they
                // never return null. Reading them also adds that node to the serialized output.
                if (_presentation == null)
                    _presentation = new Presentation();
                return _presentation;
            }
            set
            {
                if (_presentation != value)
                {
                    _presentation = value;
                    NotifyPropertyChanged("Presentation");
                }
            }
        }

        ///<summary>
        /// Noeud Partie normalisé
        ///</summary>
        [XmlElement(ElementName = "partie-normalisee", Type = typeof(PartieNormaliseeAtte), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PartieNormaliseeAtte PartieNormalisee
        {
            get
            {
                if (_partieNormalisee == null)
                    _partieNormalisee = new PartieNormaliseeAtte();
                return _partieNormalisee;
            }
            set
            {
                if (_partieNormalisee != value)
                {
                    _partieNormalisee = value;
                    NotifyPropertyChanged("PartieNormalisee");
                }
            }
        }

        ///<summary>
        /// Noeud image du sceau
        ///</summary>
        [XmlElement(ElementName = "ImageduSceau", Type = typeof(pres.Image), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public pres.Image ImageDuSceau
        {
            get
            {
                if (_imageDuSceau == null)
                    _imageDuSceau = new pres.Image();
                return _imageDuSceau;
            }
            set
            {
                // The object casts force a reference comparison, so a notification is raised
                // whenever a different instance is assigned, whatever equality the type defines.
                if ((object)_imageDuSceau != (object)value)
                {
                    _imageDuSceau = value;
                    NotifyPropertyChanged("ImageDuSceau");
                }
            }
        }

        ///<summary>
        /// Image pour la signature du fichier à la place d'une signature manuscrite
        ///</summary>
        [XmlElement(ElementName = "image-signature", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pres.Image ImageSignature
        {
            get
            {
                if (_imageSignature == null)
                    _imageSignature = new pres.Image();
                return _imageSignature;
            }
            set
            {
                // Unlike the other node properties, this setter raises no PropertyChanged.
                _imageSignature = value;
            }
        }
        #endregion
        #region Méthodes

        /// <summary>
        /// Rédiger le certificat de conformité pour une copie exécutoire (Certif mentions de publications + attestation succession + transferts partielles)
        /// </summary>
        public void FillCertificatConformite()
        {
            FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
        }

        /// <summary>
        /// Rédiger le certificat de conformité pour une copie exécutoire 
        /// </summary>
        public void FillCertificatConformite(string certificat)
        {
            PartieNormalisee.Certifications = XmlSerialization.LoadFromString<CommonsObjects.Presentation.Paragraphes>(certificat);

            // The loaded paragraphs get the identity part's last page instead of the page="1"
            // written in the template.
            var pageMax = PartieNormalisee.Identite.GetLastPage();
            PartieNormalisee.Certifications.SetPage(pageMax);
        }

        public void FillDroitsDeclarationFiscale()
        {
            FillDroitsDeclarationFiscale("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">NEANT</Paragraphe></Paragraphes>");
        }

        public void FillDroitsDeclarationFiscale(string declaractionFiscale)
        {
            // A non-empty current value is never overwritten. FillCertificatConformite, by
            // contrast, always replaces the certifications.
            if(string.IsNullOrEmpty(PartieNormalisee.DroitsDeclarationsFiscales.ToString()))
            {
                PartieNormalisee.DroitsDeclarationsFiscales = XmlSerialization.LoadFromString<CommonsObjects.Presentation.Paragraphes>(declaractionFiscale);

                var pageMax = PartieNormalisee.Identite.GetLastPage();
                PartieNormalisee.DroitsDeclarationsFiscales.SetPage(pageMax);
            }
        }

        /// <summary>
        /// Version  du site au format897
        /// </summary>
        public VersionProjet Version
        {
            get
            {
                return _version;
            }

            set
            {
                _version = value;
            }
        }

        // Notification sur la change des propriétés
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Renvoi le XML nettoyé du texte acte
        /// </summary>
        /// <returns>xml du texte acte</returns>
        public override string ToString()
        {
            // The declaration is omitted here; FromString adds it back when the text is loaded
            // again.
            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8, Indent = true };

            string res;
            using (var ms = new MemoryStream())
            {
                using (var xml = XmlWriter.Create(ms, xmlWriterSettings))
                {
                    XmlSerializer transformer = _serializer.Value;
                    try
                    {
                        if (xml != null)
                            transformer.Serialize(xml, this);
                    }
                    catch { throw; }
                }
                // The inner using must end first so the writer flushes into the stream before it
                // is rewound. Reading with UTF8 also drops the byte-order mark the writer emits.
                using (var sr = new StreamReader(ms, Encoding.UTF8))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    res = sr.ReadToEnd();
                }
            }

            // These are plain text replacements, so they depend on the exact attribute spelling
            // and the leading space.
            res = res.Replace(" xmlns=\"http://teleactes.real.not/v2009\"", "");
            res = res.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
            res = res.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            // The element is renamed only for v2008 and later. This relies on the declared order
            // of VersionProjet, and it must run before the empty image-sceau form is stripped
            // below.
            if (Version >= VersionProjet.Version2008)
                res = res.Replace("ImageduSceau", "image-sceau");
            res = res.Replace("imag/gif", "image/gif");
            // These literals match the exact self-closing form XmlWriter produces, with a space
            // before "/>". Any change in attributes or spacing stops the match and leaves the
            // empty element in the output.
            res = res.Replace("<image-sceau mime=\"image/gif\" />", string.Empty);
            res = res.Replace("<image-signature mime=\"image/gif\" />", string.Empty); // on le laisse peut etre jusuqu'à nouvel ordre pour pas faire trop de regression.
            res = res.Replace("<certifications />", string.Empty);
            res = res.Replace("<droits-declarations-fiscales />", string.Empty);
            res = res.Replace("imag/gif", "image/gif");

            // Removing the wrapper tags puts the normalised part's children directly under the
            // root element.
            res = res.Replace("<partie-normalisee>", string.Empty);
            res = res.Replace("</partie-normalisee>", string.Empty);

            return res;
        }

        private static void BuildOverrides2009(XmlAttributeOverrides overrides)
        {
            XmlAttributes attrs1 = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteAtte), "Version", attrs1);
        }

        /// <summary>
        /// Returns true for an empty sequence. Null and empty MixedValue both count as empty.
        /// </summary>
        private static bool IsNodeEmpty(IEnumerable<Paragraphe> paragraphes)
        {
            foreach (Paragraphe par in paragraphes)
            {
                if (!string.IsNullOrEmpty(par.MixedValue))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Remplit l'image du sceau avec une image 1*1
        /// </summary>
        public void FillImageSceau()
        {
            FillImageSceau(Resources.sceau_vide);
        }

        /// <summary>
        /// Remplit l'image du sceau
        /// </summary>
        public void FillImageSceau(System.Drawing.Image image)
        {
            ImageDuSceau.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }

        /// <summary>
        /// Remplit l'image du sceau
        /// </summary>
        /// <param name="image"> </param>
        public void FillImageSceau(byte[] image)
        {
            ImageDuSceau.MixedValue = image;
        }

        /// <summary>
        /// Remplit l'image de la signature à la place du cachet électronique
        /// </summary>
        [Obsolete("Ne pas utiliser. Juste pour les tests")]
        public void FillImageSignature()
        {
            FillImageSignature(Resources.sceau_vide);
        }

        /// <summary>
        /// Remplit l'image de la signature à la place du cachet électronique
        /// </summary>
        public void FillImageSignature(System.Drawing.Image image)
        {
            ImageSignature.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }
        /// <summary>
        /// Remplit l'image de la signature à la place du cachet électronique
        /// </summary>
        public void FillImageSignature(byte[] image)
        {
            ImageSignature.MixedValue = image;
        }

        /// <summary>
        /// Si il qu'il y a juste le logo, on permet de supprimer le tag pour éviter de se prendre les schema errors.
        /// </summary>
        public void EmptyImageSignature()
        {
            ImageSignature.MixedValue = null;
        }

        /// <summary>
        /// Renvoi le XML sérialisé de cet objet
        /// </summary>
        [XmlIgnore]
        public string Xml
        {
            // The XML is serialized again on every read.
            get { return ToString(); }
        }

        /// <summary>
        /// Renvoi le document au format html, avec la feuille XSLT correspondant à la version du world et du site specifiés.
        /// Si aucune version de site specifiée, renvoi la feuille XSLT du site web de l'office
        /// </summary>
        /// <param name="scriptXslt">Adresse du script Xslt pour la génération du fichier html.</param>
        /// <remarks>
        /// La feuille XSLT est stockée aux emplacements suivant : 
        /// Site WEB : http://www.teleactes.not/xslt
        /// Site WEB moz : http://www.teleactes.not/xslt/moz
        /// </remarks>
        public string ToHtmlFile(string scriptXslt)
        {
            return XsltTransform.TransformSaveFluxHtmlAsMht(Xml, scriptXslt);
        }

        /// <summary>
        /// Formattage par defaut du texte acte -> opti pour eviter des pb de validations 
        /// les par en italique doivent etre souligné et justifié
        /// </summary>
        public TexteAtte CleanupTexteActeFormatting()
        {
            ProcessParagraphes(pars => pars.ForEach(p =>
                {
                    // Every paragraph is forced to non-bold, italic, underlined and justified,
                    // whatever its current style.
                    p.Graisse = graisse.normal;
                    p.Italique = Enum_bool.oui;
                    p.Souligne = Enum_bool.oui;
                    p.Alignement = alignement.justifie;
                    // The first style entry supplies size and font, so an empty StyleCollection
                    // throws here.
                    p.Taille = Presentation.StyleCollection[0].taille;
                    p.Police = Presentation.StyleCollection[0].police;
                }));
            // Returns the same instance so calls can be chained.
            return this;
        }
   

        public void ProcessParagraphes(Action<Paragraphes> action)
        {
            // Touching PartieNormalisee creates it if absent, so this never acts on null.
            PartieNormalisee.ProcessParagraphes(action);
        }

        #endregion
    }
}
