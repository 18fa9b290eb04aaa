/*
 * Plain paging envelope of properties; the three counters are stored as received and are never
 * compared with Items, which stays null unless it is set.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A page of ImmeubleQueriesImmeubleDto.
    /// </summary>
    public class CommonQueriesListeDtoOfImmeubleQueriesImmeubleDto
    {
        public int Start { get; set; }
        public int Count { get; set; }
        public int Total { get; set; }
        public List<ImmeubleQueriesImmeubleDto> Items { get; set; }
    }
}
