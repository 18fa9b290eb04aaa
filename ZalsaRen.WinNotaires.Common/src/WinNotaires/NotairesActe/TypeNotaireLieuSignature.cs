/*
 * Two signature-place values; ChezInstrumentaire is -1, so the zero default is EnSonOffice.
 */
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.NotairesActe
{
	public enum TypeNotaireLieuSignature
	{
		[Description("ChezInstrumentaire")]
		ChezInstrumentaire = -1,

		[Description("EnSonOffice")]
		EnSonOffice = 0
	}
}
