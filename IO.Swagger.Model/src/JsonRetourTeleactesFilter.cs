using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Lookup criteria for returns, each member optional. A member equal to its type's default is
    /// not serialized. So a TypeRetour left at default(JsonTypeRetour) is absent from the request
    /// body rather than sent as a value, and the default cannot be sent explicitly.
    /// </summary>
    [DataContract]
    public class JsonRetourTeleactesFilter : IEquatable<JsonRetourTeleactesFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRetourTeleactesFilter" /> class.
        /// </summary>
        /// <param name="typeProduit">TypeProduit.</param>
        /// <param name="produitId">ProduitId.</param>
        /// <param name="typeRetour">TypeRetour.</param>
        public JsonRetourTeleactesFilter(string typeProduit = null, decimal? produitId = null, JsonTypeRetour typeRetour = default(JsonTypeRetour))
        {
            // Values are stored as given, and no combination of criteria is required.
            TypeProduit = typeProduit;
            ProduitId = produitId;
            TypeRetour = typeRetour;
        }
        
        /// <summary>
        /// Gets or Sets TypeProduit
        /// </summary>
        [DataMember(Name="typeProduit", EmitDefaultValue=false)]
        public string TypeProduit { get; set; }

        /// <summary>
        /// Gets or Sets ProduitId
        /// </summary>
        [DataMember(Name="produitId", EmitDefaultValue=false)]
        public decimal? ProduitId { get; set; }

        /// <summary>
        /// Gets or Sets TypeRetour
        /// </summary>
        [DataMember(Name="typeRetour", EmitDefaultValue=false)]
        public JsonTypeRetour TypeRetour { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing, so an unset criterion shows as an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonRetourTeleactesFilter {\n");
            sb.Append("  TypeProduit: ").Append(TypeProduit).Append("\n");
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  TypeRetour: ").Append(TypeRetour).Append("\n");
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
            return this.Equals(input as JsonRetourTeleactesFilter);
        }

        /// <summary>
        /// Returns true if JsonRetourTeleactesFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRetourTeleactesFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRetourTeleactesFilter input)
        {
            if (input == null)
                return false;

            // TypeProduit compares ordinally and case-sensitively. ProduitId compares by decimal
            // value, so 7m equals 7.00m, and two nulls are equal.
            return 
                (
                    this.TypeProduit == input.TypeProduit ||
                    (this.TypeProduit != null &&
                    this.TypeProduit.Equals(input.TypeProduit))
                ) && 
                (
                    this.ProduitId == input.ProduitId ||
                    (this.ProduitId != null &&
                    this.ProduitId.Equals(input.ProduitId))
                ) && 
                (
                    this.TypeRetour == input.TypeRetour ||
                    this.TypeRetour.Equals(input.TypeRetour)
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
                // TypeRetour is always included. With TypeProduit and ProduitId null, the result
                // is 41 * 59 + t = 2419 + t, where t is TypeRetour's hash.
                int hashCode = 41;
                if (this.TypeProduit != null)
                    hashCode = hashCode * 59 + this.TypeProduit.GetHashCode();
                if (this.ProduitId != null)
                    hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
                hashCode = hashCode * 59 + this.TypeRetour.GetHashCode();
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
            // No rule is checked and no member has a validation attribute, so validating a filter
            // always succeeds.
            yield break;
        }
    }

}
