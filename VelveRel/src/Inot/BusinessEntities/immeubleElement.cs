/*
 * Describes a building record with keywords, nature and number.
 */
using System;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class immeubleElement : BaseInotElement
	{
		public string MotsClefs { get; set; }
		public string Nature { get; set; }
		public string Numero { get; set; }
	}
}
