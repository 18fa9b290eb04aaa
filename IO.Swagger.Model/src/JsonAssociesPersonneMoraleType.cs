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
    /// JsonAssociesPersonneMoraleType
    /// </summary>
    [DataContract]
    public class JsonAssociesPersonneMoraleType : IEquatable<JsonAssociesPersonneMoraleType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAssociesPersonneMoraleType" /> class.
        /// </summary>
        /// <param name="IndexAssocie">IndexAssocie.</param>
        public JsonAssociesPersonneMoraleType(List<string> indexAssocie = default(List<string>))
        {
            // The list is stored by reference. Null elements inside it are accepted.
            this.IndexAssocie = indexAssocie;
        }

        /// <summary>
        /// Gets or Sets IndexAssocie
        /// </summary>
        [DataMember(Name="index-associe", EmitDefaultValue=false)]
        public List<string> IndexAssocie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAssociesPersonneMoraleType {\n");
            // This prints the list's type name rather than its index strings.
            sb.Append("  IndexAssocie: ").Append(IndexAssocie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON key is "index-associe", taken from the DataMember name. A hyphen cannot
            // appear in a C# identifier, so that attribute is the only link between the key and
            // IndexAssocie.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAssociesPersonneMoraleType);
        }

        /// <summary>
        /// Returns true if JsonAssociesPersonneMoraleType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAssociesPersonneMoraleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAssociesPersonneMoraleType input)
        {
            if (input == null)
                return false;

            // The comparison is order-sensitive and ordinal per string, so ["1","2"] differs from
            // ["2","1"]. Null elements compare equal to null elements. A null list equals only a
            // null list, never an empty one.
            return 
                (
                    this.IndexAssocie == input.IndexAssocie ||
                    this.IndexAssocie != null &&
                    input.IndexAssocie != null &&
                    this.IndexAssocie.SequenceEqual(input.IndexAssocie)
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
                if (this.IndexAssocie != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.IndexAssocie);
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
            // Validation performs no checks and always succeeds.
            yield break;
        }
    }
}
