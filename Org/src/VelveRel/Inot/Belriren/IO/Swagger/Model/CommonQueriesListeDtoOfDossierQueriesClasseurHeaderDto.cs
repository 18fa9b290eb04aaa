/*
 * Plain paging envelope of binders; nothing here checks Count against Items.Count or Start against
 * Total, and Items stays null unless it is set.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A page of DossierQueriesClasseurHeaderDto.
    /// </summary>
    public class CommonQueriesListeDtoOfDossierQueriesClasseurHeaderDto
    {
        public int Start { get; set; }
        public int Count { get; set; }
        public int Total { get; set; }
        public List<DossierQueriesClasseurHeaderDto> Items { get; set; }
    }
}
