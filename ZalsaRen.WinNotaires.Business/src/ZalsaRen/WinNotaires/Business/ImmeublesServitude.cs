/*
 * Loads the properties linked to a servitude act through SERVIMM rows, filtered by the act number
 * and the SI_TYPSRV fond type. When a property is joined, PrepareJoinedItem stamps the new link
 * with the act number, the property id and the fond type. It also copies the act number onto the
 * property.
 */
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
	public class ImmeublesServitude : LinkedDatabaseCollection<Bien, Servimm>
	{
		public ImmeublesServitude(Servact servact, decimal fondType)
			: base()
		{
			this._sranum = servact.Numero;
			this._fondType = fondType;
		}

		public Servimm GetServimm(Bien item) { return base.GetLink(item); }

		public static ImmeublesServitude GetImmeublesGreves(Servact servact, decimal fondType)
		{
			var c = new DatabaseCriteria();
			c.AddFilter("SERVIMM.SRA_NUM", servact.Numero);
			c.AddFilter("SI_TYPSRV", fondType);
			ImmeublesServitude imss = new ImmeublesServitude(servact, fondType);
			imss.Open(c);
			return imss;
		}

		private readonly decimal _sranum;

		private readonly decimal _fondType;

		protected override void PrepareJoinedItem(Bien item,  Servimm link)
		{
			if ((link != null)&&(item != null))
			{
				link.SraNum = this._sranum;
				link.DaNum = item.Id;
				link.FondType = this._fondType;
				item.SraNum = this._sranum;
			}
		}

		protected override string DBJoin()
		{
			return "DESAACT INNER JOIN SERVIMM ON DESAACT.DA_NUM = SERVIMM.DA_NUM";
		}
	}
}
