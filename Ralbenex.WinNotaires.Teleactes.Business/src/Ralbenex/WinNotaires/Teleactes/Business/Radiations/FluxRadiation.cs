/*
 * Holds one hypothecary cancellation filing as an XML document with the root element flux, made of
 * a label, the sender, the payment and the cancellation itself. CreateFlux builds it from a label
 * and a RadiationHypothequaire, taking the sender and the payment from that cancellation. Every
 * child element carries an object validator for each of the 2007, 2008 and 2009 rulesets, so
 * validating the flux under one of them also runs that ruleset's rules on each child. The
 * serializer writes the schemaLocation field as an xsi attribute on the root.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
	/// <summary>
	/// HasSelfValidation marks the class for the validation block, and XmlRoot names the serialized
	/// root flux.
	/// </summary>
	[Serializable]
	[HasSelfValidation]
	[XmlRoot(ElementName="flux",IsNullable=false)]
	public class FluxRadiation : ZalsaRen.Common.ComparableType<FluxRadiation>
	{
		#region Attributs

		/// <summary>
		/// Each field backs one element of the flux, and all four stay null until they are set, for
		/// example by CreateFlux.
		/// </summary>
		private LabelType _label;
		private Usager _usager;
		private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC _virement;
		private RadiationHypothequaire _radiation;

		#endregion

		#region Proprietes

		/// <summary>
		/// Each element is namespace-qualified, and the validators check the label by its own
		/// type's rules under whichever of the three rulesets is being run.
		/// </summary>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="label", IsNullable=false, Type=typeof(LabelType))]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
		public LabelType Label
		{
			// DebuggerStepThrough lets the debugger step over these plain accessors.
			[System.Diagnostics.DebuggerStepThrough]
			get { return _label; }
			[System.Diagnostics.DebuggerStepThrough]
			set { _label = value; }
		}

		/// <summary>
		/// XML element names are case-sensitive, so Usager and Virement keep their capitals while
		/// label stays lower case; renaming any of them changes the document the schema sees.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Usager", IsNullable = false, Type = typeof(Usager))]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
		public Usager Usager
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return _usager; }
			[System.Diagnostics.DebuggerStepThrough]
			set { _usager = value; }
		}

		/// <summary>
		/// The type is written out in full because VirementCDC alone, reached through the imported
		/// CommonsObjects namespace, names the namespace rather than the class.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName = "Virement", IsNullable = false, Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC))]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
		public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC Virement
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return _virement; }
			[System.Diagnostics.DebuggerStepThrough]
			set { _virement = value; }
		}

		/// <summary>
		/// The element is declared with the RadiationHypothequaire type the property holds,
		/// so the serializer knows that type to write and read it.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Radiation", IsNullable=false, Type=typeof(RadiationHypothequaire))]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
		[ZalsaRen.Common.Validation.Validators.ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
		public RadiationHypothequaire Radiation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return _radiation; }
			[System.Diagnostics.DebuggerStepThrough]
			set { _radiation = value; }
		}

		#endregion

		#region Statiques

		/// <summary>
		/// Sender and payment are taken from the cancellation itself, so the message stays
		/// consistent with it; a null radiation throws here.
		/// </summary>
		public static FluxRadiation CreateFlux(LabelType label, RadiationHypothequaire radiation)
		{
			// A new flux starts with all elements null, so every one of them is assigned before
			// the flux is returned.
			FluxRadiation flux = new FluxRadiation();
			flux.Label = label;
			flux.Usager = radiation.Usager;
			flux.Virement = radiation.VirementCDC;
			flux.Radiation = radiation;

			return flux;
		}

		#endregion

		#region [attributes] de la balise <flux>

		#region schemaLocation
		/// <summary>
		/// Emplacement du schema. Sert à la validation du fichier xml.
		/// </summary>
		[XmlAttribute(AttributeName="schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
		public string schemaLocation = "http://flux.teleactes.copernic.finances.gouv.fr/v2007 flux_v2007.xsd";
		#endregion

		#endregion
	}
}
