using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Critères illico permettant de filtrer les mentions d&#39;un type Micen
    /// </summary>
    [DataContract]
    public class JsonMicenMentionFilter : IEquatable<JsonMicenMentionFilter>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonMicenMentionFilter
        /// </summary>
        public JsonMicenMentionFilter(JsonOrigine origine = default(JsonOrigine), JsonTypeMicenMention type = default(JsonTypeMicenMention), JsonNatureMicenMention nature = default(JsonNatureMicenMention))
        {
            // All three criteria are optional. Each is stored as passed, with no check that any of
            // them is set.
            this.Origine = origine;
            this.Type = type;
            this.Nature = nature;
        }
        
        /// <summary>
        /// Gets or Sets Origine
        /// </summary>
        [DataMember(Name="origine", EmitDefaultValue=false)]
        public JsonOrigine Origine { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeMicenMention Type { get; set; }

        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public JsonNatureMicenMention Nature { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each criterion prints through its own ToString after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonMicenMentionFilter {\n");
            sb.Append("  Origine: ").Append(Origine).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are "origine", "type" and "nature", as given by DataMember. A criterion
            // holding its type's default value is left out because EmitDefaultValue is false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonMicenMentionFilter, including null, compares unequal.
            return this.Equals(input as JsonMicenMentionFilter);
        }

        /// <summary>
        /// Returns true if JsonMicenMentionFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMicenMentionFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMicenMentionFilter input)
        {
            if (input == null)
                return false;

            // Two filters are equal only when all three criteria match. For each criterion, ==
            // decides first and Equals is tried only when == fails.
            return 
                (
                    this.Origine == input.Origine ||
                    this.Origine.Equals(input.Origine)
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Nature == input.Nature ||
                    this.Nature.Equals(input.Nature)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // All three criteria always contribute: hash = ((41 * 59 + h(Origine)) * 59 +
                // h(Type)) * 59 + h(Nature).
                int hashCode = 41;
                hashCode = hashCode * 59 + this.Origine.GetHashCode();
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                hashCode = hashCode * 59 + this.Nature.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints are declared, so this yields no results and validation always passes.
            yield break;
        }
    }
}
