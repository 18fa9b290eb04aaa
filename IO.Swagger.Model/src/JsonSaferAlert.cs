using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferAlert
    /// </summary>
    [DataContract]
    public class JsonSaferAlert : IEquatable<JsonSaferAlert>, IValidatableObject
    {
        /// <summary>
        /// Every argument is optional and stored as given. SaferId is a long here, while other
        /// records in this namespace carry it as a decimal.
        /// </summary>
        public JsonSaferAlert(int? dossierId = null, int? sousDossierNumero = null, long? saferId = null, long? saferHistoId = null, string message = null)
        {
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.SaferId = saferId;
            this.SaferHistoId = saferHistoId;
            this.Message = message;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public int? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public int? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public long? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets SaferHistoId
        /// </summary>
        [DataMember(Name="saferHistoId", EmitDefaultValue=false)]
        public long? SaferHistoId { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSaferAlert {\n");
            // An unset nullable number appends nothing, leaving just the label on that line.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            sb.Append("  SaferHistoId: ").Append(SaferHistoId).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Properties that are null are omitted from the JSON because of
            // EmitDefaultValue=false. Names come from the DataMember attributes.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Returns false for null or for an object that is not a JsonSaferAlert.
            return this.Equals(input as JsonSaferAlert);
        }

        /// <summary>
        /// Returns true if JsonSaferAlert instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferAlert to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferAlert input)
        {
            if (input == null)
                return false;

            // Fields are compared in declaration order and the check stops at the first mismatch.
            // Two nulls count as equal. Message comparison is ordinal and case-sensitive.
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
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.SaferHistoId == input.SaferHistoId ||
                    (this.SaferHistoId != null &&
                    this.SaferHistoId.Equals(input.SaferHistoId))
                ) && 
                (
                    this.Message == input.Message ||
                    (this.Message != null &&
                    this.Message.Equals(input.Message))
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
                // Same 41/59 scheme as the other records. A null field adds no step, so a record
                // with only DossierId = 5 hashes to 41*59 + 5.GetHashCode().
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.SaferHistoId != null)
                    hashCode = hashCode * 59 + this.SaferHistoId.GetHashCode();
                if (this.Message != null)
                    hashCode = hashCode * 59 + this.Message.GetHashCode();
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
            // Always valid; the numbers accept any value, including zero and negatives.
            yield break;
        }
    }
}
