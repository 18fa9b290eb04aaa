/*
 * Copies the image signature's Value between the EcaaseV4 model and the Flux DTO in both
 * directions, giving null for null input and otherwise a new object holding only Value.
 */
using Ralbenex.GALRONEX.Flux.DTO;
using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
	public static class SignaturePartieTemoinTypeImageSignatureExtensions
	{
		public static SignaturePartieTemoinTypeImageSignature ToRalbenexType(this EcaaseV4.SignaturePartieTemoinTypeImageSignature item)
		{
			return item is null ? null : new SignaturePartieTemoinTypeImageSignature { Value = item.Value };
		}

		public static EcaaseV4.SignaturePartieTemoinTypeImageSignature ToEcaaseV4(this SignaturePartieTemoinTypeImageSignature item)
		{
			return item is null ? null : new EcaaseV4.SignaturePartieTemoinTypeImageSignature { Value = item.Value };
		}
	}
}
