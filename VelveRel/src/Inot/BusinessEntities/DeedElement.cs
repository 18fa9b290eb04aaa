/*
 * Describes a deed with its type, number, nature, notary, clerk and binder id; the only
 * constructor requires the type.
 */
using System;
using VelveRel.Inot.Tools;
using VelveRel.ApiBase.Extensions;
using System.Xml.Serialization;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class DeedElement : BaseInotElement
	{
		public DeedType Type { get; set; }
		public string Numero { get; set; }
		public string Nature { get; set; }
		public string Notaire { get; set; }
		public string Clerc { get; set; }
		public string IdClasseur { get; set; }

		public DeedElement(DeedType type)
		{
			Type = type;
		}
	}
}
