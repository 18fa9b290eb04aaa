using System;

namespace Ralbenex.Common.Web
{
	/// <summary>
	/// Modes d'authentification d'un répertoire virtuel IIS : les bits AuthFlags de la métabase
	/// </summary>
	[Flags]
	public enum AdsiAuthenticationType
	{
		Anonymous = 0x1,
		Basic = 0x2,
		Ntlm = 0x4,
		Digest = 0x10,
		Passport = 0x40
	}

	/// <summary>
	/// Contrôle utilisateur (.ascx) rendu en HTML par WebUI.RenderHTMLControl, qui lui passe ses paramètres
	/// </summary>
	public interface IDynamicallyRenderedControl
	{
		void SetInfos(object[] param);
	}

	/// <summary>
	/// Issue de la connexion aux services web
	/// </summary>
	public enum AccesWeb
	{
		AccesValide,
		ErreurAuthentificationProxy,
		AutreErreur
	}
}
