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
    /// JsonSaferAgence
    /// </summary>
    [DataContract]
    public class JsonSaferAgence : IEquatable<JsonSaferAgence>, IValidatableObject
    {
        /// <summary>
        /// Every argument defaults to null, so a call with no arguments gives a record with nothing
        /// set. Values are stored exactly as given, with no checks or parsing. SentDate stays a
        /// string, so any date format passes through unchanged.
        /// </summary>
        public JsonSaferAgence(decimal? saferAgenceId = null, decimal? saferId = null, string saferCode = null, string sentDate = null, string numero = null, string idSafCom = null)
        {
            this.SaferAgenceId = saferAgenceId;
            this.SaferId = saferId;
            this.SaferCode = saferCode;
            this.SentDate = sentDate;
            this.Numero = numero;
            this.IdSafCom = idSafCom;
        }
        
        /// <summary>
        /// Gets or Sets SaferAgenceId
        /// </summary>
        [DataMember(Name="saferAgenceId", EmitDefaultValue=false)]
        public decimal? SaferAgenceId { get; set; }

        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public decimal? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets SaferCode
        /// </summary>
        [DataMember(Name="saferCode", EmitDefaultValue=false)]
        public string SaferCode { get; set; }

        /// <summary>
        /// Gets or Sets SentDate
        /// </summary>
        [DataMember(Name="sentDate", EmitDefaultValue=false)]
        public string SentDate { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets IdSafCom
        /// </summary>
        [DataMember(Name="idSafCom", EmitDefaultValue=false)]
        public string IdSafCom { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSaferAgence {\n");
            // Appending an unset nullable writes nothing, so a missing id prints as the label
            // followed by an empty value.
            sb.Append("  SaferAgenceId: ").Append(SaferAgenceId).Append("\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            sb.Append("  SaferCode: ").Append(SaferCode).Append("\n");
            sb.Append("  SentDate: ").Append(SentDate).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  IdSafCom: ").Append(IdSafCom).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json follows the DataContract attributes: it writes only DataMember
            // properties, under their lower-camel names. EmitDefaultValue=false leaves null
            // properties out of the output entirely.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The `as` cast yields null for null input and for any unrelated type, so both compare
            // unequal.
            return this.Equals(input as JsonSaferAgence);
        }

        /// <summary>
        /// Returns true if JsonSaferAgence instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferAgence to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferAgence input)
        {
            if (input == null)
                return false;

            // A field matches when both sides are null or both hold equal values. Decimals compare
            // by value, so 1.0m equals 1.00m. Strings compare ordinally and case-sensitively.
            return 
                (
                    this.SaferAgenceId == input.SaferAgenceId ||
                    (this.SaferAgenceId != null &&
                    this.SaferAgenceId.Equals(input.SaferAgenceId))
                ) && 
                (
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.SaferCode == input.SaferCode ||
                    (this.SaferCode != null &&
                    this.SaferCode.Equals(input.SaferCode))
                ) && 
                (
                    this.SentDate == input.SentDate ||
                    (this.SentDate != null &&
                    this.SentDate.Equals(input.SentDate))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.IdSafCom == input.IdSafCom ||
                    (this.IdSafCom != null &&
                    this.IdSafCom.Equals(input.IdSafCom))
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
                // Starts at 41 and, for each non-null field in declaration order, multiplies by 59
                // and adds that field's hash. Null fields are skipped. With only SaferCode set,
                // the result is 41*59 + h = 2419 + h. All properties are settable, so changing one
                // after the record is used as a dictionary or set key moves its hash.
                int hashCode = 41;
                if (this.SaferAgenceId != null)
                    hashCode = hashCode * 59 + this.SaferAgenceId.GetHashCode();
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.SaferCode != null)
                    hashCode = hashCode * 59 + this.SaferCode.GetHashCode();
                if (this.SentDate != null)
                    hashCode = hashCode * 59 + this.SentDate.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.IdSafCom != null)
                    hashCode = hashCode * 59 + this.IdSafCom.GetHashCode();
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
            // Reports no errors for any state, including an all-null record.
            yield break;
        }
    }
}
