/*
 * Represents a texte-radiation XML document and converts it in both directions. ToString
 * serializes the object with one of two lazily built XmlSerializer instances, chosen from Version.
 * It then patches the output text by removing namespace declarations and empty image elements; Xml
 * and ToMhtFile both build on that string. FromString goes the other way: it adds a declaration if
 * needed, renames a texte-acte root, checks that the text parses, deserializes it and calls
 * Optimize. The image methods set the byte content of the seal and signature images, which the
 * 2007 serializer leaves out entirely.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Xml;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Validation.Validators;
using System.Xml.Schema;
using System.Runtime.Serialization;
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
using ZalsaRen.Common.Geography.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;

namespace Ralbenex.WinNotaires.Teleactes.Common.Radiations
{
	[Serializable]
	[XmlRoot("texte-radiation")]
	[XmlType(TypeName = "Texte_Radiation")]
	public class TexteRadiation : INotifyPropertyChanged
	{
		public TexteRadiation()
		{
		}
		
		#region ----- Fields -----
		/// <summary>
		/// Defaults to IdNoeud, so a new object writes Id="texteRadiation" on its root element.
		/// </summary>
		private string _id = IdNoeud;
		/// <summary>
		/// Used only to choose the serializer in ToString. Both override sets hide the Version
		/// property, so it never appears in the XML that ToString produces.
		/// </summary>
		private VersionProjet _version = VersionProjet.Version2008;

		/// <summary>
		/// Built on first use and then shared by all instances, because constructing an
		/// XmlSerializer with overrides is costly. Lazy in its default mode makes concurrent first
		/// calls wait for a single instance.
		/// </summary>
		private static readonly Lazy<XmlSerializer> _serializer2007 = new Lazy<XmlSerializer>(() =>
		{
			var ovr = new XmlAttributeOverrides();
			BuildOverrides2007(ovr);
			return new XmlSerializer(typeof(TexteRadiation), ovr);
		});

		/// <summary>
		/// Same pattern for 2008 and later; this serializer keeps the image elements and hides only
		/// Version.
		/// </summary>
		private static readonly Lazy<XmlSerializer> _serializer2008 = new Lazy<XmlSerializer>(() =>
		{
			var ovr = new XmlAttributeOverrides();
			BuildOverrides2008(ovr);
			return new XmlSerializer(typeof(TexteRadiation), ovr);
		});
		#endregion ----- Fields -----
		#region ----- Properties -----

		/// <summary>
		/// Identifiant du noeud courant, utilisé par défaut dans un flux XML. 
		/// </summary>
		public const string IdNoeud = "texteRadiation";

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

		private Presentation _presentation;

		/// <summary>
		/// Informations de presentation.
		///	</summary>
	 	[NotNullValidator(Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[XmlElement(ElementName = "presentation", Type = typeof(Presentation), IsNullable = false, Form = XmlSchemaForm.Qualified)]
		public Presentation Presentation
		{
			// Created on first read, so the getter never returns null and serialization always
			// writes a presentation element.
			get
			{
				if (_presentation == null) _presentation = new Presentation();
				return _presentation;
			}
			set {
				if (_presentation != value)
				{
					_presentation = value;
					NotifyPropertyChanged("Presentation");
				}
			}
		}


		private PartieNormaliseeRadiation _partieNormalisee;

		/// <summary>
		/// Contenu normalisé de la radiation.
		///	</summary>
	 	[NotNullValidator(Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[XmlElement(ElementName="partie-normalisee", Type = typeof(PartieNormaliseeRadiation), IsNullable = false, Form = XmlSchemaForm.Qualified)]
		public PartieNormaliseeRadiation PartieNormalisee
		{
			get
			{
				if (_partieNormalisee == null) _partieNormalisee = new PartieNormaliseeRadiation();
				return _partieNormalisee;
			}
			set
			{
				// Because of ReferenceEquals, only swapping in another instance raises an event;
				// changing members of the current part raises none on this object.
				if (!ReferenceEquals(_partieNormalisee, value))
				{
					_partieNormalisee = value;
					NotifyPropertyChanged("PartieNormalisee");
				}
			}
		}


		/// <summary>
		/// OptionalField lets binary deserialization succeed on data that lacks this field, leaving
		/// it null; the getter then replaces null with an empty Image.
		/// </summary>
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
			// Unlike Id and Presentation, the image setters raise no PropertyChanged.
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
		#region ----- Base Methods -----

		/// <summary>
		/// Equality rests only on the normalised part and the presentation, each compared through
		/// its own Equals; Id, Version and the two images are ignored. The backing fields are read
		/// instead of the properties, so comparing creates no missing parts, and a null field
		/// matches only a null field.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == this)
				return true;

			TexteRadiation typedTest = obj as TexteRadiation;
			if (typedTest == null)
				return false;
			if (!Equals(_partieNormalisee, typedTest._partieNormalisee))
				return false;
			if (!Equals(_presentation, typedTest._presentation))
				return false;

			return true;

		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion ----- Base Methods -----

		#region ----- WriteXml Methods -----

		// Implémentation de NotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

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
				// CloseOutput is left at false, so disposing the writer flushes everything into
				// memoryStream without closing it, and the reader below can still use the stream.
				using (var xtw = XmlWriter.Create(memoryStream, xmlWriterSettings))
				{
					// Any version at or above Version2008 in enum order uses the 2008 serializer.
					// Lower versions use the 2007 serializer, which drops the images.
					var serializer = Version >= VersionProjet.Version2008
						? _serializer2008.Value
						: _serializer2007.Value;
					try { if (xtw != null) serializer.Serialize(xtw, this); }
					catch { throw; }
				}

				using (StreamReader stream = new StreamReader(memoryStream, Encoding.UTF8))
				{
					// Writing left the position at the end of the stream; without rewinding,
					// ReadToEnd would return nothing.
					memoryStream.Seek(0, SeekOrigin.Begin);
					buffer = new StringBuilder(stream.ReadToEnd());
				}
			}

            // The serialized text still carries the default namespace and the xsd/xsi declarations
            // that XmlSerializer adds. These exact substrings, leading space included, are removed
            // wherever they occur.
            buffer = buffer.Replace(" xmlns=\"http://teleactes.real.not/v2007\"", "");
            buffer = buffer.Replace(" xmlns=\"http://teleactes.real.not/v2008l\"", "");
            buffer = buffer.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", string.Empty);
            buffer = buffer.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", string.Empty);

            // The mime text is corrected first so that the two removals below can match. Any image
            // element that serializes as self-closing with only its mime attribute, meaning it has
            // no content, is then dropped from the output.
            buffer = buffer.Replace("imag/gif", "image/gif");
            buffer = buffer.Replace("<image-sceau mime=\"image/gif\" />", string.Empty);
            buffer = buffer.Replace("<image-signature mime=\"image/gif\" />", string.Empty);

            return buffer.ToString();
		}

		/// <summary>
		/// A single XmlAttributes instance marked XmlIgnore is reused for all three members, so the
		/// two images and Version are absent from 2007 output.
		/// </summary>
		private static void BuildOverrides2007(XmlAttributeOverrides overrides)
		{
            var xa = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteRadiation), "ImageDuSceau", xa);
            overrides.Add(typeof(TexteRadiation), "ImageSignature", xa);
            overrides.Add(typeof(TexteRadiation), "Version", xa);
		}

        private static void BuildOverrides2008(XmlAttributeOverrides overrides)
        {
            var xa = new XmlAttributes { XmlIgnore = true };
            overrides.Add(typeof(TexteRadiation), "Version", xa);
        }

        #endregion ----- WriteXml Methods -----

		#region ----- Optimize -----
			
		/// <summary>
		/// Calls Optimize on four sub-objects of the normalised part. Reading PartieNormalisee
		/// through its getter first creates it if it was null.
		/// </summary>
		public void Optimize()
		{
			PartieNormalisee.DateRedacteur.Optimize();
			PartieNormalisee.ComparantsPouvoirs.Optimize();
			PartieNormalisee.IndicationsPrealables.Optimize();
			PartieNormalisee.MainLevee.Optimize();
		}

		#endregion ----- Optimize -----
		
		#region ----- NavXml -----
		
		// Flux XML
		[XmlIgnore]
		public string Xml
		{
			get
			{
				// Serializes again on every read, so the string always reflects the current state;
				// [XmlIgnore] keeps this property out of the XML.
				return ToString();
			}
		}

        public string ToMhtFile(string scriptXslt)
        {
            // The XML from ToString, which has no declaration, is passed together with the XSLT
            // script to XsltTransform.TransformSaveFluxHtmlAsMht, and that call's result is
            // returned unchanged.
            string xml = ToString();
            return XsltTransform.TransformSaveFluxHtmlAsMht(xml, scriptXslt);
        }
		#endregion ----- NavXml -----

        #region Images


        public void FillImageSceau()
        {
            this.FillImageSceau(global::Ralbenex.WinNotaires.Teleactes.Common.Properties.Resources.sceau_vide);
        }

        public void FillImageSceau(System.Drawing.Image image)
        {
            // The getter creates ImageDuSceau if needed. ImageToBase64.GetBytesFromImage turns the
            // picture into bytes, which are then stored in MixedValue.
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
            this.ImageSignature.MixedValue = null; 
        }

        #endregion


        #region Fabrique


        /// <summary>
        /// Example: "&lt;texte-acte&gt;&lt;presentation/&gt;&lt;/texte-acte&gt;" gets the UTF-8
        /// declaration line in front and becomes
        /// "&lt;texte-radiation&gt;&lt;presentation/&gt;&lt;/texte-radiation&gt;", the root name
        /// XmlRoot expects. The declaration test is a plain substring search, and a null argument
        /// throws from IndexOf.
        /// </summary>
        public static TexteRadiation FromString(string xml)
        {
            // Ajout d'une entête
            StringBuilder xmlContent;
            if (xml.IndexOf("<?xml version") >= 0)
                xmlContent = new StringBuilder(xml);
            else
                xmlContent = new StringBuilder(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n")
                    .Append(xml);

            // Attention, ce flux doit être propre, aucun oublie de closing tag , sinon crash au deserializing
            xmlContent = xmlContent.Replace("<texte-acte>", "<texte-radiation>");
            xmlContent = xmlContent.Replace("</texte-acte>", "</texte-radiation>");
            string newXml = xmlContent.ToString();
            TexteRadiation tr;

            try
            {
                // Parsing first with XmlDocument turns any malformed text into a single exception
                // whose message starts with "Texte acte Xml : ". Only the message of the original
                // exception is carried over.
                var checkXmlTester = new XmlDocument();
                checkXmlTester.LoadXml(newXml);
                
            }
            catch (Exception ex)
            {
                throw new Exception("Texte acte Xml : " + ex.Message);
            }

            // The object from XmlSerialization.LoadFromString is optimised only when it is not
            // null, and it is returned as it is, null included.
            tr = XmlSerialization.LoadFromString<TexteRadiation>(newXml, true);

            if (tr != null)
                tr.Optimize();

            return tr;
        }
        #endregion 

    }
}
