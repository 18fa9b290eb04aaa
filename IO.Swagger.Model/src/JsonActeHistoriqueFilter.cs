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
    /// JsonActeHistoriqueFilter
    /// </summary>
    [DataContract]
    public partial class JsonActeHistoriqueFilter : IEquatable<JsonActeHistoriqueFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeHistoriqueFilter" /> class.
        /// </summary>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="acteId">acteId.</param>
        public JsonActeHistoriqueFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?))
        {
            // Every criterion is optional and defaults to null. A null criterion is left out of
            // the serialized filter.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null criteria append nothing and show as an empty value after their label.
            var sb = new StringBuilder();
            sb.Append("class JsonActeHistoriqueFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue=false omits null criteria, so a filter with nothing set serializes
            // to an empty object "{}". A criterion set to 0 is still written, because the default
            // of decimal? is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeHistoriqueFilter);
        }

        /// <summary>
        /// Returns true if JsonActeHistoriqueFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeHistoriqueFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeHistoriqueFilter input)
        {
            if (input == null)
                return false;

            // Criteria match only when both are null or both hold equal values. Decimals compare
            // by value, so 3 equals 3.00.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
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
                // Seed 41, multiplier 59, null criteria skipped. A filter with only ActeId = 7
                // hashes to 2419 + hash(7). A filter with only DossierId = 7 gives the same
                // number, and Equals then tells the two apart.
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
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
            // This is an explicit interface member, reached only through IValidatableObject, and
            // it reports no errors.
            yield break;
        }
    }
}
