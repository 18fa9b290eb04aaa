/*
 * Which side an SSP view shows, signers or documents. The contract name OrentationVueSSP is the
 * name used in serialized data.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
	[DataContract(Name = "OrentationVueSSP")]
	public enum OrientationVueSSP
	{
		[Description("SIGNATAIRES"), EnumMember]
		Signataires = 0,
		[Description("DOCUMENTS"), EnumMember]
		Documents = 1,
	}
}
