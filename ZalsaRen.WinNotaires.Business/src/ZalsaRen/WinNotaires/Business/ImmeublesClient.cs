using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Classe représentant les relations entre un client et des biens
	/// </summary>
	public class ImmeublesClient : LinkedDatabaseCollection<Bien, Desacli>
	{
		/// <summary>
		/// Associe un client à ses immeubles
		/// </summary>
		/// <param name="client">Le client</param>
		/// <returns>La classe de liaison</returns>
		public static ImmeublesClient FromClient(Client client, decimal sraNum)
		{
			// Desacli link rows that join one client to properties, optionally limited to one
			// activity.
			ImmeublesClient ic = new ImmeublesClient(client, sraNum);
			var c = new Query<Desacli>();
			// The client filter is always set, so a client not yet saved (negative id) finds no
			// link rather than every client's links.
			c.AddFilter(d => d.CliNum, client.Num);
			// An activity of 0 or less adds no filter, so links from every activity are loaded.
			if(sraNum > 0)
				c.AddFilter(d => d.SraNum, sraNum);
			ic.Open(c);

			return ic;
		}

		private readonly Client _client;

		private readonly decimal _sraNum;

		private ImmeublesClient(Client client, decimal sraNum)
		{
			_client = client;
			_sraNum = sraNum;
		}

		/// <summary>
		/// Fills the link keys before it is saved: this client, the joined property and this
		/// collection's activity.
		/// </summary>
		protected override void PrepareJoinedItem(Bien item, Desacli link)
		{
			if (link != null && item != null)
			{
				link.CliNum = _client.Num;
				link.DaNum = item.Id;
				link.SraNum = this._sraNum;
			}
		}

		protected override string DBJoin()
		{
			return "DESAACT INNER JOIN DESACLI ON DESAACT.DA_NUM = DESACLI.DA_NUM";
		}
	}
}
