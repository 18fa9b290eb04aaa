/*
 * Holds the caution links for one guarantee, joined to their clients. GetCautions filters CAUTION
 * rows on the guarantee number and opens the collection. PrepareJoinedItem then fills each new
 * link from that stored number and the joined client's number.
 */
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class Cautions : LinkedDatabaseCollection<Client, Caution>
	{
		private decimal _garnum;

		private Cautions(Garantie garantie)
		{
			this._garnum = garantie.Num;
		}

		internal static Cautions GetCautions(Garantie garantie)
		{
			DatabaseCriteria criteria = new DatabaseCriteria();
			criteria.AddFilter("CAUTION.GAR_NUM", garantie.Num);

			Cautions cautions = new Cautions(garantie);
			cautions.Open(criteria);

			return cautions;
		}

		protected override void PrepareJoinedItem(Client item, Caution link)
		{
			link.GarNum = this._garnum;
			link.CliNum = item.Num;
		}

		protected override string DBJoin()
		{
			return "CLIENT INNER JOIN CAUTION ON CLIENT.CLINUM = CAUTION.CLI_NUM";
		}
	}
}
