using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Filter on answers by case file and criterion. A null member is left out of the JSON.
    /// </summary>
    [DataContract]
    public class JsonCritereReponseDossierFilter : IEquatable<JsonCritereReponseDossierFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCritereReponseDossierFilter" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="critereId">CritereId.</param>
        public JsonCritereReponseDossierFilter(decimal? dossierId = null, decimal? critereId = null)
        {
            this.DossierId = dossierId;
            this.CritereId = critereId;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets CritereId
        /// </summary>
        [DataMember(Name="critereId", EmitDefaultValue=false)]
        public decimal? CritereId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCritereReponseDossierFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  CritereId: ").Append(CritereId).Append("\n");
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
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonCritereReponseDossierFilter);
        }

        /// <summary>
        /// Returns true if JsonCritereReponseDossierFilter instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonCritereReponseDossierFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCritereReponseDossierFilter other)
        {
            if (other == null)
                return false;

            // Both members must match. Null matches only null.
            return 
                (
                    this.DossierId == other.DossierId ||
                    this.DossierId != null &&
                    this.DossierId.Equals(other.DossierId)
                ) && 
                (
                    this.CritereId == other.CritereId ||
                    this.CritereId != null &&
                    this.CritereId.Equals(other.CritereId)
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
                // Because null members are skipped, the hash does not encode which position a
                // value came from. DossierId = x with CritereId null, and DossierId null with
                // CritereId = x, both hash to 41 * 59 + hash(x) = 2419 + hash(x). Equals still
                // tells them apart.
                int hash = 41;
                if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                if (this.CritereId != null)
                    hash = hash * 59 + this.CritereId.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always passes; nothing is checked.
            yield break;
        }
    }
}
