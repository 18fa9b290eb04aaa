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
    /// Answer recorded for one criterion on one case file. All three identifiers are optional, and
    /// a null one is omitted from the JSON.
    /// </summary>
    [DataContract]
    public class JsonCritereReponseDossier : IEquatable<JsonCritereReponseDossier>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCritereReponseDossier" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="critereId">CritereId.</param>
        /// <param name="reponseCode">ReponseCode.</param>
        public JsonCritereReponseDossier(decimal? dossierId = null, decimal? critereId = null, decimal? reponseCode = null)
        {
            this.DossierId = dossierId;
            this.CritereId = critereId;
            this.ReponseCode = reponseCode;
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
        /// Gets or Sets ReponseCode
        /// </summary>
        [DataMember(Name="reponseCode", EmitDefaultValue=false)]
        public decimal? ReponseCode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCritereReponseDossier {\n");
            // A null identifier appears as an empty value after its label.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  CritereId: ").Append(CritereId).Append("\n");
            sb.Append("  ReponseCode: ").Append(ReponseCode).Append("\n");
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
            return this.Equals(obj as JsonCritereReponseDossier);
        }

        /// <summary>
        /// Returns true if JsonCritereReponseDossier instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonCritereReponseDossier to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCritereReponseDossier other)
        {
            if (other == null)
                return false;

            // Matching is by value: two answers with equal DossierId, CritereId and ReponseCode
            // are equal even as separate instances. 5.0m and 5m count as the same code.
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
                ) && 
                (
                    this.ReponseCode == other.ReponseCode ||
                    this.ReponseCode != null &&
                    this.ReponseCode.Equals(other.ReponseCode)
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
                // With every member null the hash stays 41. With only ReponseCode set it is 2419
                // plus that code's hash. Null members add no term at all.
                int hash = 41;
                if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                if (this.CritereId != null)
                    hash = hash * 59 + this.CritereId.GetHashCode();
                if (this.ReponseCode != null)
                    hash = hash * 59 + this.ReponseCode.GetHashCode();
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
            // Always passes, because no rule is enforced here.
            yield break;
        }
    }
}
