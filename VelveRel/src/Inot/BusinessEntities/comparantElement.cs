/*
 * Describes a party with quality, gender, names, location, phones, email and number; Lastname can
 * be set only from within its assembly.
 */
using System;
using System.Collections.Generic;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class comparantElement : BaseInotElement
	{
		public string Quality { get; set; }
		public string QualityId { get; set; }
		public string Genre { get; set; }
		public string Firstname { get; set; }
		public string Lastname { get; internal set; }
		public string ZipCodeCity { get; set; }
		public List<string> PhoneNumbers { get; set; }
		public string Email { get; set; }
		public string Numero { get; set; }
	}
}
