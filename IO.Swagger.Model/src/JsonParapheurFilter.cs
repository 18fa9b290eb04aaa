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
    /// JsonParapheurFilter
    /// </summary>
    [DataContract]
    public class JsonParapheurFilter :  IEquatable<JsonParapheurFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParapheurFilter" /> class.
        /// </summary>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierId">sousDossierId.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="acteId">acteId.</param>
        public JsonParapheurFilter(decimal? dossierId = default(decimal?), decimal? sousDossierId = default(decimal?), string repriseId = default(string), string repriseCrpcen = default(string), string repriseSoft = default(string), decimal? acteId = default(decimal?))
        {
            // Omitted arguments stay null, and EmitDefaultValue=false leaves null criteria out of
            // the JSON, so the filter sends only the criteria that are set. The sub-case key here
            // is "sousDossierId", whereas JsonParapheur uses "sousDossierNumero".
            this.DossierId = dossierId;
            this.SousDossierId = sousDossierId;
            this.RepriseId = repriseId;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseSoft = repriseSoft;
            this.ActeId = acteId;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierId
        /// </summary>
        [DataMember(Name="sousDossierId", EmitDefaultValue=false)]
        public decimal? SousDossierId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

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
            // As in JsonParapheur, a null criterion prints as nothing, and decimals follow the
            // current culture: 3.5 becomes "3,5" under a French culture.
            var sb = new StringBuilder();
            sb.Append("class JsonParapheurFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierId: ").Append(SousDossierId).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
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
            // Json.NET writes only the [DataMember] properties under their given names and drops
            // null ones, so a filter with no criteria becomes "{}".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonParapheurFilter);
        }

        /// <summary>
        /// Returns true if JsonParapheurFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonParapheurFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonParapheurFilter input)
        {
            if (input == null)
                return false;

            // Every criterion must match. Null matches only null, decimals compare regardless of
            // scale (7m equals 7.0m), and strings compare ordinally and case-sensitively.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierId == input.SousDossierId ||
                    (this.SousDossierId != null &&
                    this.SousDossierId.Equals(input.SousDossierId))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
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
                // This uses the same 41 and 59 fold, skipping nulls. An empty filter hashes to 41,
                // and a filter with only DossierId set hashes to 2419 plus the DossierId hash.
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierId != null)
                    hashCode = hashCode * 59 + this.SousDossierId.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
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
            // This always yields an empty sequence: no criterion is required or range-checked, so
            // even an empty filter validates.
            yield break;
        }
    }
}
