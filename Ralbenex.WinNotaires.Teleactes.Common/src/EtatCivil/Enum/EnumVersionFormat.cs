/*
 * Four format versions whose serialized XML text comes from XmlEnum rather than from the member
 * name; Description repeats that same text for display.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
	[Serializable()]
	public enum EnumVersionFormat
	{
		[XmlEnum("D.0.5an")]
        [Description("D.0.5an")]		
		A5Demande,

		[XmlEnum("D.0.4an")]
        [Description("D.0.4an")]		
		A4Demande,

		[XmlEnum("ED.0.5a")]
        [Description("ED.0.5a")]		
		A5Enveloppe,

		[XmlEnum("ED.0.4a")]
        [Description("ED.0.4a")]		
		A4Enveloppe
	}
}
