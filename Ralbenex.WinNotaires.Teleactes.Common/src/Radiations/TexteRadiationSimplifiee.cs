/*
 * Represents a texte-radiation-simplifiee XML document and converts it in both directions, like
 * TexteRadiation but with one serializer per Version built on demand. ToString asks GetSerializer
 * for the serializer of the current Version. That serializer is created once under a lock and kept
 * in a static dictionary; ToString then strips namespace declarations and empty image elements
 * from the text. The 2008 and 2009 override sets each hide a different member of the normalised
 * part, so the XML content depends on Version. FromString adds a declaration when missing, renames
 * a texte-acte root, checks that the text parses, deserializes it and calls Optimize.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Common.Data;
using ZalsaRen.WinNotaires.Common.Tools.PdfConverter;
using ZalsaRen.WinNotaires.Common.Desktop.Tools;
using ZalsaRen.WinNotaires.Common.Framework.DAO.Base;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.Teleactes.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes.Data;
using ZalsaRen.WinNotaires.Common.Teleactes.Objects;
using ZalsaRen.WinNotaires.Common.Teleactes.Data.BaseNotairesLinker;
using ZalsaRen.WinNotaires.Common.Teleactes.Data.Comparator;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
	[XmlRoot("texte-radiation-simplifiee")]
	[XmlType(TypeName = "TexteRadiationSimplifiee")]
	public class TexteRadiationSimplifiee : ComparableType<TexteRadiationSimplifiee>, INotifyPropertyChanged
	{
		#region ----- Fields -----
		/// <summary>
		/// Id defaults to IdNoeud, texteRadiationSimplifiee. Version defaults to Version2008, which
		/// selects the override set that ToString uses.
		/// </summary>
		private string _id = IdNoeud;
		private VersionProjet _version = VersionProjet.Version2008;
		#endregion ----- Fields -----
		#region ----- Properties -----

		/// <summary>
		/// Identifiant du noeud courant, utilisé par défaut dans un flux XML. 
		/// </summary>
		public const string IdNoeud = "texteRadiationSimplifiee";

		private Presentation _presentation;

		/// <summary>
		/// Informations de presentation.
		///	</summary>
	 	[XmlElement(ElementName="presentation", Form = XmlSchemaForm.Unqualified)]
		public Presentation Presentation
		{
			// Created on first read so that serialization always finds an object. Unlike Id, this
			// setter and the ones below raise no PropertyChanged.
			get
			{
				if (_presentation == null)
				{
					_presentation = new Presentation();
				}
				return _presentation;
			}
			set
			{
				_presentation = value;
			}
		}

		/// <summary>
		/// Identifiant du noeud.
		///	</summary>
	 	[XmlAttribute(AttributeName = "Id", Form = XmlSchemaForm.Unqualified, DataType = "string")]
	 	public string Id
		{
			get { return _id; }
			set {
				if (_id != value)
				{
					_id = value;
					NotifyPropertyChanged("Id");
				}
			}
		}




		private PartieNormaliseeRadiationSimplifiee _partienormalisee;

		/// <summary>
		/// Contenu normalisé de la radiationSimplifiee.
		///	</summary>
	 	[XmlElement(ElementName="partie-normalisee", Form = XmlSchemaForm.Unqualified)]
		public PartieNormaliseeRadiationSimplifiee PartieNormalisee
		{
			get
			{
				if (_partienormalisee == null)
				{
					_partienormalisee = new PartieNormaliseeRadiationSimplifiee();
				}
				return _partienormalisee;
			}
			set
			{
				_partienormalisee = value;
			}
		}


		[OptionalField(VersionAdded = 2008)] private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image _imageSceau;

		/// <summary>
		/// Image du sceau.
		///	</summary>
	 	[XmlElement(Form=XmlSchemaForm.Unqualified, ElementName="image-sceau")]
		public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image ImageDuSceau
		{
			get
			{
				if (_imageSceau == null) _imageSceau = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image();
				return _imageSceau;
			}
			set
			{
				_imageSceau = value;
			}
		}

		[OptionalField(VersionAdded = 2008)] private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image _imageSignature;

		/// <summary>
		/// Image de la signature du notaire redacteur (avec la date).
		///	</summary>
	 	[XmlElement(Form=XmlSchemaForm.Unqualified, ElementName="image-signature")]
		public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image ImageSignature
		{
			get
			{
				if (_imageSignature == null) _imageSignature = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation.Image();
				return _imageSignature;
			}
			set
			{
				_imageSignature = value;
			}
		}

		#region ----- Version -----

		/// <summary>
		/// Version favorisée à la construction de l'objet. 
		/// </summary>
		public VersionProjet Version
		{
			get { return _version; }
			set { _version = value; }
		}
		#endregion ----- Version -----

		#endregion ----- Properties -----
		
		#region ----- WriteXml Methods -----

		// Implémentation de NotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Same steps as TexteRadiation.ToString, except that only the one default namespace and
		/// the xsd/xsi declarations are removed before the image fix-ups.
		/// </summary>
		public override string ToString()
		{
            var xmlWriterSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Encoding = Encoding.UTF8,
                Indent = true
            };

            StringBuilder buffer;
			using (var memoryStream = new MemoryStream())
			{
				using (var xtw = XmlWriter.Create(memoryStream, xmlWriterSettings))
				{
					// The serializer depends on Version, so changing Version between two calls
					// changes which members appear in the XML.
					var serializer = GetSerializer();
					try { if (xtw != null) serializer.Serialize(xtw, this); }
					catch { throw; }
				}

				using (StreamReader stream = new StreamReader(memoryStream, Encoding.UTF8))
				{
					memoryStream.Seek(0, SeekOrigin.Begin);
					buffer = new StringBuilder(stream.ReadToEnd());
				}
			}
            buffer = buffer.Replace(" xmlns=\"http://teleactes.real.not/v2008l\"", "");
            buffer = buffer.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", string.Empty);
            buffer = buffer.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", string.Empty);

            buffer = buffer.Replace("imag/gif", "image/gif");
            buffer = buffer.Replace("<image-sceau mime=\"image/gif\" />", string.Empty);
            buffer = buffer.Replace("<image-signature mime=\"image/gif\" />", string.Empty);

            return buffer.ToString();

		}


        /// <summary>
        /// For 2008, the SuretesRadiees member of the normalised part is left out of the XML,
        /// together with Version.
        /// </summary>
        private static void BuildOverrides2008(XmlAttributeOverrides overrides)
        {
            var xa = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteRadiationSimplifiee), "Version", xa);
            overrides.Add(typeof(PartieNormaliseeRadiationSimplifiee), "SuretesRadiees", xa);
        }

        /// <summary>
        /// For 2009, the member left out is ReferHypothConvMentionsMargeConvRechargement instead.
        /// It therefore appears in 2008 output but not in 2009 output, while SuretesRadiees does
        /// the reverse.
        /// </summary>
        private static void BuildOverrides2009(XmlAttributeOverrides overrides)
        {
            var xa = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteRadiationSimplifiee), "Version", xa);
            overrides.Add(typeof(PartieNormaliseeRadiationSimplifiee), "ReferHypothConvMentionsMargeConvRechargement", xa);
        }

        /// <summary>
        /// Shared by all instances and keyed by Version. Entries are never removed, so at most one
        /// serializer is built per version value for the life of the process.
        /// </summary>
        private static readonly Dictionary<VersionProjet, XmlSerializer> SerializerCache = new Dictionary<VersionProjet, XmlSerializer>();

        private XmlSerializer GetSerializer()
        {
            // Locking the private dictionary makes lookup and insert one step. Two threads
            // therefore cannot both build a serializer for the same key and Add it, which would
            // throw on the duplicate.
            lock (SerializerCache)
            {
                XmlSerializer serializer;
                if (!SerializerCache.TryGetValue(Version, out serializer))
                {
                    var ovr = new XmlAttributeOverrides();
                    // Any Version other than these two gets no overrides at all. Its serializer
                    // also writes the Version property and both members that the 2008 and 2009
                    // sets hide.
                    if (Version == VersionProjet.Version2008)
                        BuildOverrides2008(ovr);
                    else if (Version == VersionProjet.Version2009)
                        BuildOverrides2009(ovr);
                    serializer = new XmlSerializer(typeof(TexteRadiationSimplifiee), ovr);
                    SerializerCache.Add(Version, serializer);
                }
                return serializer;
            }
        }
		#endregion ----- WriteXml Methods -----

		#region ----- Optimize -----
			
		/// <summary>
		/// Calls Optimize on four sub-objects, including
		/// ReferHypothConvMentionsMargeConvRechargement, whatever the Version. The getter first
		/// creates PartieNormalisee when it is null.
		/// </summary>
		public void Optimize()
		{
            PartieNormalisee.DateRedacteur.Optimize();
			PartieNormalisee.ReferHypothConvMentionsMargeConvRechargement.Optimize();
            PartieNormalisee.Certification.Optimize();
            PartieNormalisee.Publication.Optimize();
		}

		#endregion ----- Optimize -----
		
		#region ----- NavXml -----
		
		// Flux XML
		[XmlIgnore]
		public string Xml
		{
			get
			{
				// Rebuilt from ToString on every read; [XmlIgnore] keeps this property out of the
				// XML.
				return ToString();
			}
		}

        public string ToMhtFile(string scriptXslt)
        {
            // The XML text, which has no declaration, is passed together with the XSLT script to
            // XsltTransform.TransformSaveFluxHtmlAsMht.
            string xml = ToString();
            return XsltTransform.TransformSaveFluxHtmlAsMht(xml, scriptXslt);
        }
		#endregion ----- NavXml -----

        #region Images

        public void FillImageSceau()
        {
            // Falls back to the embedded resource sceau_vide, passed through the Image overload.
            this.FillImageSceau(global::Ralbenex.WinNotaires.Teleactes.Common.Properties.Resources.sceau_vide);
        }

        public void FillImageSceau(System.Drawing.Image image)
        {
            // ImageDuSceau is created by its getter if needed. ImageToBase64.GetBytesFromImage
            // turns the picture into bytes before they are stored.
            this.ImageDuSceau.MixedValue = ImageToBase64.GetBytesFromImage(image);            
        }

        public void FillImageSceau(byte[] image)
        {
            this.ImageDuSceau.MixedValue = image;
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
            // Clears the signature content while keeping the Image object itself.
            this.ImageSignature.MixedValue = null; 
        }

        #endregion


        #region Fabrique


        /// <summary>
        /// Example: "&lt;texte-acte&gt;...&lt;/texte-acte&gt;" without a declaration gets the UTF-8
        /// declaration line in front and becomes
        /// "&lt;texte-radiation-simplifiee&gt;...&lt;/texte-radiation-simplifiee&gt;", the root
        /// name XmlRoot expects. A null argument throws from IndexOf.
        /// </summary>
        public static TexteRadiationSimplifiee FromString(string xml)
        {
            string newXml;
            // Ajout d'une entête
            StringBuilder xmlContent;
            if (xml.IndexOf("<?xml version") >= 0)
                xmlContent = new StringBuilder(xml);
            else
                xmlContent = new StringBuilder(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n")
                    .Append(xml);

            // Attention, ce flux doit être propre, aucun oublie de closing tag , sinon crash au deserializing
            xmlContent = xmlContent.Replace("<texte-acte>", "<texte-radiation-simplifiee>");
            // Only bare tags are renamed. An opening texte-acte tag that carries attributes stays
            // as it is while its closing tag is renamed, so the two no longer match and the parse
            // check below fails.
            xmlContent = xmlContent.Replace("</texte-acte>", "</texte-radiation-simplifiee>");
            newXml = xmlContent.ToString();


            try
            {
                // A parse failure is rethrown as a plain Exception prefixed with "Texte acte Xml :
                // ", before any deserialization is attempted.
                var checkXmlTester = new XmlDocument();
                checkXmlTester.LoadXml(newXml);
            }
            catch(Exception ex)
            {
                throw new Exception("Texte acte Xml : "+ex.Message);
            }

            // Whatever LoadFromString returns is optimised when it is not null, then returned,
            // null included.
            TexteRadiationSimplifiee ret = XmlSerialization.LoadFromString<TexteRadiationSimplifiee>(newXml, true);

            if (ret != null)
                ret.Optimize();

            return ret;
        }
        #endregion 
    }
}
