/*
 * Holds the dates, identifier and name common to the business elements; ToString returns Nom, and
 * UseDirectoryWatcher is kept out of XML output.
 */
using System;
using System.Xml.Serialization;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public abstract class BaseInotElement
	{
		public DateTime DateCreation { get; set; }
		public DateTime DateModification { get; set; }
		public string OBJID { get; set; }
		public string Nom { get; set; }

		public override string ToString()
		{
			return Nom;
		}

		[XmlIgnore]
		public bool UseDirectoryWatcher { get; internal set; } = false;
	}
}
