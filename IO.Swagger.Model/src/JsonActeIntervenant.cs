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
    /// JsonActeIntervenant
    /// </summary>
    [DataContract]
    public partial class JsonActeIntervenant : IEquatable<JsonActeIntervenant>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeIntervenant" /> class.
        /// </summary>
        /// <param name="sousDossierIntervenantId">sousDossierIntervenantId.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        public JsonActeIntervenant(decimal? sousDossierIntervenantId = default(decimal?), decimal? acteId = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // All arguments are optional and default to null. The three Reprise values are plain
            // strings, stored without trimming or checks.
            this.SousDossierIntervenantId = sousDossierIntervenantId;
            this.ActeId = acteId;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets SousDossierIntervenantId
        /// </summary>
        [DataMember(Name="sousDossierIntervenantId", EmitDefaultValue=false)]
        public decimal? SousDossierIntervenantId { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null fields append nothing and show as empty after their label.
            var sb = new StringBuilder();
            sb.Append("class JsonActeIntervenant {\n");
            sb.Append("  SousDossierIntervenantId: ").Append(SousDossierIntervenantId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null fields are omitted from the JSON, so an empty string and null serialize
            // differently: "" is written, and null is left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Returns false for null or for any object that is not a JsonActeIntervenant.
            return this.Equals(input as JsonActeIntervenant);
        }

        /// <summary>
        /// Returns true if JsonActeIntervenant instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeIntervenant to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeIntervenant input)
        {
            if (input == null)
                return false;

            // Empty string and null are different values here, so "" never equals null. String
            // fields compare ordinally and case-sensitively, and decimal ids compare by value.
            return 
                (
                    this.SousDossierIntervenantId == input.SousDossierIntervenantId ||
                    (this.SousDossierIntervenantId != null &&
                    this.SousDossierIntervenantId.Equals(input.SousDossierIntervenantId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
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
                // Seed 41, multiplier 59, null fields skipped, but an empty string is hashed. With
                // only ActeId = x set, the result is 2419 + hash(x). String hashes can vary
                // between processes, so the value should not be persisted.
                int hashCode = 41;
                if (this.SousDossierIntervenantId != null)
                    hashCode = hashCode * 59 + this.SousDossierIntervenantId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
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
            // No rules are declared, so validation always succeeds.
            yield break;
        }
    }
}
