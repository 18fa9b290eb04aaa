using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Ralbenex.GALRONEX.Common.LocalMachine
{
	/// <summary>
	/// Identité du poste local (utilisateur Windows, nom réseau, adresse IPv4) et état du réseau.
	/// </summary>
	public static class LocalMachineHelper
	{
		public static string NomUserWindow()
		{
			return string.IsNullOrEmpty(Environment.UserDomainName) || Environment.UserDomainName == Environment.MachineName
				? Environment.UserName
				: Environment.UserDomainName + "\\" + Environment.UserName;
		}

		public static string MachineName()
		{
			return Environment.MachineName;
		}

		/// <summary>
		/// Première adresse IPv4 du poste (hors boucle locale), sinon 127.0.0.1.
		/// </summary>
		public static string AdresseIP()
		{
			try
			{
				IPAddress adresse = NetworkInterface.GetAllNetworkInterfaces()
					.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					.SelectMany(n => n.GetIPProperties().UnicastAddresses)
					.Select(a => a.Address)
					.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
				return (adresse ?? IPAddress.Loopback).ToString();
			}
			catch (NetworkInformationException)
			{
				return IPAddress.Loopback.ToString();
			}
		}

		public static bool IsNetworkAvailable()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}

		/// <summary>
		/// Vrai si l'adresse vise le poste local (toujours joignable) ou si le réseau est disponible.
		/// </summary>
		public static bool IsLocalHostOrNetworkAvailable(Uri uri)
		{
			if (uri != null && (uri.IsLoopback || string.Equals(uri.Host, MachineName(), StringComparison.OrdinalIgnoreCase)))
				return true;
			return IsNetworkAvailable();
		}
	}
}
