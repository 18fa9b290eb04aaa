/*
 * Full partner data: the same Id, Denomination and TypePartenaire as the partner header, plus
 * address, email and phone, with Adresse null unless it is set.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A partner of the office, in full.
    /// </summary>
    public class PartenaireQueriesPartenaireDto
    {
        public int Id { get; set; }
        public string Denomination { get; set; }
        public CommonDtoBaseValeurMetierDto TypePartenaire { get; set; }
        public CommonDtoAdresseQueriesAdresseDto Adresse { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
    }
}
