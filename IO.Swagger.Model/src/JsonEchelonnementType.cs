using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonEchelonnementType
    /// </summary>
    [DataContract]
    public class JsonEchelonnementType :  IEquatable<JsonEchelonnementType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEchelonnementType" /> class.
        /// </summary>
        /// <param name="Etape">Etape.</param>
        /// <param name="Pourcentage">Pourcentage.</param>
        /// <param name="Montant">Montant.</param>
        public JsonEchelonnementType(string etape = null, decimal? pourcentage = null, decimal? montant = null)
        {
            // All three values are optional. A value left null is dropped from the JSON because
            // each member is marked EmitDefaultValue=false.
            this.Etape = etape;
            this.Pourcentage = pourcentage;
            this.Montant = montant;
        }
        
        /// <summary>
        /// Gets or Sets Etape
        /// </summary>
        [DataMember(Name="etape", EmitDefaultValue=false)]
        public string Etape { get; set; }

        /// <summary>
        /// Gets or Sets Pourcentage
        /// </summary>
        [DataMember(Name="pourcentage", EmitDefaultValue=false)]
        public decimal? Pourcentage { get; set; }

        /// <summary>
        /// Gets or Sets Montant
        /// </summary>
        [DataMember(Name="montant", EmitDefaultValue=false)]
        public decimal? Montant { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null value appends nothing, so its label prints with an empty value. Decimals are
            // formatted with the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonEchelonnementType {\n");
            sb.Append("  Etape: ").Append(Etape).Append("\n");
            sb.Append("  Pourcentage: ").Append(Pourcentage).Append("\n");
            sb.Append("  Montant: ").Append(Montant).Append("\n");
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
            // The as cast yields null both for null and for any other type, so both cases return
            // false.
            return this.Equals(input as JsonEchelonnementType);
        }

        /// <summary>
        /// Returns true if JsonEchelonnementType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEchelonnementType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEchelonnementType input)
        {
            if (input == null)
                return false;

            // For each field, == is true when both sides are null or hold equal values; the Equals
            // branch runs only when == was false. Decimals compare by value, so 2.5 and 2.50 are
            // equal.
            return 
                (
                    this.Etape == input.Etape ||
                    (this.Etape != null &&
                    this.Etape.Equals(input.Etape))
                ) && 
                (
                    this.Pourcentage == input.Pourcentage ||
                    (this.Pourcentage != null &&
                    this.Pourcentage.Equals(input.Pourcentage))
                ) && 
                (
                    this.Montant == input.Montant ||
                    (this.Montant != null &&
                    this.Montant.Equals(input.Montant))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Null fields are skipped, not mixed in as zero. With every field null the result is
            // 41; with only Etape set it is 41 * 59 + Etape's hash, that is 2419 + that hash.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Etape != null)
                    hashCode = hashCode * 59 + this.Etape.GetHashCode();
                // The properties are settable. Changing one after the object is stored as a
                // dictionary key or set member changes its hash, and the entry can no longer be
                // found.
                if (this.Pourcentage != null)
                    hashCode = hashCode * 59 + this.Pourcentage.GetHashCode();
                if (this.Montant != null)
                    hashCode = hashCode * 59 + this.Montant.GetHashCode();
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
            // No rules are checked, so every instance validates with no errors.
            yield break;
        }
    }
}
