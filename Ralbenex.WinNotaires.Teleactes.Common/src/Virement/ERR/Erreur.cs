/*
 * Maps an error element in its own namespace whose only content is an unqualified code attribute.
 * The serializer converts that attribute to and from a CodeErreur value, which is stored in one
 * private field through a plain getter and setter.
 */
using System;
using System.Xml; 
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Ruleset;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Types.ValidationRulesets;
using ZalsaRen.Common.Adresse.Const;
using ZalsaRen.Common.Validation.Exceptions;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.ERR 
{
	#region Erreur
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Erreur", Namespace="interoperabilite.real.not/FR/2007", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Erreur", Namespace="interoperabilite.real.not/FR/2007")]
	public class Erreur 
	{

		#region Code

	/// <summary>
	/// The code attribute is unqualified, as in the replies (read as //intp:Erreur/@code).
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public CodeErreur Code 
	{
		get
		{
			return _Code;
		}
		set
		{
			_Code = value;
		}
	}
		#endregion


		#region code private field

	/// <summary>
	/// Holds whatever value the attribute carried. Before deserialization it is the default of
	/// CodeErreur.
	/// </summary>
	private CodeErreur _Code;

		#endregion

	}
	#endregion 
}
