using System;
using System.Net.Configuration;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace Ralbenex.Common.Web
{
	/// <summary>
	/// Classe permettant de sélectionner le proxy http et https souhaité.
	/// </summary>
	[Serializable]
	public class ParametrageProxy
	{
		#region Accesseurs

		/// <summary>
		/// Si on utilise pas de proxy.
		/// </summary>
		public Boolean NoProxy { get; set; }

		/// <summary>
		/// Si on souhaite utiliser le proxy par défaut.
		/// </summary>
		public Boolean UseDefaultHttpProxy { get; set; }

		/// <summary>
		/// Adresse du proxy http.
		/// </summary>
		public String HttpProxyAddress { get; set; }

		/// <summary>
		/// Adresse du proxy https.
		/// </summary>
		public String HttpsProxyAddress { get; set; }

		/// <summary>
		/// Login pour le proxy.
		/// </summary>
		public String Login { get; set; }

		/// <summary>
		/// Mot de passe pour le proxy.
		/// </summary>
		public String Password { get; set; }
		#endregion
	}
}
