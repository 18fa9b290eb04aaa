using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// An action the caller may take on a resource.
    /// </summary>
    public class CommonDtoBaseActionDto
    {
        public string Nom { get; set; }
        public string Href { get; set; }
    }
}
