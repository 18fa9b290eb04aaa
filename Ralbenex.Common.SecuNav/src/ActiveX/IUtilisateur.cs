using System;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.SecuNav.ActiveX
{
	/// <summary>
	/// Utilisateur exposé en COM.
	/// </summary>
	[Guid("A1520717-CDE3-4ede-AA94-C0044B74B3E1")]
	[ComVisible(true)]
	public interface IUtilisateur
	{
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.SecurityItem.NomAffiche"/>
		/// </summary>
		[DispId(1)]
        string NomAffiche {get;set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.TelephoneFixe"/>
		/// </summary>
		[DispId(2)]
        string TelephoneFixe { get;set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.Fax"/>
		/// </summary>
		[DispId(3)]
        string Fax { get;set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.TelephonePortable"/>
		/// </summary>
		[DispId(4)]
        string TelephonePortable {get; set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.Email"/>
		/// </summary>
		[DispId(5)]
        string Email {get; set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.Fonction"/>
		/// </summary>
		[DispId(7)]
        string Fonction {get; set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.Login"/>
		/// </summary>
		[DispId(9)]
        string Login {get; set;}
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.Save()"/>
		/// </summary>
		[DispId(10)]
        void Save();
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.ChangerMotDePasse()"/>
		/// </summary>
		[DispId(11)]
        void ChangerMotDePasse(string nvMotDePasse);
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.VerifierMotDePasse()"/>
		/// </summary>
		[DispId(12)]
        bool VerifierMotDePasse(string motDePasse);
		/// <summary>
		/// <see cref="Ralbenex.Common.SecuNav.Utilisateur.VerifierAutorisation(string,string)"/>
		/// </summary>
		[DispId(13)]
		VerificationAutorisation VerifierAutorisation(string codeModule, string codeDroit);        
	}
}
