using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Main-residence record with a single start date. When DateDebut is null the JSON is an empty
    /// object.
    /// </summary>
    [DataContract]
    public class JsonResidencePrincipale : IEquatable<JsonResidencePrincipale>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonResidencePrincipale" /> class.
        /// </summary>
        /// <param name="dateDebut">DateDebut.</param>
        public JsonResidencePrincipale(JsonDateAvecPrecisionType dateDebut = default(JsonDateAvecPrecisionType))
        {
            // DateDebut is kept by reference, so later changes to the caller's object show up
            // here.
            this.DateDebut = dateDebut;
        }
        
        /// <summary>
        /// Gets or Sets DateDebut
        /// </summary>
        [DataMember(Name="dateDebut", EmitDefaultValue=false)]
        public JsonDateAvecPrecisionType DateDebut { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonResidencePrincipale {\n");
            sb.Append("  DateDebut: ").Append(DateDebut).Append("\n");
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
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonResidencePrincipale);
        }

        /// <summary>
        /// Returns true if JsonResidencePrincipale instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonResidencePrincipale to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonResidencePrincipale other)
        {
            if (other == null)
                return false;

            // Two null dates are equal. Otherwise DateDebut's own Equals decides, after a
            // same-reference shortcut.
            return 
                (
                    this.DateDebut == other.DateDebut ||
                    this.DateDebut != null &&
                    this.DateDebut.Equals(other.DateDebut)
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
                // DateDebut null gives 41; otherwise the result is 2419 plus DateDebut's hash.
                int hash = 41;
                if (this.DateDebut != null)
                    hash = hash * 59 + this.DateDebut.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No validation rules, so an instance without a start date passes.
            yield break;
        }
    }
}
