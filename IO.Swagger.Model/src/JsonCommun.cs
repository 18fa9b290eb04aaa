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
    /// JsonCommun
    /// </summary>
    [DataContract]
    public class JsonCommun : IEquatable<JsonCommun>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCommun" /> class.
        /// </summary>
        /// <param name="dateActe">DateActe.</param>
        /// <param name="natureCedant">NatureCedant.</param>
        /// <param name="fondementTaxation">FondementTaxation.</param>
        public JsonCommun(decimal? dateActe = default(decimal?), JsonEnumNatureCedantPVI natureCedant = default(JsonEnumNatureCedantPVI), List<JsonFondementTaxation> fondementTaxation = default(List<JsonFondementTaxation>))
        {
            // The list is stored by reference, not copied. Later changes to the caller's list show
            // up here, in Equals and in the JSON.
            this.DateActe = dateActe;
            this.NatureCedant = natureCedant;
            this.FondementTaxation = fondementTaxation;
        }
        
        /// <summary>
        /// Gets or Sets DateActe
        /// </summary>
        [DataMember(Name="date-acte", EmitDefaultValue=false)]
        public decimal? DateActe { get; set; }

        /// <summary>
        /// Gets or Sets NatureCedant
        /// </summary>
        [DataMember(Name="nature-cedant", EmitDefaultValue=false)]
        public JsonEnumNatureCedantPVI NatureCedant { get; set; }

        /// <summary>
        /// Gets or Sets FondementTaxation
        /// </summary>
        [DataMember(Name="fondement-taxation", EmitDefaultValue=false)]
        public List<JsonFondementTaxation> FondementTaxation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCommun {\n");
            sb.Append("  DateActe: ").Append(DateActe).Append("\n");
            sb.Append("  NatureCedant: ").Append(NatureCedant).Append("\n");
            // A list prints as its type name, not its elements. NatureCedant uses its own
            // ToString, and a null DateActe prints as nothing.
            sb.Append("  FondementTaxation: ").Append(FondementTaxation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null DateActe or FondementTaxation is left out of the JSON rather than written as
            // null, because EmitDefaultValue is false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonCommun);
        }

        /// <summary>
        /// Returns true if JsonCommun instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCommun to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCommun input)
        {
            if (input == null)
                return false;

            // The lists are equal only when both are null, or when both are present with the same
            // count and pairwise equal elements in the same order. A null list and an empty list
            // are unequal, and so are two lists holding the same elements in a different order.
            return 
                (
                    this.DateActe == input.DateActe ||
                    (this.DateActe != null &&
                    this.DateActe.Equals(input.DateActe))
                ) && 
                (
                    this.NatureCedant == input.NatureCedant ||
                    this.NatureCedant.Equals(input.NatureCedant)
                ) && 
                (
                    this.FondementTaxation == input.FondementTaxation ||
                    this.FondementTaxation != null &&
                    input.FondementTaxation != null &&
                    this.FondementTaxation.SequenceEqual(input.FondementTaxation)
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
                // Members are folded in declaration order, starting from 41 and multiplying by 59
                // at each step. An instance with only NatureCedant contributing a hash n gives 41
                // * 59 + n = 2419 + n.
                int hashCode = 41;
                if (this.DateActe != null)
                    hashCode = hashCode * 59 + this.DateActe.GetHashCode();
                // NatureCedant is always folded in, whatever its value, while DateActe and
                // FondementTaxation are skipped when null.
                hashCode = hashCode * 59 + this.NatureCedant.GetHashCode();
                if (this.FondementTaxation != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.FondementTaxation);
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
            // Nothing is checked, so every instance passes, even with all three members unset.
            yield break;
        }
    }
}
