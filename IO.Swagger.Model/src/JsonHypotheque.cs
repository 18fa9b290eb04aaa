using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonHypotheque
    /// </summary>
    [DataContract]
    public class JsonHypotheque : IEquatable<JsonHypotheque>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonHypotheque" /> class.
        /// </summary>
        /// <param name="hypothequeId">hypothequeId.</param>
        /// <param name="formaliteId">formaliteId.</param>
        /// <param name="depotDate">depotDate.</param>
        /// <param name="retourType">retourType.</param>
        /// <param name="retourDate">retourDate.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="depotLimiteDate">depotLimiteDate.</param>
        /// <param name="refusCause">refusCause.</param>
        public JsonHypotheque(decimal? hypothequeId = default(decimal?), decimal? formaliteId = default(decimal?), string depotDate = default(string), JsonRetourTypeHypotheque retourType = default(JsonRetourTypeHypotheque), string retourDate = default(string), string libelle = default(string), string depotLimiteDate = default(string), JsonRefusCause refusCause = default(JsonRefusCause))
        {
            // All eight parameters are optional. Any that are left out stay at their type's
            // default, which is null for the ids, the dates and the label.
            this.HypothequeId = hypothequeId;
            this.FormaliteId = formaliteId;
            // DepotDate, RetourDate and DepotLimiteDate are stored as text and are never parsed or
            // compared chronologically in this class.
            this.DepotDate = depotDate;
            this.RetourType = retourType;
            this.RetourDate = retourDate;
            this.Libelle = libelle;
            this.DepotLimiteDate = depotLimiteDate;
            this.RefusCause = refusCause;
        }
        
        /// <summary>
        /// Gets or Sets HypothequeId
        /// </summary>
        [DataMember(Name="hypothequeId", EmitDefaultValue=false)]
        public decimal? HypothequeId { get; set; }
        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }
        /// <summary>
        /// Gets or Sets DepotDate
        /// </summary>
        [DataMember(Name="depotDate", EmitDefaultValue=false)]
        public string DepotDate { get; set; }
        /// <summary>
        /// Gets or Sets RetourType
        /// </summary>
        [DataMember(Name="retourType", EmitDefaultValue=false)]
        public JsonRetourTypeHypotheque RetourType { get; set; }
        /// <summary>
        /// Gets or Sets RetourDate
        /// </summary>
        [DataMember(Name="retourDate", EmitDefaultValue=false)]
        public string RetourDate { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets DepotLimiteDate
        /// </summary>
        [DataMember(Name="depotLimiteDate", EmitDefaultValue=false)]
        public string DepotLimiteDate { get; set; }
        /// <summary>
        /// Gets or Sets RefusCause
        /// </summary>
        [DataMember(Name="refusCause", EmitDefaultValue=false)]
        public JsonRefusCause RefusCause { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing, so an unset field prints as its label alone.
            var sb = new StringBuilder();
            sb.Append("class JsonHypotheque {\n");
            sb.Append("  HypothequeId: ").Append(HypothequeId).Append("\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            sb.Append("  DepotDate: ").Append(DepotDate).Append("\n");
            sb.Append("  RetourType: ").Append(RetourType).Append("\n");
            sb.Append("  RetourDate: ").Append(RetourDate).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  DepotLimiteDate: ").Append(DepotLimiteDate).Append("\n");
            sb.Append("  RefusCause: ").Append(RefusCause).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys come from the [DataMember] names. Null members are omitted, so an unfilled
            // RetourDate is absent from the JSON rather than written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonHypotheque);
        }

        /// <summary>
        /// Returns true if JsonHypotheque instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonHypotheque to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonHypotheque input)
        {
            if (input == null)
                return false;

            // All eight members must match. Ids compare numerically, so 12m equals 12.00m. The
            // dates and Libelle compare as exact, case-sensitive text, so one day written in two
            // formats counts as a difference.
            return 
                (
                    this.HypothequeId == input.HypothequeId ||
                    (this.HypothequeId != null &&
                    this.HypothequeId.Equals(input.HypothequeId))
                ) && 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.DepotDate == input.DepotDate ||
                    (this.DepotDate != null &&
                    this.DepotDate.Equals(input.DepotDate))
                ) && 
                (
                    this.RetourType == input.RetourType ||
                    (this.RetourType != null &&
                    this.RetourType.Equals(input.RetourType))
                ) && 
                (
                    this.RetourDate == input.RetourDate ||
                    (this.RetourDate != null &&
                    this.RetourDate.Equals(input.RetourDate))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.DepotLimiteDate == input.DepotLimiteDate ||
                    (this.DepotLimiteDate != null &&
                    this.DepotLimiteDate.Equals(input.DepotLimiteDate))
                ) && 
                (
                    this.RefusCause == input.RefusCause ||
                    (this.RefusCause != null &&
                    this.RefusCause.Equals(input.RefusCause))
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
                // Start from 41 and fold in each non-null member in declaration order as hash * 59
                // + member hash. Example: with only HypothequeId and FormaliteId set, hashing to a
                // and b, the result is (41 * 59 + a) * 59 + b = 142721 + 59a + b, wrapping on
                // overflow.
                int hashCode = 41;
                if (this.HypothequeId != null)
                    hashCode = hashCode * 59 + this.HypothequeId.GetHashCode();
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                if (this.DepotDate != null)
                    hashCode = hashCode * 59 + this.DepotDate.GetHashCode();
                if (this.RetourType != null)
                    hashCode = hashCode * 59 + this.RetourType.GetHashCode();
                if (this.RetourDate != null)
                    hashCode = hashCode * 59 + this.RetourDate.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.DepotLimiteDate != null)
                    hashCode = hashCode * 59 + this.DepotLimiteDate.GetHashCode();
                if (this.RefusCause != null)
                    hashCode = hashCode * 59 + this.RefusCause.GetHashCode();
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
            // No checks are made: no field is required, and DepotDate is not compared against
            // DepotLimiteDate.
            yield break;
        }
    }
}
