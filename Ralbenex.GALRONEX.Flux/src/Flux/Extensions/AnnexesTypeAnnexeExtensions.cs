/*
 * Converts annex entries into the Flux DTO AnnexesTypeAnnexe from two source models, the EcaaseV1
 * AnnexesAnnexe and the EcaaseV4 AnnexesTypeAnnexe, and converts a single DTO back to EcaaseV4.
 * Each array overload loops over its input and passes every element to the matching single-item
 * overload, which copies id and Value into a new object.
 */
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
	public static class AnnexesTypeAnnexeExtensions
	{
		/// <summary>
		/// A null array gives null and an empty one gives an empty array. A null element stays null
		/// in the output, because the single-item overload returns null for it, so length and order
		/// are kept: [a, null] gives [a', null].
		/// </summary>
		public static AnnexesTypeAnnexe[] ToRalbenexType(this AnnexesAnnexe[] annexes)
		{
			if (annexes is null)
				return null;

			List<AnnexesAnnexe> items = annexes.ToList();
			List<AnnexesTypeAnnexe> ralbenexItems = new List<AnnexesTypeAnnexe>();

			if (items.Any())
			{
				foreach (AnnexesAnnexe item in items)
				{
					ralbenexItems.Add(item.ToRalbenexType());
				}
			}

			return ralbenexItems.ToArray();
		}

		public static AnnexesTypeAnnexe[] ToRalbenexType(this EcaaseV4.AnnexesTypeAnnexe[] annexes)
		{
			if (annexes is null)
				return null;

			List<EcaaseV4.AnnexesTypeAnnexe> items = annexes.ToList();
			List<AnnexesTypeAnnexe> ralbenexItems = new List<AnnexesTypeAnnexe>();

			if (items.Any())
			{
				foreach (EcaaseV4.AnnexesTypeAnnexe item in items)
				{
					ralbenexItems.Add(item.ToRalbenexType());
				}
			}

			return ralbenexItems.ToArray();
		}

		public static AnnexesTypeAnnexe ToRalbenexType(this EcaaseV4.AnnexesTypeAnnexe item)
		{
			return item is null ? null : new AnnexesTypeAnnexe { id = item.id, Value = item.Value };
		}

		public static AnnexesTypeAnnexe ToRalbenexType(this AnnexesAnnexe item)
		{
			return item is null ? null : new AnnexesTypeAnnexe { id = item.id, Value = item.Value };
		}

		public static EcaaseV4.AnnexesTypeAnnexe ToEcaaseV4(this AnnexesTypeAnnexe item)
		{
			return item is null ? null : new EcaaseV4.AnnexesTypeAnnexe { id = item.id, Value = item.Value };
		}
	}
}
