using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferReferentielFilter
    /// </summary>
    [DataContract]
    public class JsonSaferReferentielFilter : IEquatable<JsonSaferReferentielFilter>, IValidatableObject
    {
        /// <summary>
        /// codeSafer defaults to null, and a null code is left out of the JSON rather than written
        /// as null.
        /// </summary>
        public JsonSaferReferentielFilter(string codeSafer = default(string))
        {
            CodeSafer = codeSafer;
        }

        /// <summary>
        /// Gets or Sets CodeSafer
        /// </summary>
        [DataMember(Name="codeSafer", EmitDefaultValue=false)]
        public string CodeSafer { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSaferReferentielFilter {\n");
            sb.Append("  CodeSafer: ").Append(CodeSafer).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one of another type, becomes null through "as", and the typed
            // overload then returns false.
            return this.Equals(input as JsonSaferReferentielFilter);
        }

        /// <summary>
        /// Returns true if JsonSaferReferentielFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferReferentielFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferReferentielFilter input)
        {
            if (input == null)
                return false;

            // Two null codes are equal. Otherwise codes compare ordinally and case-sensitively, so
            // codes that differ only in case do not match.
            return 
                (
                    this.CodeSafer == input.CodeSafer ||
                    (this.CodeSafer != null &&
                    this.CodeSafer.Equals(input.CodeSafer))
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
                // With CodeSafer null the hash stays 41, and with a code whose hash is h it
                // becomes 41 * 59 + h = 2419 + h. The string hash can change between processes on
                // .NET Core.
                int hashCode = 41;
                if (this.CodeSafer != null)
                    hashCode = hashCode * 59 + this.CodeSafer.GetHashCode();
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
            // This method reports nothing, and CodeSafer has no validation attribute, so any
            // value, null included, passes DataAnnotations validation.
            yield break;
        }
    }
}
