using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A party (comparant) of a sub-file: the client and the role it holds.
    /// </summary>
    public class DossierQueriesComparantHeaderDto
    {
        public int Id { get; set; }
        public int IdClient { get; set; }
        public string Denomination { get; set; }
        public CommonDtoBaseValeurMetierDto Qualite { get; set; }
    }
}
