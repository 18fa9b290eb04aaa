/*
 * Describes a mail item with its folder, nature, short file name, notary and clerk.
 */
using System;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class MailElement : BaseInotElement
	{
		public string Dossier { get; set; }
		public string Nature { get; set; }
		public string NomFichierCourt { get; set; }
		public string Notaire { get; set; }
		public string Clerc { get; set; }
	}
}
