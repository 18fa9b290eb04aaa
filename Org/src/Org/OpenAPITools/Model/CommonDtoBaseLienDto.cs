using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// A link of a resource to a related one.
    /// </summary>
    public class CommonDtoBaseLienDto
    {
        public string Rel { get; set; }
        public string Href { get; set; }
    }
}
