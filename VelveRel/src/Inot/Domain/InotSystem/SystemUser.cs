using System;
using static VelveRel.Inot.InotConfiguration.Values;

namespace VelveRel.Inot.Domain.InotSystem
{
	/// <summary>
	/// A user of the office system (tSysUser), as the system user queries read it.
	/// </summary>
	public class SystemUser : InotObject
	{
		public string ShortName { get; set; }

		public string FullName { get; set; }

		public string LanguageCulture { get; set; }

		public bool IsActive => Status == StatusObjet.ACTIF;

		public override string ToString()
		{
			return String.Format("{0} ({1}={2} Actif={3} {4}={5} {6}={7}) : {8}",
				nameof(SystemUser), "Identifiant", Identifiant, IsActive, "ShortName", ShortName, "FullName", FullName, base.ToString());
		}
	}
}
