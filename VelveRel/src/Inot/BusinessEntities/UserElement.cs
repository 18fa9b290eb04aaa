/*
 * Describes a user account with its number, notary, clerk and secretary flags, and password.
 */
using System;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class UserElement : BaseInotElement
	{
		public string Numero { get; set; }
		public bool Notaire { get; set; }
		public bool Clerc { get; set; }
		public bool Secretaire { get; set; }
		public string Password { get; set; }
	}
}
