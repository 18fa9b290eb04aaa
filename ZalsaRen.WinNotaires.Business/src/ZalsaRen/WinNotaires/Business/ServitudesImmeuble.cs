/*
 * Loads the servitudes of one property by joining SERVACT to SERVIMM on SRA_NUM and filtering on
 * the property's DA_NUM. The property number captured at construction is written into each new
 * link row.
 */
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class ServitudesImmeuble : LinkedDatabaseCollection<Servact, Servimm>
    {
        private readonly decimal _danum;

        public ServitudesImmeuble(Bien bien)
        {
            _danum = bien.NumeroBien;
        }

        public static ServitudesImmeuble GetServitudes(Bien bien)
        {
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("SERVIMM.DA_NUM", bien.NumeroBien);

            var servitudes = new ServitudesImmeuble(bien);
            servitudes.Open(criteria);

            return servitudes;
        }

        /// <summary>
        /// Does nothing if either side is null; otherwise it ties the link to both the servact's
        /// number and this property.
        /// </summary>
        protected override void PrepareJoinedItem(Servact item, Servimm link)
        {
            if (link != null && item != null)
            {
                link.SraNum = item.Numero;
                link.DaNum = _danum;
            }
        }

        protected override string DBJoin()
        {
            return "SERVACT INNER JOIN SERVIMM ON SERVACT.SRA_NUM = SERVIMM.SRA_NUM";
        }
    }
}
