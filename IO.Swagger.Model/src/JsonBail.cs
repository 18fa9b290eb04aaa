using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonBail
    /// </summary>
    [DataContract]
    public class JsonBail :  IEquatable<JsonBail>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBail" /> class.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="debut">Debut.</param>
        /// <param name="duree">Duree.</param>
        /// <param name="montantAnnuelLoyer">MontantAnnuelLoyer.</param>
        public JsonBail(string type = null, decimal? debut = null, decimal? duree = null, decimal? montantAnnuelLoyer = null)
        {
            // All four values are optional, default to null, and are stored as given with no
            // checks.
            this.Type = type;
            this.Debut = debut;
            this.Duree = duree;
            this.MontantAnnuelLoyer = montantAnnuelLoyer;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets Debut
        /// </summary>
        [DataMember(Name="debut", EmitDefaultValue=false)]
        public decimal? Debut { get; set; }

        /// <summary>
        /// Gets or Sets Duree
        /// </summary>
        [DataMember(Name="duree", EmitDefaultValue=false)]
        public decimal? Duree { get; set; }

        /// <summary>
        /// Gets or Sets MontantAnnuelLoyer
        /// </summary>
        [DataMember(Name="montantAnnuelLoyer", EmitDefaultValue=false)]
        public decimal? MontantAnnuelLoyer { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonBail {\n");
            // Null values append nothing, so an unset Type and an empty Type print alike.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Debut: ").Append(Debut).Append("\n");
            sb.Append("  Duree: ").Append(Duree).Append("\n");
            sb.Append("  MontantAnnuelLoyer: ").Append(MontantAnnuelLoyer).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JSON names come from the DataMember names. Null members are left out. An empty Type
            // and a Duree of 0 are still written, because only null is the default here.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonBail);
        }

        /// <summary>
        /// Returns true if JsonBail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBail input)
        {
            if (input == null)
                return false;

            // All four fields must match, with two nulls counting as a match. Type compares
            // ordinally and case-sensitively. Decimals compare by value, so a MontantAnnuelLoyer
            // of 1200 equals 1200.00.
            return 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Debut == input.Debut ||
                    (this.Debut != null &&
                    this.Debut.Equals(input.Debut))
                ) && 
                (
                    this.Duree == input.Duree ||
                    (this.Duree != null &&
                    this.Duree.Equals(input.Duree))
                ) && 
                (
                    this.MontantAnnuelLoyer == input.MontantAnnuelLoyer ||
                    (this.MontantAnnuelLoyer != null &&
                    this.MontantAnnuelLoyer.Equals(input.MontantAnnuelLoyer))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The seed is 41 and the multiplier 59, and null fields are skipped. With only Type
            // set, to a string hashing to t, the result is 2419 + t. String hash codes can differ
            // between processes, so the value should not be stored.
            int hashCode = 41;
            if (this.Type != null)
                hashCode = hashCode * 59 + this.Type.GetHashCode();
            if (this.Debut != null)
                hashCode = hashCode * 59 + this.Debut.GetHashCode();
            if (this.Duree != null)
                hashCode = hashCode * 59 + this.Duree.GetHashCode();
            if (this.MontantAnnuelLoyer != null)
                hashCode = hashCode * 59 + this.MontantAnnuelLoyer.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so validation passes for any values, nulls included.
            yield break;
        }
    }

}
