/*
 * Models the text block of a servitude deed for teleactes exchange. It holds five Paragraphes
 * sections, a conformity certificate, a presentation, a seal image and a signature image, and the
 * section, presentation and image properties create an empty value on first read. FromString
 * normalizes incoming XML, checks that it parses, deserializes it and optimizes the sections.
 * ToString goes the other way: it picks one of three cached XmlSerializer layouts from Version and
 * then patches the produced text. ProcessParagraphes is the shared walk over the five main
 * sections, and Rtf and ToStringWinnot concatenate those same sections in the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common.Text;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude
{
    /// <summary>
    /// Représente l'intérieur du flux à l'exception de la balise de renvoi In Fine
    /// </summary>
    [Serializable]
    [XmlRoot("texte-servitude")]
    [XmlType("Texte_Servitude_Type")]
    public class TexteServitude : ComparableType<TexteServitude>, INotifyPropertyChanged, ITexteCertificat
    {
        #region Property Fields

        /// <summary>
        /// Node identifier, also used as the initial value of _id and therefore of Id.
        /// </summary>
        public const string IdNoeud = "texteServitude";

        private string _id = IdNoeud;

        private Presentation _presentation;

        private Paragraphes _intituleNatureActeComparution;

        private Paragraphes _conventionDeServitude;

        private Paragraphes _droitsDeclarationsFiscales;

        private Paragraphes _finActe;

        private Paragraphes _certificatIdentite;

        private Paragraphes _certificatConformite;

        private Image _imageDuSceau;

        /// <summary>
        /// OptionalField lets binary deserialization accept streams without this field; it then
        /// stays null until the ImageSignature getter creates an empty Image.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private Image _imageSignature;

        //Version du projet
        private VersionProjet _version = VersionProjet.Perval2009;

        #endregion Property Fields

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="TexteServitude"/> class.
        /// </summary>
        public TexteServitude()
        {
        }

        /// <summary>
        /// Crée et rempli un objet TexteServitude à partir d'une chaîne représentant son XML
        /// </summary>
        /// <param name="xml">Chaîne xml</param>
        /// <returns>Objet TexteServitude</returns>
        public static TexteServitude FromString(string xml)
        {
            string newxml = xml;
            // Adds a UTF-8 standalone declaration only when none is found, so input that already
            // carries one is left unchanged.
            if (xml.IndexOf("<?xml version") < 0)
                newxml = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" + xml;

            // Replacing the fragment texte-acte> renames both <texte-acte> and </texte-acte> to
            // the texte-servitude root, so a deed-text flux deserializes into this type.
            newxml = newxml.Replace("texte-acte>", "texte-servitude>");
            // The partie-normalisee wrapper tags are dropped but their content is kept, so the
            // sections they enclose become direct children of the root.
            newxml = newxml.Replace("<partie-normalisee>", string.Empty);
            newxml = newxml.Replace("</partie-normalisee>", string.Empty);

            try
            {
                // The XmlDocument only checks that the text is well formed; with XmlResolver set
                // to null, no external resource is fetched while loading.
                var validator = new XmlDocument();
                validator.XmlResolver = null;
                validator.LoadXml(newxml);
            }
            catch (Exception ex)
            {
                // Any parse failure is rethrown as a plain Exception holding a fixed prefix and
                // the parser message; the original exception is not attached as inner exception.
                throw new Exception("Texte attestation rectificative Xml : " + ex.Message);
            }

            var newItem = XmlSerialization.LoadFromString<TexteServitude>(newxml, true);

            // Optimize runs on the five sections visited by ProcessParagraphes; when
            // deserialization yields null, null is returned as is.
            if (newItem != null)
                newItem.ProcessParagraphes(pars => pars.Optimize());

            return newItem;
        }

        #endregion Constructor(s)

        #region Public Properties

        /// <summary>
        /// Obtient ou définit (Attribut facultatif) (Description='') le(s) identifiant(s) du bloc.
        /// </summary>
        [XmlAttribute(DataType = "string", AttributeName = "Id", Form = XmlSchemaForm.Unqualified)]
        public string Id
        {
            get
            {
                return this._id;
            }

            set
            {
                // Strings are compared by value, so assigning an equal identifier raises no event.
                if (this._id != value)
                {
                    this._id = value;
                    NotifyPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit (Balise obligatoire) (Description='').
        /// </summary>
        [XmlElement(ElementName = "presentation", Type = typeof(Presentation), IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public Presentation Presentation
        {
            get
            {
                // Lazily creates an empty Presentation, so CleanupTexteActeFormatting and
                // serialization find an instance even after null was assigned.
                if (this._presentation == null)
                    this._presentation = new Presentation();

                return this._presentation;
            }

            set
            {
                // Uses the != operator instead of ReferenceEquals as the section setters do;
                // PropertyChanged is raised only when it reports a difference.
                if (this._presentation != value)
                {
                    this._presentation = value;
                    NotifyPropertyChanged("Presentation");
                }
            }
        }

        /// <summary>
        /// Nature et date de l'acte (Ex: APPROBATION ET CONFIRMATION DE SURFACES) (lignes d'un texte centré, entouré d'un cadre rectangulaire pour les actes seuls, non pour les formalités complémentaires à faire par tiers, obligatoire pour tous les actes dont minute) [+] : intituleNatureActeComparution
        /// </summary>
        [XmlArray("intitule-nature-acte-comparution")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes IntituleNatureActeComparution
        {
            get
            {
                // The ?? assignment creates and stores an empty list on first read, so
                // ProcessParagraphes, Rtf and ToStringWinnot need no null checks; assigning null
                // only makes the next read create a fresh list.
                return this._intituleNatureActeComparution ?? (this._intituleNatureActeComparution = new Paragraphes());
            }

            set
            {
                // Only a different reference triggers PropertyChanged; assigning the same list
                // again or changing its items raises nothing.
                if (!ReferenceEquals(this._intituleNatureActeComparution, value))
                {
                    this._intituleNatureActeComparution = value;
                    NotifyPropertyChanged("IntituleNatureActeComparution");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit Convention de servitude
        /// </summary>
        [XmlArray("convention-de-servitude")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ConventionDeServitude
        {
            get
            {
                return this._conventionDeServitude ?? (this._conventionDeServitude = new Paragraphes());
            }

            set
            {
                if (!ReferenceEquals(this._conventionDeServitude, value))
                {
                    this._conventionDeServitude = value;
                    NotifyPropertyChanged("ConventionDeServitude");
                }
            }
        }
    

        /// <summary>
        /// Obtient ou définit (Balise facultative) (Description='').
        /// </summary>
        [XmlArray("droits-declarations-fiscales")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DroitsDeclarationsFiscales
        {
            get
            {
                return this._droitsDeclarationsFiscales ?? (this._droitsDeclarationsFiscales = new Paragraphes());
            }

            set
            {
                if (!ReferenceEquals(this._droitsDeclarationsFiscales, value))
                {
                    this._droitsDeclarationsFiscales = value;
                    NotifyPropertyChanged("DroitsDeclarationsFiscales");
                }
            }
        }

        /// <summary>
        /// fin de l'acte (à droite) : lieu et date de l'acte. Lecture faite, les parties ont signé avec le notaire après lui (elle) [+] : finActe
        /// </summary>
        [XmlArray("fin-acte")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes FinActe
        {
            get
            {
                return this._finActe ?? (this._finActe = new Paragraphes());
            }

            set
            {
                if (!ReferenceEquals(this._finActe, value))
                {
                    this._finActe = value;
                    NotifyPropertyChanged("FinActe");
                }
            }
        }

        /// <summary>
        /// Certificat normalisé d'identité : Identité du notaire, identité de l'Immeuble Visé, Exonérations, Exclus... [+] : certificatIdentite
        /// </summary>
        [XmlArray("certificat-identite")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes CertificatIdentite
        {
            get
            {
                return this._certificatIdentite ?? (this._certificatIdentite = new Paragraphes());
            }

            set
            {
                if (!ReferenceEquals(this._certificatIdentite, value))
                {
                    this._certificatIdentite = value;
                    NotifyPropertyChanged("CertificatIdentite");
                }
            }
        }

        
        /// <summary>
        /// Certificat normalisé de conformité : Certifie conforme, Mentions diverses : Translatif ou déclaratif, CSP, Salle d'enchère....
        /// </summary>
        [XmlArray("certificat-conformite")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes CertificatConformite
        {
            get
            {
                // Unlike the sections walked by ProcessParagraphes, this block is filled through
                // FillCertificatConformite, and ToString removes it from the output when it
                // serializes as an empty element.
                if (_certificatConformite == null)
                    _certificatConformite = new Paragraphes();

                return _certificatConformite;
            }

            set
            {
                if (!ReferenceEquals(this._certificatConformite, value))
                {
                    this._certificatConformite = value;
                    NotifyPropertyChanged("CertificatConformite");
                }
            }
        }

        /// <summary>
        /// Uses a fixed text of three paragraphs: an empty line, the certified-copy statement and
        /// the structured-data guarantee.
        /// </summary>
        public void FillCertificatConformite()
        {
            const string conformite = "<Paragraphes>"
                                       + "<Paragraphe page=\"1\"><br/></Paragraphe>"
                                       + "<Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe>"
                                       + "<Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe>"
                                       + "</Paragraphes>";

            FillCertificatConformite(conformite);
        }

        public void FillCertificatConformite(string certificat)
        {
            // The XML must have a root that deserializes as Paragraphes; the setter replaces the
            // whole block and raises CertificatConformite.
            CertificatConformite = XmlSerialization.LoadFromString<Paragraphes>(certificat);

            // The page comes from the identity certificate: the number returned by its GetLastPage
            // is passed to SetPage on the new block. If no identity certificate exists yet,
            // reading it here creates an empty one.
            var pagemax = CertificatIdentite.GetLastPage();
            CertificatConformite.SetPage(pagemax);
        }

        /// <summary>
        /// Obtient ou définit (Balise facultative) (Description='').
        /// </summary>
        [XmlElement(ElementName = "ImageduSceau", Type = typeof(Image), IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public Image ImageDuSceau
        {
            get
            {
                // Created on first read, so the FillImageSceau overloads can set MixedValue
                // directly.
                if (_imageDuSceau == null)
                    _imageDuSceau = new Image();

                return this._imageDuSceau;
            }

            set
            {
                if (!ReferenceEquals(this._imageDuSceau, value))
                {
                    this._imageDuSceau = value;
                    NotifyPropertyChanged("ImageDuSceau");
                }
            }
        }

        /// <summary>
        /// The setter assigns without comparing and raises no PropertyChanged, unlike the section
        /// properties; layout 0 leaves this element out of ToString output.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "image-signature")]
        public Image ImageSignature
        {
            get
            {
                if (this._imageSignature == null)
                    this._imageSignature = new Image();

                return (this._imageSignature);
            }

            set
            {
                this._imageSignature = value;
            }
        }

        /// <summary>
        /// Obtient ou définit La version du projet
        /// </summary>
        public VersionProjet Version
        {
            // Defaults to Perval2009. The value selects the serializer layout and the text patches
            // in ToString, and it is never written itself because each layout ignores it.
            get
            {
                return _version;
            }

            set
            {
                _version = value;
            }
        }

        #endregion Public Properties

        #region INotifyPropertyChanged Members

        /// <summary>
        /// One serializer per output layout, built once and reused by ToString.
        /// </summary>
        private static readonly Dictionary<int, XmlSerializer> _serializers = new Dictionary<int, XmlSerializer>();

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached; it is
        /// called only by setters that detected a change.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion INotifyPropertyChanged Members

        #region Overriden Methods

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str;

            // Output is indented UTF-8 with no XML declaration; FromString adds a declaration back
            // when it reads such text.
            var xmlWriterSettings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = true,
                Encoding = Encoding.UTF8,//Default does not work
                Indent = true,
            };

            using (var mstream = new MemoryStream())
            {
                using (var xmlWriter = XmlWriter.Create(mstream, xmlWriterSettings))
                {
                    XmlSerializer serializer;
                    // Maps Version to a layout key: Perval2008 gives 1, Perval2009 or any later
                    // value gives 2, anything else gives 0. With the default Perval2009 the key is
                    // 2 and BuildOverrides2009 is used.
                    int layout = this.Version == VersionProjet.Perval2008 ? 1 : (this.Version >= VersionProjet.Perval2009 ? 2 : 0);
                    // The static cache is shared by all instances and threads, so lookup and
                    // insertion happen under one lock. An XmlSerializer built with overrides
                    // generates a new serialization assembly on each construction, which is why
                    // one is kept per layout.
                    lock (_serializers)
                    {
                        if (!_serializers.TryGetValue(layout, out serializer))
                        {
                            var overrides = new XmlAttributeOverrides();
                            // BuildOverrides2008 and BuildOverrides2009 both hide only Version, so
                            // layouts 1 and 2 serialize the same members.
                            if (layout == 1)
                                this.BuildOverrides2008(overrides);
                            else if (layout == 2)
                                this.BuildOverrides2009(overrides);
                            else
                                BuildOverrides2007(overrides);

                            // Initialise une nouvelle instance de la classe XmlSerializer pour la sérialisation
                            serializer = new XmlSerializer(typeof(TexteServitude), overrides);
                            _serializers.Add(layout, serializer);
                        }
                    }

                    try
                    {
                        // Sérialisation
                        if (xmlWriter != null)
                            serializer.Serialize(xmlWriter, this);
                    }
                    catch
                    {
                        throw;
                    }
                }
                // The writer is disposed first so its buffered output is flushed to the stream.
                // The stream stays open for reading, and its position is rewound to the start
                // before ReadToEnd.
                using (StreamReader reader = new StreamReader(mstream, Encoding.UTF8))
                {
                    mstream.Seek(0, SeekOrigin.Begin);

                    str = reader.ReadToEnd();
                }
            }

            // Strips these exact namespace declaration strings from the text; any other spelling
            // is left in place.
            str = str.Replace(" xmlns=\"http://teleactes.real.not/v2007\"", "");
            str = str.Replace(" xmlns=\"http://teleactes.real.not/v2008l\"", "");
            str = str.Replace(" xmlns=\"http://teleactes.real.not/v2009\"", "");
            str = str.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
            str = str.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            // Perval2008 and later rename the seal element to image-sceau; under layout 0 it keeps
            // the name ImageduSceau.
            if (this.Version >= VersionProjet.Perval2008)
                str = str.Replace("ImageduSceau", "image-sceau");
            // Rewrites the mime value imag/gif to image/gif; the same replacement runs again just
            // before returning.
            str = str.Replace("imag/gif", "image/gif");

            //bricolage balise image vide avant le 1er Janvier 2009
            str = str.Replace("<image-sceau mime=\"image/gif\" />", string.Empty);
            // Empty elements are removed as plain text. This covers an image element serialized
            // with only its mime attribute, such as the seal above, and a self-closing
            // certificat-conformite, and only this exact spacing matches.
            str = str.Replace("<image-signature mime=\"image/gif\" />", string.Empty);
            str = str.Replace("<certificat-conformite />", string.Empty);
            str = str.Replace("imag/gif", "image/gif");
            return (str);
        }

        /// <summary>
        /// Layout 0 marks RenvoisInFine, ImageSignature, VersionPerval and Version as ignored
        /// through one shared XmlAttributes, so no image-signature element is written.
        /// </summary>
        private static void BuildOverrides2007(XmlAttributeOverrides overrides)
        {
            var xmlAttribs = new XmlAttributes();
            xmlAttribs.XmlIgnore = true;

            overrides.Add(typeof(TexteServitude), "RenvoisInFine", xmlAttribs);
            overrides.Add(typeof(TexteServitude), "ImageSignature", xmlAttribs);
            overrides.Add(typeof(TexteServitude), "VersionPerval", xmlAttribs);
            overrides.Add(typeof(TexteServitude), "Version", xmlAttribs);
        }

        private void BuildOverrides2008(XmlAttributeOverrides overrides)
        {
            var xmlAttribs = new XmlAttributes();
            xmlAttribs.XmlIgnore = true;

            overrides.Add(typeof(TexteServitude), "Version", xmlAttribs);
        }

        private void BuildOverrides2009(XmlAttributeOverrides overrides)
        {
            var xmlAttribs = new XmlAttributes();
            xmlAttribs.XmlIgnore = true;

            overrides.Add(typeof(TexteServitude), "Version", xmlAttribs);
        }

        private static bool IsNodeEmpty(IEnumerable<Paragraphe> paragraphes)
        {
            // True when every paragraph has a null or empty MixedValue; All also returns true for
            // an empty sequence.
            return paragraphes.All(paragraphe => string.IsNullOrEmpty(paragraphe.MixedValue));
        }

        #endregion Overriden Methods

        public void FillImageSceau()
        {
            // The default seal is the sceau_vide resource image, converted like any other
            // System.Drawing.Image.
            var img = Resources.sceau_vide;

            FillImageSceau(img);
        }

        public void FillImageSceau(System.Drawing.Image image)
        {
            // ImageToBase64.GetBytesFromImage turns the image into the byte array stored in
            // MixedValue; the getter ensures ImageDuSceau exists.
            this.ImageDuSceau.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }
        public void FillImageSceau(byte[] image)
        {
            // Raw bytes are stored as given, without conversion.
            this.ImageDuSceau.MixedValue = image;
        }


        /// <summary>
        /// Test helper that puts the sceau_vide resource image into the signature.
        /// </summary>
        [Obsolete("Ne pas utiliser. Juste pour les tests")]
        public void FillImageSignature()
        {
            var img = Resources.sceau_vide;

            FillImageSignature(img);
        }

        public void FillImageSignature(System.Drawing.Image image)
        {
            this.ImageSignature.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }

        public void FillImageSignature(byte[] image)
        {
            this.ImageSignature.MixedValue = image;
        }

        public void EmptyImageSignature()
        {
            // Clears the signature bytes but keeps the Image object.
            this.ImageSignature.MixedValue = null;
        }

        /// <summary>
        /// XmlIgnore keeps this computed property out of serialization, so ToString does not
        /// recurse into it; each read serializes the object again.
        /// </summary>
        [XmlIgnore]
        public string Xml
        {
            get
            {
                return this.ToString();
            }
        }

        [XmlIgnore]
        public string Rtf
        {
            get
            {
                // Joins the RTF parts of the five main sections in document order and adds the RTF
                // header once around the whole; the conformity certificate is not included.
                var builder = new StringBuilder();
                builder.Append(this.IntituleNatureActeComparution.ToRtfPart());
                builder.Append(this.ConventionDeServitude.ToRtfPart());
                builder.Append(this.DroitsDeclarationsFiscales.ToRtfPart());
                builder.Append(this.FinActe.ToRtfPart());
                builder.Append(this.CertificatIdentite.ToRtfPart());

                return builder.ToString().AddRtfHeader();
            }
        }

        public string ToHtmlFile(string scriptXslt)
        {
            // Passes the current serialized XML and the XSLT script to
            // XsltTransform.TransformSaveFluxHtmlAsMht and returns its result.
            return XsltTransform.TransformSaveFluxHtmlAsMht(Xml,scriptXslt);
        }

        public string ToStringWinnot()
        {
            // Uses the same five sections and order as Rtf, joined from each section's ToString
            // with no separator.
            var builder = new StringBuilder();
            builder.Append(this.IntituleNatureActeComparution.ToString());
            builder.Append(this.ConventionDeServitude.ToString());
            builder.Append(this.DroitsDeclarationsFiscales.ToString());
            builder.Append(this.FinActe.ToString());
            builder.Append(this.CertificatIdentite.ToString());

            return builder.ToString();
        }

        public void ProcessParagraphes(Action<Paragraphes> action)
        {
            // Applies the action to the five main sections in a fixed order; CertificatConformite
            // is not visited. The getters create missing sections, so the action never receives
            // null.
            action(IntituleNatureActeComparution);
            action(ConventionDeServitude);
            action(DroitsDeclarationsFiscales);
            action(FinActe);
            action(CertificatIdentite);
        }

        public TexteServitude CleanupTexteActeFormatting()
        {
            // Resets every paragraph of those sections to plain formatting and copies size and
            // font from the first style of Presentation.StyleCollection, which must therefore hold
            // at least one entry.
            ProcessParagraphes(pars => pars.ForEach(p =>
            {
                p.Graisse = graisse.normal;
                p.Italique = Enum_bool.non;
                p.Souligne = Enum_bool.non;
                p.Alignement = alignement.NonDefinie;
                p.Taille = Presentation.StyleCollection[0].taille;
                p.Police = Presentation.StyleCollection[0].police;
            }));
            // Returns the same instance so the call can be chained, for example after FromString.
            return this;
        }
    }
}
