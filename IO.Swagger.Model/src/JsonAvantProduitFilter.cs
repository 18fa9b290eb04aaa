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
    /// JsonAvantProduitFilter
    /// </summary>
    [DataContract]
    public class JsonAvantProduitFilter :  IEquatable<JsonAvantProduitFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAvantProduitFilter" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="elementId">ElementId.</param>
        public JsonAvantProduitFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? elementId = default(decimal?))
        {
            // All three ids are optional and stored as given. A null id is left out of the JSON,
            // so a sent filter carries only the ids that were set. An id of 0 is still sent.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ElementId = elementId;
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
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAvantProduitFilter {\n");
            // Null ids append nothing and print with an empty value.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAvantProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonAvantProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAvantProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAvantProduitFilter input)
        {
            if (input == null)
                return false;

            // All three ids must match, with two nulls counting as a match. Decimals compare by
            // value, so 7 equals 7.00.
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
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Null ids are skipped. A filter with only DossierId set and one with only ElementId
            // set to the same value both hash to 2419 + h, where h is that value's hash. They
            // still compare unequal.
            int hashCode = 41;
            if (this.DossierId != null)
                hashCode = hashCode * 59 + this.DossierId.GetHashCode();
            if (this.SousDossierNumero != null)
                hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
            if (this.ElementId != null)
                hashCode = hashCode * 59 + this.ElementId.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so any combination of ids passes validation.
            yield break;
        }
    }

}
