/*
 * Describes a person and builds a display line from its civil fields.
 */
using System;
using System.Linq;
using System.Text;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class PersonElement : BaseInotElement
	{
		public string Nature { get; set; }
		public string FirstName { get; set; }
		public string Birthday { get; set; }
		public string BirthName { get; set; }
		public string FullFirstNames { get; set; }
		public string Numero { get; set; }

		public string TOSTRING
		{
			get
			{
				var sb = new StringBuilder();
				// For MR, MME, COPT or COCF it yields "Nature FirstName Nom, née le Birthday",
				// plus ", née BirthName" when that differs from Nom; any other nature shows Nom
				// alone.
				if (Nature is "MR" or "MME" or "COPT" or "COCF")
				{
					sb.AppendFormat("{0} {1} {2}, née le {3}", Nature, FirstName, Nom, Birthday);
					if (!string.IsNullOrEmpty(BirthName) && BirthName != Nom)
						sb.AppendFormat(", née {0}", BirthName);
				}
				else
				{
					sb.Append(Nom);
				}

				return sb.ToString();
			}
		}
	}
}
