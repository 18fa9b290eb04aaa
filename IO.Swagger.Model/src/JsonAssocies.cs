using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonAssocies
    /// </summary>
    [DataContract]
    public class JsonAssocies : IEquatable<JsonAssocies>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAssocies" /> class.
        /// </summary>
        /// <param name="Associe">Associe.</param>
        public JsonAssocies(List<JsonElementReferenceType> associe = default(List<JsonElementReferenceType>))
        {
            // The list is kept by reference, and a null list is allowed.
            this.Associe = associe;
        }

        /// <summary>
        /// Gets or Sets Associe
        /// </summary>
        [DataMember(Name="associe", EmitDefaultValue=false)]
        public List<JsonElementReferenceType> Associe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAssocies {\n");
            // List<T>.ToString yields the type name, so the partner elements are not printed here.
            // Use ToJson to see them.
            sb.Append("  Associe: ").Append(Associe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null Associe list is omitted from the JSON, while an empty one is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAssocies);
        }

        /// <summary>
        /// Returns true if JsonAssocies instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAssocies to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAssocies input)
        {
            if (input == null)
                return false;

            // Null equals only null, and an empty list is not equal to a null one. Otherwise the
            // lists must hold equal elements in the same order, by JsonElementReferenceType's
            // Equals.
            return 
                (
                    this.Associe == input.Associe ||
                    this.Associe != null &&
                    input.Associe != null &&
                    this.Associe.SequenceEqual(input.Associe)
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
                int hashCode = 41;
                if (this.Associe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Associe);
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Validation has no rules and always succeeds.
            yield break;
        }
    }
}
