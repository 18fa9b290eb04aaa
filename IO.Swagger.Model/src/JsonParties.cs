using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonParties
    /// </summary>
    [DataContract]
    public class JsonParties :  IEquatable<JsonParties>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParties" /> class.
        /// </summary>
        /// <param name="partie">partie.</param>
        public JsonParties(List<JsonPartieType> partie = default(List<JsonPartieType>))
        {
            // The list is stored by reference, not copied, so later changes the caller makes to it
            // show up here, in Equals and in the JSON.
            this.Partie = partie;
        }
        
        /// <summary>
        /// Gets or Sets Partie
        /// </summary>
        [DataMember(Name="partie", EmitDefaultValue=false)]
        public List<JsonPartieType> Partie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonParties {\n");
            // Append receives the list object itself, so the output shows the list's type name
            // rather than the parties it holds.
            sb.Append("  Partie: ").Append(Partie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonParties);
        }

        /// <summary>
        /// Returns true if JsonParties instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonParties to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonParties input)
        {
            if (input == null)
                return false;

            // && binds tighter than ||, so this reads as: same reference (including both null), or
            // both non-null with equal elements in the same order. Element equality is
            // JsonPartieType's own Equals. An empty list and null are not equal, and [a, b] does
            // not equal [b, a].
            return 
                (
                    this.Partie == input.Partie ||
                    this.Partie != null &&
                    input.Partie != null &&
                    this.Partie.SequenceEqual(input.Partie)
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
                if (this.Partie != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Partie);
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
            yield break;
        }
    }
}
