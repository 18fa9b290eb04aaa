using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCourrierProduitFilter
    /// </summary>
    [DataContract]
        public class JsonCourrierProduitFilter : IEquatable<JsonCourrierProduitFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCourrierProduitFilter" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="elementId">ElementId.</param>
        public JsonCourrierProduitFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? elementId = default(decimal?))
        {
            // All three criteria are optional. Any left null is dropped from the JSON, so only the
            // criteria that are set are sent. The keys match the same-named fields of
            // JsonCourrierProduit.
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
            sb.Append("class JsonCourrierProduitFilter {\n");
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
            // EmitDefaultValue=false omits only null criteria. A criterion set to 0 is still sent,
            // so ElementId = 0 gives "elementId": 0.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonCourrierProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonCourrierProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCourrierProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCourrierProduitFilter input)
        {
            if (input == null)
                return false;

            // Two filters are equal only if each criterion is null on both sides or holds the same
            // decimal value on both.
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
            unchecked // Overflow is fine, just wrap
            {
                // An empty filter hashes to 41. With only DossierId = x it is 41 * 59 + hash(x) =
                // 2419 + hash(x), the same as with only ElementId = x.
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                return hashCode;
            }
        }
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // This yields nothing, so a filter with no criteria set also passes.
            yield break;
        }
    }
}
