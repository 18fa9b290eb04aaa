using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonSituationPersonneMoraleType: a model of the REST API that the other models refer to and the sources don't hold; written
    /// as the generated models are, with the members that its users read.
    /// </summary>
    [DataContract]
    public partial class JsonSituationPersonneMoraleType : IEquatable<JsonSituationPersonneMoraleType>, IValidatableObject
    {
        public override string ToString()
        {
            return "class JsonSituationPersonneMoraleType {\n" + JsonConvert.SerializeObject(this, Formatting.Indented) + "\n}\n";
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSituationPersonneMoraleType);
        }

        public bool Equals(JsonSituationPersonneMoraleType input)
        {
            return input != null && input.ToJson() == this.ToJson();
        }

        public override int GetHashCode()
        {
            return ToJson().GetHashCode();
        }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
