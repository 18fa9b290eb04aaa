using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.SecuNav.ActiveX
{
	/// <summary>
	/// Résultat d'une vérification d'autorisation exposé en COM.
	/// </summary>
	[Guid("DFD4148B-D5E1-4fe6-A63B-34EA63330AEC")]
	[ComVisible(true)]
	public interface IVerificationAutorisation
	{
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.VerificationAutorisation.Code"/>
		/// </summary>
		[DispId(1)]
        CODE_VERIFICATION_AUTORISATION Code { get; set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.VerificationAutorisation.Droit"/>
		/// </summary>
		[DispId(2)]
		Droit Droit {get;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.VerificationAutorisation.Message"/>
		/// </summary>
		[DispId(3)]
		string Message {get;}
	}
}
