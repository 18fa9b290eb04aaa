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
    /// JsonActeImmeubleFilter
    /// </summary>
    [DataContract]
    public partial class JsonActeImmeubleFilter : IEquatable<JsonActeImmeubleFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeImmeubleFilter" /> class.
        /// </summary>
        /// <param name="lotId">lotId.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="lotNumero">lotNumero.</param>
        /// <param name="sousDossierImmeubleId">sousDossierImmeubleId.</param>
        public JsonActeImmeubleFilter(decimal? lotId = default(decimal?), decimal? acteId = default(decimal?), string lotNumero = default(string), decimal? sousDossierImmeubleId = default(decimal?))
        {
            // The parameter order differs from JsonActeImmeuble's constructor, with lotId first
            // here, so positional arguments cannot be carried over between the two. Named
            // arguments avoid the mismatch.
            this.LotId = lotId;
            this.ActeId = acteId;
            this.LotNumero = lotNumero;
            this.SousDossierImmeubleId = sousDossierImmeubleId;
        }
        
        /// <summary>
        /// Gets or Sets LotId
        /// </summary>
        [DataMember(Name="lotId", EmitDefaultValue=false)]
        public decimal? LotId { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets LotNumero
        /// </summary>
        [DataMember(Name="lotNumero", EmitDefaultValue=false)]
        public string LotNumero { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierImmeubleId
        /// </summary>
        [DataMember(Name="sousDossierImmeubleId", EmitDefaultValue=false)]
        public decimal? SousDossierImmeubleId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null criteria print as empty values, and lines end with "\n".
            var sb = new StringBuilder();
            sb.Append("class JsonActeImmeubleFilter {\n");
            sb.Append("  LotId: ").Append(LotId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  LotNumero: ").Append(LotNumero).Append("\n");
            sb.Append("  SousDossierImmeubleId: ").Append(SousDossierImmeubleId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null criteria are omitted, so only the criteria that are set appear in the JSON. An
            // empty filter gives "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeImmeubleFilter);
        }

        /// <summary>
        /// Returns true if JsonActeImmeubleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeImmeubleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeImmeubleFilter input)
        {
            if (input == null)
                return false;

            // LotNumero is compared ordinally and case-sensitively, so "12A" and "12a" differ.
            // Decimal ids compare by value.
            return 
                (
                    this.LotId == input.LotId ||
                    (this.LotId != null &&
                    this.LotId.Equals(input.LotId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.LotNumero == input.LotNumero ||
                    (this.LotNumero != null &&
                    this.LotNumero.Equals(input.LotNumero))
                ) && 
                (
                    this.SousDossierImmeubleId == input.SousDossierImmeubleId ||
                    (this.SousDossierImmeubleId != null &&
                    this.SousDossierImmeubleId.Equals(input.SousDossierImmeubleId))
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
                // Seed 41, multiplier 59, null criteria skipped. With only LotId = 4 set, the
                // result is 2419 + hash(4).
                int hashCode = 41;
                if (this.LotId != null)
                    hashCode = hashCode * 59 + this.LotId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.LotNumero != null)
                    hashCode = hashCode * 59 + this.LotNumero.GetHashCode();
                if (this.SousDossierImmeubleId != null)
                    hashCode = hashCode * 59 + this.SousDossierImmeubleId.GetHashCode();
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
            // No rules are declared; validation always passes.
            yield break;
        }
    }
}
