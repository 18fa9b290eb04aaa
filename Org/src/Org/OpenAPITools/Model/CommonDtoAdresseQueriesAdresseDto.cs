/*
 * Plain postal-address data; Commune carries its own postal code next to CodePostal, and nothing
 * here checks that the two agree.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// A postal address.
    /// </summary>
    public class CommonDtoAdresseQueriesAdresseDto
    {
        public string NumeroVoie { get; set; }
        public string Voie { get; set; }
        public string ComplementAdresse { get; set; }
        public string CodePostal { get; set; }
        public CommonDtoAdresseQueriesCommuneDto Commune { get; set; }
        public string Pays { get; set; }
    }
}
