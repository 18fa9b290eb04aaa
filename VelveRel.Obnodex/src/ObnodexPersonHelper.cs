/*
 * Loads a client, an entity or a client's marital history from OBNODEX by identifier, using the
 * configuration given at construction.
 */
using System.Collections.Generic;
using VelveRel.Obnodex.Models;

namespace VelveRel.Obnodex
{
    public class ObnodexPersonHelper
    {
        public ObnodexConfig Configuration { get; }

        public ObnodexPersonHelper(ObnodexConfig config)
        {
            Configuration = config;
        }

        public CLIENT GetClient(string id)
        {
            return SqlHelper.Get<CLIENT>(Configuration, id.ToString());
        }

        public ENTITE GetEntite(string id)
        {
            return SqlHelper.Get<ENTITE>(Configuration, id.ToString());
        }

        public IEnumerable<HISTORIQUE_MARITAL> GetHistoriqueMarital(string id)
        {
            // Returns rows where the id appears in either CDCLI or CMP_CDCLI, ordered by LMCODE.
            return SqlHelper.ExecuteReader<HISTORIQUE_MARITAL>(Configuration, "select * from LIEN_MAT where CDCLI=@p1 OR CMP_CDCLI=@p1 order by LMCODE", new { p1 = id });
        }
    }
}
