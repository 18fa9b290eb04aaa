/*
 * Describes a building by number, name, nature and identifier, set through the four-argument
 * constructor or left empty for serializers.
 */
using System;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class BuildingElement : BaseInotElement
	{
		public string Numero { get; set; }
		public string Nature { get; set; }

		public BuildingElement()
		{
		}

		public BuildingElement(string num, string nom, string nature, string id)
		{
			Numero = num;
			Nom = nom;
			Nature = nature;
			OBJID = id;
		}
	}
}
