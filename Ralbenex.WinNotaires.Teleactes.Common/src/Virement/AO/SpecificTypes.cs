/*
 * Six XML root wrappers that add nothing but an XmlRoot attribute to the t-prefixed types they
 * inherit, plus a nested Soap namespace that maps the SOAP 1.1 envelope (Envelope, Header, Body,
 * Fault, detail). Envelope, Body, Header and detail hold their payload as untyped XmlElement and
 * XmlAttribute arrays, so whatever sits inside Header or Body survives a round trip but must be
 * deserialized again on its own to become one of the typed roots above. Envelope and Fault pair
 * each mapped public field with an XmlIgnore property. The Header, Body and detail getters create
 * an empty instance on first read, and that instance is then written out.
 */
using System;
using System.Xml; 
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Ruleset;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Adresse.Const;
using ZalsaRen.Common.Validation.Exceptions;


namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO 
{
	#region AVOPERE
	/// <summary>
	/// Unlike the five roots below, this one sets no Namespace. Its element is matched by name
	/// alone, in whatever default namespace the serializer is given.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("AVOPERE", IsNullable=false)]
	public class AVOPERE : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tAVOPERE
	{
	}
	#endregion 

	#region DEM
	/// <summary>
	/// DEM, ENTETE, EXTRAIT, MSG and VIREMENT all share one element namespace. A document whose
	/// root uses another namespace will not deserialize into these classes.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="DEM", Namespace="elements.schema.notaire.edi.icdc.fr", IsNullable=false)]
	public class DEM : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tDEM
	{
	}
	#endregion 

	#region ENTETE
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ENTETE", Namespace="elements.schema.notaire.edi.icdc.fr", IsNullable=false)]
	public class ENTETE : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tENTETE
	{
	}
	#endregion 

	#region EXTRAIT
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="EXTRAIT", Namespace="elements.schema.notaire.edi.icdc.fr", IsNullable=false)]
	public class EXTRAIT : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tEXTRAIT
	{
	}
	#endregion 

	#region MSG
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="MSG", Namespace="elements.schema.notaire.edi.icdc.fr", IsNullable=false)]
	public class MSG : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tMSG
	{
	}
	#endregion 

	#region VIREMENT
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="VIREMENT", Namespace="elements.schema.notaire.edi.icdc.fr", IsNullable=false)]
	public class VIREMENT : Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tVIREMENT
	{
	}

	#endregion

	namespace Soap
	{

		#region Body
		/// <summary>
		/// Body maps no named children. Every child element and attribute falls into the two
		/// catch-all arrays below.
		/// </summary>
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlRootAttribute(ElementName="Body", Namespace="http://schemas.xmlsoap.org/soap/envelope/", IsNullable=false)]
		[System.Xml.Serialization.XmlTypeAttribute(TypeName="Body", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
		public class Body 
		{
			/// <summary>
			/// Collects every attribute on the element that no member maps. It stays null when
			/// there are none, so nothing extra is written.
			/// </summary>
			[System.Xml.Serialization.XmlAnyAttributeAttribute()]
			public System.Xml.XmlAttribute[] AnyAttr;
			/// <summary>
			/// Each child element, for example a serialized DEM, is kept here as raw XML in
			/// document order.
			/// </summary>
			[System.Xml.Serialization.XmlAnyElementAttribute()]
			public System.Xml.XmlElement[] Any;
		}
		#endregion 

		#region detail
		/// <summary>
		/// This type has no XmlRoot, so it only appears as the detail member of Fault.
		/// </summary>
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(TypeName="detail", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
		public class detail 
		{
			[System.Xml.Serialization.XmlAnyAttributeAttribute()]
			public System.Xml.XmlAttribute[] AnyAttr;
			[System.Xml.Serialization.XmlAnyElementAttribute()]
			public System.Xml.XmlElement[] Any;
		}
		#endregion 

		#region Envelope
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlRootAttribute(ElementName="Envelope", Namespace="http://schemas.xmlsoap.org/soap/envelope/", IsNullable=false)]
		[System.Xml.Serialization.XmlTypeAttribute(TypeName="Envelope", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
		public class Envelope 
		{
			[System.Xml.Serialization.XmlAnyAttributeAttribute()]
			public System.Xml.XmlAttribute[] AnyAttr;
			
			
			#region Header
			/// <summary>
			/// The serializer writes this public field, not the property below. With
			/// IsNullable=false, a null value omits the Header element instead of writing xsi:nil.
			/// </summary>
			[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Header), ElementName="Header", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public Header __Header;
			/// <summary>
			/// Hidden from the serializer so the Header element is mapped only once, through the
			/// field.
			/// </summary>
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public Header Header
			{
				get
				{
					// Lazy creation: merely reading Header makes an empty Header element appear in
					// the next serialization.
					if (__Header == null) __Header = new Header();
					return __Header;
				}
				set
				{
					__Header = value;
				}
			}
			
			#endregion
			
			
			#region Body
			[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Body), ElementName="Body", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public Body __Body;
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public Body Body
			{
				get
				{
					// As with Header, reading Body creates it, so an envelope whose Body was read
					// always writes a Body element.
					if (__Body == null) __Body = new Body();
					return __Body;
				}
				set
				{
					__Body = value;
				}
			}
			
			#endregion
			
			/// <summary>
			/// Catches any further elements after Header and Body that the two named fields do not
			/// match.
			/// </summary>
			[System.Xml.Serialization.XmlAnyElementAttribute()]
			public System.Xml.XmlElement[] Any;
		}
		#endregion 

		#region Fault
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlRootAttribute(ElementName="Fault", Namespace="http://schemas.xmlsoap.org/soap/envelope/", IsNullable=false)]
		[System.Xml.Serialization.XmlTypeAttribute(TypeName="Fault", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
		public class Fault 
		{
			
			#region faultcode
			/// <summary>
			/// DataType QName makes the serializer treat the string as a qualified name
			/// (prefix:local). The text is passed through; the plain getters and setters do no
			/// checking.
			/// </summary>
			[System.Xml.Serialization.XmlElementAttribute(ElementName="faultcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="QName", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public string __faultcode;
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public string faultcode
			{
				get
				{
					return __faultcode;
				}
				set
				{
					__faultcode = value;
				}
			}
			
			#endregion
			
			#region faultstring
			[System.Xml.Serialization.XmlElementAttribute(ElementName="faultstring", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public string __faultstring;
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public string faultstring
			{
				get
				{
					return __faultstring;
				}
				set
				{
					__faultstring = value;
				}
			}
			
			#endregion
			
			#region faultactor
			/// <summary>
			/// faultactor is mapped as anyURI. Unlike detail, a null value here just omits the
			/// element, because these string properties create nothing.
			/// </summary>
			[System.Xml.Serialization.XmlElementAttribute(ElementName="faultactor", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="anyURI", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public string __faultactor;
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public string faultactor
			{
				get
				{
					return __faultactor;
				}
				set
				{
					__faultactor = value;
				}
			}
			
			#endregion
			
			#region detail
			[System.Xml.Serialization.XmlElementAttribute(Type = typeof(detail), ElementName="detail", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
			public detail __detail;
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public detail detail
			{
				get
				{
					// Reading detail creates an empty one, which is then serialized inside the
					// Fault.
					if (__detail == null) __detail = new detail();
					return __detail;
				}
				set
				{
					__detail = value;
				}
			}
			
			#endregion
			
		}
		#endregion 

		#region Header
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlRootAttribute(ElementName="Header", Namespace="http://schemas.xmlsoap.org/soap/envelope/", IsNullable=false)]
		[System.Xml.Serialization.XmlTypeAttribute(TypeName="Header", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
		public class Header 
		{
			/// <summary>
			/// Header entries are kept as raw elements and attributes, exactly like Body.
			/// </summary>
			[System.Xml.Serialization.XmlAnyAttributeAttribute()]
			public System.Xml.XmlAttribute[] AnyAttr;
			[System.Xml.Serialization.XmlAnyElementAttribute()]
			public System.Xml.XmlElement[] Any;
		}
		#endregion 
	}
}
