using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Informations sur les biens immobiliers
    /// </summary>
    [DataContract]
    public class JsonBiens : IEquatable<JsonBiens>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBiens" /> class.
        /// </summary>
        /// <param name="bien">Bien immobilier en copropriété, Viager ou VEFA.</param>
        public JsonBiens(List<JsonBienMutationType> bien = default(List<JsonBienMutationType>))
        {
            // The caller's list is kept by reference. A null list leaves "bien" out of the JSON,
            // while an empty list is written as [].
            Bien = bien;
        }
        
        /// <summary>
        /// Bien immobilier en copropriété, Viager ou VEFA
        /// </summary>
        /// <value>Bien immobilier en copropriété, Viager ou VEFA</value>
        [DataMember(Name="bien", EmitDefaultValue=false)]
        public List<JsonBienMutationType> Bien { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonBiens {\n");
            // Prints the List's own ToString, so only its type name appears, not the individual
            // JsonBienMutationType items.
            sb.Append("  Bien: ").Append(Bien).Append("\n");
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
            return this.Equals(input as JsonBiens);
        }

        /// <summary>
        /// Returns true if JsonBiens instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBiens to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBiens input)
        {
            if (input == null)
                return false;

            // Items are compared in order through JsonBienMutationType.Equals, so reordering the
            // same items makes the instances unequal. A null list differs from an empty one.
            return 
                (
                    this.Bien == input.Bien ||
                    this.Bien != null &&
                    input.Bien != null &&
                    this.Bien.SequenceEqual(input.Bien)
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
                // With Bien null the hash stays 41. Otherwise it is 41 * 59 + items hash, which is
                // 2419 + a hash combined from the items in order.
                int hashCode = 41;
                if (this.Bien != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Bien);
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
            // Makes no checks of its own and always yields an empty sequence.
            yield break;
        }
    }
}
