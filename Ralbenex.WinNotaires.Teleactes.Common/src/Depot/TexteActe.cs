namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Ralbenex.WinNotaires.Data;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
    using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Xml;
    using ZalsaRen.Common.Text;
    using Ralbenex.WinNotaires.Teleactes.Common.Properties;
    using ZalsaRen.WinNotaires.Common.Perval;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    
    /// <summary>
    /// Classe racine des données à transmettre par télé-actes.
    /// </summary>
    [Serializable, XmlRoot("texte-acte"), XmlType("Texte_Acte")]
    public class TexteActe : ComparableType<TexteActe>, INotifyPropertyChanged, ITexteCertificat
    {
        /// <summary>
        /// Identifiant XML du noeud de l'entité pour la création de cette télé-transaction.
        /// </summary>
        public const string IdNoeud = "texteActe";
        /// <summary>
        /// This text is deserialized as Paragraphes by FillCertificatConformite, so the element
        /// names must stay Paragraphes and Paragraphe. The page="1" values are overwritten by
        /// SetPage after loading.
        /// </summary>
        private const string _defaultCertifConfix = "<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique " +
                " (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe>" +
                "<Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe>" +
                "</Paragraphes>";

        private Presentation _presentation;

        private PartieNormalisee _partieNormalisee;

        private TexteActeDeuxiemepartie _deuxiemePartie;

        private Paragraphes _renvoisInFine;

        private Paragraphes _certificatConformite;

        private Image _imageDuSceau;

        /// <summary>
        /// Binary-serialized streams that lack this field still deserialize, leaving it null. The
        /// getter then supplies an empty Image.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private Image _imageSignature;


        /// <summary>
        /// Identifiant radical du noeud.
        /// </summary>
        private string _id = IdNoeud;

        /// <summary>
        /// Identifiant de version du type de télé-transaction.
        /// </summary>
        private VersionProjet _version = VersionProjet.Perval2009Lot2;

        /// <summary>
        /// Identifiant de la verion Perval
        /// </summary>
        private VersionPerval _versionPerval = VersionPerval.Indeterminee;

        /// <summary>
        /// One serializer per output layout, built once and reused by ToString.
        /// </summary>
        private static readonly Dictionary<int, XmlSerializer> _serializers = new Dictionary<int, XmlSerializer>();

      
        /// <summary>
        /// Constructeur
        /// </summary>
        public TexteActe()
        {
        }

        /// <summary>
        /// Récupérer une instance à partir d'un contenu XML
        /// </summary>
        /// <param name="xml">Contenu XML</param>
        /// <returns>L'instance Teleactes résultante</returns>
        public static TexteActe FromString(string xml)
        {
            string xmlres;
            // A declaration is added only when the text does not contain "<?xml version" anywhere.
            // The same xmlres is then used for deserialization.
            if (xml.IndexOf("<?xml version") >= 0)
                xmlres = xml;
            else
                xmlres = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" + xml;
            TexteActe texteActe;
            try
            {
                // The document is parsed here only to check that the text is well-formed and is
                // then discarded; the deserializer below parses xmlres again. With XmlResolver set
                // to null, no external DTD or entity is fetched during this check.
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlres);
            }
            catch (Exception ex)
            {
                try
                {
                    // The raw input, without any added declaration, is written under a random name
                    // in the temporary directory. A failure to write it is ignored, so the parse
                    // error is still what gets reported.
                    var filePath = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetRandomFileName() + "_ErrTxtDoc.html");
                    File.WriteAllText(filePath, xml);
                }
                catch
                {
                    // si probleme a l'ecriture: on continue 
                }
                // Callers receive a plain Exception whose message starts with "Texte acte Xml : ".
                throw new Exception("Texte acte Xml : " + ex.Message);
            }
            texteActe = XmlSerialization.LoadFromString<TexteActe>(xmlres, true);
            // If the loader returns null, no post-processing happens and null is returned.
            if (texteActe != null)
            {
                // Optimize reaches only the collections visited by ProcessParagraphes, not the
                // top-level RenvoisInFine or CertificatConformite.
                texteActe.ProcessParagraphes(p => p.Optimize());
                // AutresOperationsPublier is realigned on the page number that its own GetLastPage
                // returns.
                int lastIndex = texteActe.PartieNormalisee.AutresOperationsPublier.GetLastPage();
                texteActe.PartieNormalisee.AutresOperationsPublier.SetPage(lastIndex);
            }
            return texteActe;
        }

        #region Properties

        /// <summary>
        /// Gets or sets l'Id
        /// </summary>
        [XmlAttribute(AttributeName = "Id", Form = XmlSchemaForm.Unqualified, DataType = "string")]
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

        /// <summary>
        /// Presentation de la transaction
        /// </summary>
        [XmlElement(Type = typeof(Presentation), ElementName = "presentation", IsNullable = false,
            Form = XmlSchemaForm.Qualified)]
        public Presentation Presentation
        {
            get
            {
                // The getters never return null. They create and keep an empty instance, which is
                // then serialized and is why ToString strips empty elements.
                if (_presentation == null) _presentation = new Presentation();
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

        /// <summary>
        /// Informations normalisées
        /// </summary>
        [XmlElement(Type = typeof(PartieNormalisee), ElementName = "partie-normalisee", IsNullable = false,
            Form = XmlSchemaForm.Qualified)]
        public PartieNormalisee PartieNormalisee
        {
            get { return _partieNormalisee ?? (_partieNormalisee = new PartieNormalisee()); }
            set
            {
                if (_partieNormalisee != value)
                {
                    _partieNormalisee = value;
                    NotifyPropertyChanged("PartieNormalisee");
                }
            }
        }

        /// <summary>
        /// Deuxième partie
        /// </summary>
        [XmlArray("deuxieme-partie")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        [XmlArrayItem("certificat-identite-parties", typeof(CertificatIdentiteParties))]
        public TexteActeDeuxiemepartie DeuxiemePartie
        {
            get
            {
                if (_deuxiemePartie == null) _deuxiemePartie = new TexteActeDeuxiemepartie();
                return _deuxiemePartie;
            }
            set
            {
                if (!ReferenceEquals(_deuxiemePartie, value))
                {
                    _deuxiemePartie = value;
                    NotifyPropertyChanged("DeuxiemePartie");
                }
            }
        }


        /// <summary>
        /// Renvois in fine
        /// </summary>
        [XmlArray("renvois-in-fine")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes RenvoisInFine
        {
            get
            {
                if (_renvoisInFine == null) _renvoisInFine = new Paragraphes();
                return _renvoisInFine;
            }
            set
            {
                if (!ReferenceEquals(_renvoisInFine, value))
                {
                    _renvoisInFine = value;
                    NotifyPropertyChanged("RenvoisInFine");
                }
            }
        }

        /// <summary>
        /// Certificat de conformité
        /// </summary>
        [XmlArray("certificat-conformite")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes CertificatConformite
        {
            get
            {
                if (_certificatConformite == null) _certificatConformite = new Paragraphes();
                return _certificatConformite;
            }
            set
            {
                if (!ReferenceEquals(_certificatConformite, value))
                {
                    _certificatConformite = value;
                    NotifyPropertyChanged("CertificatConformite");
                }
            }
        }

        /// <summary>
        /// Image du sceau
        /// </summary>
        [XmlElement(Type = typeof(Image), ElementName = "ImageduSceau", IsNullable = false,
            Form = XmlSchemaForm.Qualified)]
        public Image ImageDuSceau
        {
            get
            {
                if (_imageDuSceau == null) _imageDuSceau = new Image();
                return _imageDuSceau;
            }
            set
            {
                if (!ReferenceEquals(_imageDuSceau, value))
                {
                    _imageDuSceau = value;
                    NotifyPropertyChanged("ImageDuSceau");
                }
            }
        }

        /// <summary>
        /// Image de la signature
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "image-signature")]
        public Image ImageSignature
        {
            get
            {
                if (_imageSignature == null) _imageSignature = new Image();
                return _imageSignature;
            }
            // Unlike the other element properties, this setter raises no change notification.
            // Version and VersionPerval do not raise one either.
            set { _imageSignature = value; }
        }

        /// <summary>
        /// Version du type de télé-transaction
        /// </summary>
        public VersionProjet Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Version Perval
        /// </summary>
        public VersionPerval VersionPerval
        {
            get { return _versionPerval; }
            set { _versionPerval = value; }
        }

        #endregion

        #region Implementation INotifyPropertyChanged

        /// <summary>
        /// Evénement OnPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Méthode pour signaler un changement de valeur d'une propriété
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Obtenir la sérialisation en caractére de l'objet.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strResult;
            var settings = new XmlWriterSettings
                            {
                                OmitXmlDeclaration = true,
                                Encoding = Encoding.UTF8,
                                Indent = true
                            };
            using (var memstm = new MemoryStream())
            {
                using (var xmlstm = XmlWriter.Create(memstm, settings))
                {
                    XmlSerializer ser;
                    // The 2008 test comes first, so VersionPerval.Version2008 selects the 2008
                    // overrides even when Version is Perval2009Lot2 or later. Any other version
                    // below Perval2009Lot2 falls through to the 2007 overrides.
                    // The filing versions (Version2008/2009, which the filing copies into its deed text) count as
                    // the deed-text versions of their year: 053 numbers them below the Perval ones.
                    int layout = (Version == VersionProjet.Perval2008Lot2 || Version == VersionProjet.Version2008 || VersionPerval == VersionPerval.Version2008) ? 1
                        : (Version >= VersionProjet.Perval2009Lot2 || Version == VersionProjet.Version2009 ? 2 : 0);
                    // The 2008 and 2009 overrides also drop each RenvoisInFine that is empty.
                    if (layout != 0)
                        layout += (IsNodeEmpty(RenvoisInFine) ? 4 : 0) + (IsNodeEmpty(PartieNormalisee.RenvoisInFine) ? 8 : 0);
                    lock (_serializers)
                    {
                        if (!_serializers.TryGetValue(layout, out ser))
                        {
                            var overrides = new XmlAttributeOverrides();
                            if (layout % 4 == 1)
                                BuildOverrides2008(overrides);
                            else if (layout % 4 == 2)
                                BuildOverrides2009(overrides);
                            else BuildOverrides2007(overrides);
                            ser = new XmlSerializer(typeof(TexteActe), overrides);
                            _serializers.Add(layout, ser);
                        }
                    }
                    try
                    {
                        if (xmlstm != null) ser.Serialize(xmlstm, this);
                    }
                    catch
                    {
                        throw;
                    }
                }

                // The XmlWriter has been disposed by this point, but memstm is still open. Seek is
                // required because the position is at the end after writing. The StreamReader
                // drops the UTF-8 byte order mark that the writer emits.
                using (var sr = new StreamReader(memstm, Encoding.UTF8))
                {
                    memstm.Seek(0, SeekOrigin.Begin);
                    strResult = sr.ReadToEnd();
                }
            }
            // The namespace declarations are removed as text after serialization. Each pattern,
            // including its leading space, must match exactly what XmlSerializer writes.
            strResult = strResult.Replace(" xmlns=\"http://teleactes.real.not/v2007\"", "");
            strResult = strResult.Replace(" xmlns=\"http://teleactes.real.not/v2008l\"", "");
            strResult = strResult.Replace(" xmlns=\"http://teleactes.real.not/v2009\"", "");
            strResult = strResult.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
            strResult = strResult.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            // This rename has to run before the image-sceau removal below, which matches only the
            // new name. For the 2007 layout, the element keeps the name ImageduSceau and is never
            // stripped.
            if (Version >= VersionProjet.Perval2008Lot2 || Version == VersionProjet.Version2008 || Version == VersionProjet.Version2009 || VersionPerval == VersionPerval.Version2008) strResult = strResult.Replace("ImageduSceau", "image-sceau");
            // This has to run before the two image removals, so elements written with this mime
            // value match them too.
            strResult = strResult.Replace("imag/gif", "image/gif");
            // The getters always create empty objects, so the serializer always writes these
            // elements. Each exact self-closing form is removed here. An element that carries
            // other attributes or any content is left in place.
            strResult = strResult.Replace(@"<image-sceau mime=""image/gif"" />", string.Empty);
            strResult = strResult.Replace(@"<image-signature mime=""image/gif"" />", string.Empty); // Pas de signature par défaut
            strResult = strResult.Replace(@"<certificat-conformite />", string.Empty);
            strResult = strResult.Replace(@"<constitution-servitude />", string.Empty);
            strResult = strResult.Replace(@"<renonciation-extinction-charges />", string.Empty);
            strResult = strResult.Replace(@"<convention-indivision />", string.Empty);
            strResult = strResult.Replace(@"<pacte-tontinier />", string.Empty);
            strResult = strResult.Replace(@"<pacte-preference />", string.Empty);
            strResult = strResult.Replace(@"<droit-usage-habitation />", string.Empty);
            strResult = strResult.Replace(@"<intervention />", string.Empty);
            return strResult;
        }

        /// <summary>
        /// Version and VersionPerval have no Xml attribute of their own, so without these overrides
        /// the serializer would write them as elements. Every override builder ignores both. The
        /// 2007 layout also always drops RenvoisInFine on both types, as well as ImageSignature.
        /// </summary>
        private static void BuildOverrides2007(XmlAttributeOverrides overrides)
        {
            var xmlAttributes = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteActe), "RenvoisInFine", xmlAttributes);
            overrides.Add(typeof(PartieNormalisee), "RenvoisInFine", xmlAttributes);
            overrides.Add(typeof(TexteActe), "ImageSignature", xmlAttributes);
            overrides.Add(typeof(TexteActe), "VersionPerval", xmlAttributes);
            overrides.Add(typeof(TexteActe), "Version", xmlAttributes);
        }

        private void BuildOverrides2008(XmlAttributeOverrides overrides)
        {
            var xmlAttributes = new XmlAttributes { XmlIgnore = true };
            // RenvoisInFine is written only when at least one paragraph has a non-empty
            // MixedValue.
            if (IsNodeEmpty(RenvoisInFine)) // Ignorer si vide
                overrides.Add(typeof(TexteActe), "RenvoisInFine", xmlAttributes);
            if (IsNodeEmpty(PartieNormalisee.RenvoisInFine)) // Ignorer si vide
                overrides.Add(typeof(PartieNormalisee), "RenvoisInFine", xmlAttributes);

            overrides.Add(typeof(TexteActe), "VersionPerval", xmlAttributes);
            overrides.Add(typeof(TexteActe), "Version", xmlAttributes);
        }

        private void BuildOverrides2009(XmlAttributeOverrides overrides)
        {
            var xmlAttributes = new XmlAttributes { XmlIgnore = true };
            if (IsNodeEmpty(RenvoisInFine)) // Ignorer si vide
                overrides.Add(typeof(TexteActe), "RenvoisInFine", xmlAttributes);
            if (IsNodeEmpty(PartieNormalisee.RenvoisInFine)) // Ignorer si vide
                overrides.Add(typeof(PartieNormalisee), "RenvoisInFine", xmlAttributes);

            overrides.Add(typeof(TexteActe), "VersionPerval", xmlAttributes);
            overrides.Add(typeof(TexteActe), "Version", xmlAttributes);
        }

        /// <summary>
        /// An empty collection counts as empty and returns true.
        /// </summary>
        private static bool IsNodeEmpty(IEnumerable<Paragraphe> paragraphes)
        {
            foreach (var paragraphe in paragraphes)
            {
                if (!string.IsNullOrEmpty(paragraphe.MixedValue)) return false;
            }
            return true;
        }

        /// <summary>
        /// On peut soit ajouter tout le bloc précedemment dans <deuxieme-partie>, 
        /// soit un node par passage de certificat d'identité des parties.
        /// </summary>
        /// <param name="toReplace"></param>
        /// <returns></returns>
        public static string AddSecondPartNodeForXsl2008(string toReplace)
        {
            // Null or empty input returns an empty string. If neither certificate form is present,
            // the text comes back unchanged. Tags are matched as exact text without attributes.
            if (string.IsNullOrEmpty(toReplace)) return string.Empty;
            if (toReplace.Contains("<certificat-identite-parties>"))
            {
                // Content before the certificate goes into deuxieme-partie-un, and content after
                // it goes into deuxieme-partie-deux. For example,
                // "<deuxieme-partie>A<certificat-identite-parties>C</certificat-identite-parties>B</deuxieme-partie>"
                // becomes
                // "<deuxieme-partie><deuxieme-partie-un>A</deuxieme-partie-un><certificat-identite-parties>C</certificat-identite-parties><deuxieme-partie-deux>B</deuxieme-partie-deux></deuxieme-partie>".
                toReplace = toReplace.Replace("<deuxieme-partie>", @"<deuxieme-partie><deuxieme-partie-un>");
                toReplace = toReplace.Replace("<certificat-identite-parties>", @"</deuxieme-partie-un><certificat-identite-parties>");
                toReplace = toReplace.Replace("</certificat-identite-parties>", @"</certificat-identite-parties><deuxieme-partie-deux>");
                toReplace = toReplace.Replace("</deuxieme-partie>", @"</deuxieme-partie-deux></deuxieme-partie>");
            }
            else if (toReplace.Contains("<certificat-identite-parties />"))
            {
                // The self-closing certificate is expanded into an open/close pair so the same
                // three-part layout is produced.
                toReplace = toReplace.Replace("<deuxieme-partie>", @"<deuxieme-partie><deuxieme-partie-un>");
                toReplace = toReplace.Replace("<certificat-identite-parties />", @"</deuxieme-partie-un><certificat-identite-parties></certificat-identite-parties><deuxieme-partie-deux>");
                toReplace = toReplace.Replace("</deuxieme-partie>", @"</deuxieme-partie-deux></deuxieme-partie>");
            }
            return toReplace;
        }

        /// <summary>
        /// Complète le certificat de conformité avec la formule standard de DGI
        /// A faire juste avant la signature 
        /// </summary>
        public void FillCertificatConformite()
        {
            FillCertificatConformite(_defaultCertifConfix);
        }

        /// <summary>
        /// Complète le certificat de conformité
        /// A faire juste avant la signature 
        /// </summary>
        public void FillCertificatConformite(string certificat)
        {
            // The certificate page is the higher of the last page of DeuxiemePartie and the last
            // page of PartieNormalisee.RenvoisInFine. For example, last pages 3 and 5 give 5.
            // Assigning through the property raises the CertificatConformite change notification.
            CertificatConformite = XmlSerialization.LoadFromString<Paragraphes>(certificat);
            int pageCertif = DeuxiemePartie.GetLastPage();
            pageCertif = Math.Max(PartieNormalisee.RenvoisInFine.GetLastPage(), pageCertif);
            CertificatConformite.SetPage(pageCertif); // Sert à tagger les lignes.
        }

        /// <summary>
        /// Complète l'image du sceau à partir de l'image par défaut
        /// </summary>
        public void FillImageSceau()
        {
            FillImageSceau(Resources.sceau_vide);
        }

        /// <summary>
        /// Complète l'image du sceau à partir d'une image bitmap quelconque
        /// </summary>
        public void FillImageSceau(System.Drawing.Image image)
        {
            ImageDuSceau.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }

        /// <summary>
        /// Complète l'image du sceau à partir d'un tableau de bytes
        /// </summary>
        public void FillImageSceau(byte[] image)
        {
            ImageDuSceau.MixedValue = image;
        }

        /// <summary>
        /// Complète l'image de la signature à partir de l'image par défaut
        /// </summary>
        [Obsolete("Ne pas utiliser. Juste pour les tests")]
        public void FillImageSignature()
        {
            FillImageSignature(Resources.sceau_vide);
        }

        /// <summary>
        /// Complète l'image de la signature à partir d'une image bitmap quelconque
        /// </summary>
        public void FillImageSignature(System.Drawing.Image image)
        {
            ImageSignature.MixedValue = ImageToBase64.GetBytesFromImage(image);
        }

        /// <summary>
        /// Complète l'image de la signature à partir d'un tableau de bytes
        /// </summary>
        public void FillImageSignature(byte[] image)
        {
            ImageSignature.MixedValue = image;
        }

        /// <summary>
        /// Vider l'image de signature
        /// </summary>
        public void EmptyImageSignature()
        {
            // Once the signature image is emptied, ToString drops the image-signature element when
            // it serializes with only its mime attribute.
            ImageSignature.MixedValue = null;
        }

        /// <summary>
        /// Obtenir Xml de l'objet.
        /// </summary>
        [XmlIgnore]
        public string Xml => ToString();

        /// <summary>
        /// Obtenir Rtf de l'objet.
        /// </summary>
        [XmlIgnore]
        public string Rtf
        {
            get
            {
                var strResult = new StringBuilder();

                #region Partie normalisee

                // The sections are appended in this fixed order. The top-level RenvoisInFine,
                // CertificatConformite and both images are not part of the RTF.
                strResult.Append(PartieNormalisee.DateRedacteur.ToRtfPart());
                strResult.Append(PartieNormalisee.QualificationJuridique.ToRtfPart());
                strResult.Append(PartieNormalisee.EtatCivilParties.ToRtfPart());
                strResult.Append(PartieNormalisee.DesignationImmeuble.ToRtfPart());
                strResult.Append(PartieNormalisee.EffetRelatif.ToRtfPart());
                strResult.Append(PartieNormalisee.AutresOperationsPublier.ToRtfPart());
                strResult.Append(PartieNormalisee.ChargesConditions.ToRtfPart());
                strResult.Append(PartieNormalisee.ProprieteEntreeJouissance.ToRtfPart());
                strResult.Append(PartieNormalisee.PrixModalitesPaiement.ToRtfPart());
                strResult.Append(PartieNormalisee.DeclFiscale.ToRtfPart());
                strResult.Append(PartieNormalisee.ProjetLiqDroits.ToRtfPart());
                strResult.Append(PartieNormalisee.MentionCloture.ToRtfPart());

                #endregion

                strResult.Append(DeuxiemePartie.ToRtfPart());
                return RtfTools.AddRtfHeader(strResult.ToString());
            }
        }

        /// <summary>
        /// Obtient la transformée Html du document Teleactes
        /// </summary>
        /// <param name="scriptXslt">Xml de la Transformée Xslt du document</param>
        /// <returns>Nom du fichier temporaire Html généré</returns>
        public string ToHtmlFile(string scriptXslt)
        {
            // Xml is rebuilt on every call, so the HTML reflects the current content and version
            // overrides.
            return XsltTransform.TransformSaveFluxHtmlAsMht(Xml, scriptXslt);
        }

        /// <summary>
        /// Obtient la transformée Html du document Teleactes
        /// </summary>
        /// <param name="scriptXslt">Xml de la Transformée Xslt du document</param>
        /// <param name="repertoireTemporaire">Répertoire des fichiers temporaires</param>
        /// <returns>Nom du fichier temporaire Html généré</returns>
        public string ToHtmlFile(string scriptXslt, string repertoireTemporaire)
        {
            return XsltTransform.TransformSaveFluxHtmlAsMht(Xml, scriptXslt, repertoireTemporaire);
        }

        /// <summary>
        /// Passe toutes les lignes de tous les paragraphes à une méthode précise
        /// </summary>
        /// <param name="action">Methode a appliquer sur chaque ligne de chaque paragraphe</param>
        public void ProcessParagraphes(Action<Paragraphes> action)
        {
            // Only the PartieNormalisee collections and DeuxiemePartie are visited. The top-level
            // RenvoisInFine and CertificatConformite are not.
            PartieNormalisee.ProcessParagraphes(action);
            action(DeuxiemePartie);
        }

        /// <summary>
        /// Met tous les formatages de paragraphe a leur valeur standard (rien, police standard, non souligné, non italique)
        /// </summary>
        public TexteActe CleanupTexteActeFormatting()
        {
            ProcessParagraphes(pars => pars.ForEach(p =>
            {
                p.Graisse = graisse.normal;
                p.Italique = Enum_bool.non;
                p.Souligne = Enum_bool.non;
                p.Alignement = alignement.justifie;
                // StyleCollection must hold at least one style. Its first entry supplies both size
                // and font. The method returns this so calls can be chained.
                p.Taille = Presentation.StyleCollection[0].taille;
                p.Police = Presentation.StyleCollection[0].police;
            }));
            return this;
        }
    }
}
