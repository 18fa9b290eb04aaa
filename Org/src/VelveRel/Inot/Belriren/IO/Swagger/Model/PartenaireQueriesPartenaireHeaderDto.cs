using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A partner of the office (bank, agency, surveyor...), as listed.
    /// </summary>
    public class PartenaireQueriesPartenaireHeaderDto
    {
        public int Id { get; set; }
        public string Denomination { get; set; }
        public CommonDtoBaseValeurMetierDto TypePartenaire { get; set; }
    }
}
