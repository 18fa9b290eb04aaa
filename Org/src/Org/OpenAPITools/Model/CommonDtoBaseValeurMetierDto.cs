using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// A business value of the cloud office (state, civility, form...): its id and label.
    /// </summary>
    public class CommonDtoBaseValeurMetierDto
    {
        public int Id { get; set; }
        public string Libelle { get; set; }
    }
}
