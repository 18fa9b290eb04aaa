using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCompteur
    /// </summary>
    [DataContract]
    public class JsonCompteur : IEquatable<JsonCompteur>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCompteur" /> class.
        /// </summary>
        /// <param name="compteurId">CompteurId.</param>
        /// <param name="dateCompteurVirement">DateCompteurVirement.</param>
        /// <param name="compteurVirement">CompteurVirement.</param>
        public JsonCompteur(decimal? compteurId = default(decimal?), string dateCompteurVirement = default(string), decimal? compteurVirement = default(decimal?))
        {
            // DateCompteurVirement is held as a string while the two counters are decimals.
            // Nothing here parses or checks the date.
            this.CompteurId = compteurId;
            this.DateCompteurVirement = dateCompteurVirement;
            this.CompteurVirement = compteurVirement;
        }
        
        /// <summary>
        /// Gets or Sets CompteurId
        /// </summary>
        [DataMember(Name="compteurId", EmitDefaultValue=false)]
        public decimal? CompteurId { get; set; }

        /// <summary>
        /// Gets or Sets DateCompteurVirement
        /// </summary>
        [DataMember(Name="dateCompteurVirement", EmitDefaultValue=false)]
        public string DateCompteurVirement { get; set; }

        /// <summary>
        /// Gets or Sets CompteurVirement
        /// </summary>
        [DataMember(Name="compteurVirement", EmitDefaultValue=false)]
        public decimal? CompteurVirement { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCompteur {\n");
            // A null counter prints as an empty value after its label. A counter of zero prints as
            // 0.
            sb.Append("  CompteurId: ").Append(CompteurId).Append("\n");
            sb.Append("  DateCompteurVirement: ").Append(DateCompteurVirement).Append("\n");
            sb.Append("  CompteurVirement: ").Append(CompteurVirement).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted. A counter set to zero is still written, because only null
            // counts as the default for a nullable decimal.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonCompteur);
        }

        /// <summary>
        /// Returns true if JsonCompteur instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCompteur to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCompteur input)
        {
            if (input == null)
                return false;

            // DateCompteurVirement compares as text, so two strings naming the same date in
            // different formats are unequal. The counters compare by decimal value, so 5 and 5.00
            // are equal.
            return 
                (
                    this.CompteurId == input.CompteurId ||
                    (this.CompteurId != null &&
                    this.CompteurId.Equals(input.CompteurId))
                ) && 
                (
                    this.DateCompteurVirement == input.DateCompteurVirement ||
                    (this.DateCompteurVirement != null &&
                    this.DateCompteurVirement.Equals(input.DateCompteurVirement))
                ) && 
                (
                    this.CompteurVirement == input.CompteurVirement ||
                    (this.CompteurVirement != null &&
                    this.CompteurVirement.Equals(input.CompteurVirement))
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
                // Null members are skipped, so an instance with nothing set hashes to 41. With
                // only CompteurId set to a value hashing to h, the result is 2419 + h.
                int hashCode = 41;
                if (this.CompteurId != null)
                    hashCode = hashCode * 59 + this.CompteurId.GetHashCode();
                if (this.DateCompteurVirement != null)
                    hashCode = hashCode * 59 + this.DateCompteurVirement.GetHashCode();
                if (this.CompteurVirement != null)
                    hashCode = hashCode * 59 + this.CompteurVirement.GetHashCode();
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
            // No member is checked, so a counter with no id, no date or a negative value still
            // passes.
            yield break;
        }
    }
}
