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
    /// JsonActeImmeuble
    /// </summary>
    [DataContract]
    public partial class JsonActeImmeuble : IEquatable<JsonActeImmeuble>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeImmeuble" /> class.
        /// </summary>
        /// <param name="sousDossierImmeubleId">sousDossierImmeubleId.</param>
        /// <param name="lotId">lotId.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="lotNumero">lotNumero.</param>
        /// <param name="isActeAvecOriginePropriete">isActeAvecOriginePropriete.</param>
        /// <param name="isActeAvecEffetRelatif">isActeAvecEffetRelatif.</param>
        /// <param name="lotType">lotType.</param>
        public JsonActeImmeuble(decimal? sousDossierImmeubleId = default(decimal?), decimal? lotId = default(decimal?), decimal? acteId = default(decimal?), string lotNumero = default(string), bool? isActeAvecOriginePropriete = default(bool?), bool? isActeAvecEffetRelatif = default(bool?), string lotType = default(string))
        {
            // Every argument defaults to null. The two flags stay null rather than false when
            // omitted.
            this.SousDossierImmeubleId = sousDossierImmeubleId;
            this.LotId = lotId;
            this.ActeId = acteId;
            // LotNumero and LotType are free strings; no set of allowed values is enforced here.
            this.LotNumero = lotNumero;
            this.IsActeAvecOriginePropriete = isActeAvecOriginePropriete;
            this.IsActeAvecEffetRelatif = isActeAvecEffetRelatif;
            this.LotType = lotType;
        }
        
        /// <summary>
        /// Gets or Sets SousDossierImmeubleId
        /// </summary>
        [DataMember(Name="sousDossierImmeubleId", EmitDefaultValue=false)]
        public decimal? SousDossierImmeubleId { get; set; }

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
        /// Gets or Sets IsActeAvecOriginePropriete
        /// </summary>
        [DataMember(Name="isActeAvecOriginePropriete", EmitDefaultValue=false)]
        public bool? IsActeAvecOriginePropriete { get; set; }

        /// <summary>
        /// Gets or Sets IsActeAvecEffetRelatif
        /// </summary>
        [DataMember(Name="isActeAvecEffetRelatif", EmitDefaultValue=false)]
        public bool? IsActeAvecEffetRelatif { get; set; }

        /// <summary>
        /// Gets or Sets LotType
        /// </summary>
        [DataMember(Name="lotType", EmitDefaultValue=false)]
        public string LotType { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null fields print as empty values. A flag that is set prints as "True" or "False".
            var sb = new StringBuilder();
            sb.Append("class JsonActeImmeuble {\n");
            sb.Append("  SousDossierImmeubleId: ").Append(SousDossierImmeubleId).Append("\n");
            sb.Append("  LotId: ").Append(LotId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  LotNumero: ").Append(LotNumero).Append("\n");
            sb.Append("  IsActeAvecOriginePropriete: ").Append(IsActeAvecOriginePropriete).Append("\n");
            sb.Append("  IsActeAvecEffetRelatif: ").Append(IsActeAvecEffetRelatif).Append("\n");
            sb.Append("  LotType: ").Append(LotType).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null fields are left out of the JSON. A flag set to false is still written, because
            // the default of bool? is null, not false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeImmeuble);
        }

        /// <summary>
        /// Returns true if JsonActeImmeuble instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeImmeuble to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeImmeuble input)
        {
            if (input == null)
                return false;

            // For each flag, null, false and true are three distinct states, so a null flag never
            // equals false. Decimal ids compare by value, and strings compare ordinally and
            // case-sensitively.
            return 
                (
                    this.SousDossierImmeubleId == input.SousDossierImmeubleId ||
                    (this.SousDossierImmeubleId != null &&
                    this.SousDossierImmeubleId.Equals(input.SousDossierImmeubleId))
                ) && 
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
                    this.IsActeAvecOriginePropriete == input.IsActeAvecOriginePropriete ||
                    (this.IsActeAvecOriginePropriete != null &&
                    this.IsActeAvecOriginePropriete.Equals(input.IsActeAvecOriginePropriete))
                ) && 
                (
                    this.IsActeAvecEffetRelatif == input.IsActeAvecEffetRelatif ||
                    (this.IsActeAvecEffetRelatif != null &&
                    this.IsActeAvecEffetRelatif.Equals(input.IsActeAvecEffetRelatif))
                ) && 
                (
                    this.LotType == input.LotType ||
                    (this.LotType != null &&
                    this.LotType.Equals(input.LotType))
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
                // Seed 41, multiplier 59, null fields skipped. With only SousDossierImmeubleId = a
                // and LotId = b set: (41 * 59 + h(a)) * 59 + h(b) = 142721 + 59 * h(a) + h(b).
                // Field order therefore affects the result, but it matches between equal records.
                // Mutating a field changes the hash of an instance already used as a key.
                int hashCode = 41;
                if (this.SousDossierImmeubleId != null)
                    hashCode = hashCode * 59 + this.SousDossierImmeubleId.GetHashCode();
                if (this.LotId != null)
                    hashCode = hashCode * 59 + this.LotId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.LotNumero != null)
                    hashCode = hashCode * 59 + this.LotNumero.GetHashCode();
                if (this.IsActeAvecOriginePropriete != null)
                    hashCode = hashCode * 59 + this.IsActeAvecOriginePropriete.GetHashCode();
                if (this.IsActeAvecEffetRelatif != null)
                    hashCode = hashCode * 59 + this.IsActeAvecEffetRelatif.GetHashCode();
                if (this.LotType != null)
                    hashCode = hashCode * 59 + this.LotType.GetHashCode();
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
            // No rules are declared, so validation always yields an empty result.
            yield break;
        }
    }
}
