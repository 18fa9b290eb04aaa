using System;
using static VelveRel.Draveza.DravezaConfiguration.Values;

namespace VelveRel.Draveza.Domain.DravezaSystem
{
	public class SystemUser : DravezaObject
	{
		/// <summary>
    /// Login de l'utilisateur, en général l'intiale du prénom plus le nom s'il est unique ou d'autre chose s'il ne l'est pas.
		/// </summary>
		public string ShortName { get; set; }

		/// <summary>
    /// Nom complet de l'utilisateur.
		/// </summary>
		public string FullName { get; set; }

		public string LanguageCulture { get; set; }

		/// <summary>
		/// Only StatusObjet.ACTIF counts as active. Every other status makes the user inactive.
		/// </summary>
		public bool IsActive => Status == StatusObjet.ACTIF;

		public override string ToString()
		{
			// The literal label is "SystemBo", not "SystemUser". Log searches must use that label.
			return String.Format("{0} ({1}={2} Actif={3} {4}={5} {6}={7} {8}={9}) : {10}",
				"SystemBo", "Identifiant", Identifiant, IsActive, "ShortName", ShortName, "FullName", FullName, "LanguageCulture", LanguageCulture, base.ToString());
		}
	}
}
