using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.SecuNav.ActiveX
{
	/// <summary>
	/// Résultat d'une authentification exposé en COM.
	/// </summary>
	[Guid("2310B420-5D6F-4453-99C6-F0699ECFA151")]
	[ComVisible(true)]
	public interface IResultatAuthentification
	{
		/// <summary>
		/// Message d'authentification (Vide si aucune erreur).
		/// </summary>
		[DispId(1)]        
		string Message { get;}
        /// <summary>
        /// Types d'erreur d'authentification.
		/// </summary>
		[DispId(2)]
        CODE_RESULTAT_AUTHENTIFICATION Code { get;}
	}
}
