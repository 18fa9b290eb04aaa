using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// A commune: its INSEE code, postal code and name.
    /// </summary>
    public class CommonDtoAdresseQueriesCommuneDto
    {
        public string CodeInsee { get; set; }
        public string CodePostal { get; set; }
        public string Nom { get; set; }
    }
}
