using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Org.OpenAPITools.Client
{
    /// <summary>
    /// Converter for converting between Date and String types and conforming to OpenAPI (swagger) spec
    /// </summary>
    public class OpenAPIDateConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAPIDateConverter" /> class.
        /// </summary>
        public OpenAPIDateConverter()
        {
            // Date-only format, as the OpenAPI "date" type expects, so any time-of-day part is
            // dropped on writing.
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
