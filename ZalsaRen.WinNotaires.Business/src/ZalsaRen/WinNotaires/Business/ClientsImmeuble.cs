using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Classe représentant les relations entre un bien et des clients
	/// </summary>
	public class ClientsImmeuble : LinkedDatabaseCollection<Client, Desacli>
	{
		/// <summary>
		/// Associe un bien à ses clients
		/// </summary>
		/// <param name="bien">Le bien</param>
		/// <returns>La classe de liaison</returns>
		public static ClientsImmeuble FromBien(Bien bien, decimal sraNum)
		{
			// Desacli link rows that join one property to clients, optionally limited to one
			// activity.
			ClientsImmeuble ic = new ClientsImmeuble(bien, sraNum);
			var c = new Query<Desacli>();
			// The property filter is always set, so a property not yet saved (id -1) finds no
			// link rather than every property's links.
			c.AddFilter(d => d.DaNum, bien.Id);
			// An activity of 0 or less adds no filter, so links from every activity are loaded.
			if(sraNum > 0)
				c.AddFilter(d => d.SraNum, sraNum);
			ic.Open(c);

			return ic;
		}

		private readonly Bien _bien;

		private readonly decimal _sraNum;

		private ClientsImmeuble(Bien bien, decimal sraNum)
		{
			_bien = bien;
			_sraNum = sraNum;
		}

		/// <summary>
		/// Fills the link keys before it is saved: the joined client, this property and this
		/// collection's activity.
		/// </summary>
		protected override void PrepareJoinedItem(Client item, Desacli link)
		{
			if((link != null)&&(item != null))
			{
				link.CliNum = item.Num;
				link.DaNum = _bien.Id;
				link.SraNum = this._sraNum;
			}
		}


		protected override string DBJoin()
		{
			// CLIENT names its key CLINUM while DESACLI uses CLI_NUM.
			return "CLIENT INNER JOIN DESACLI ON CLIENT.CLINUM = DESACLI.CLI_NUM";
		}
	}
}
