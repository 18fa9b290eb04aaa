using System.Linq;
using System.Text;
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace IO.Swagger.Model {
    /// <summary>
    /// Filtre sur  un ou plusieurs produits issu d&#39;une demande pervale 
    /// </summary>
    [DataContract]
    public class JsonPervalProduitFilter : IEquatable<JsonPervalProduitFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPervalProduitFilter" /> class.
        /// </summary>
        public JsonPervalProduitFilter(decimal? dossierId = null, decimal? sousDossierNumero = null, decimal? acteId = null)
        {
            // All three criteria are optional. A null one is left out of the JSON, so only the
            // criteria that are set appear.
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
            // Null values append nothing. Set values are formatted with the current culture's
            // decimal separator.
            var sb = new StringBuilder();
            sb.Append("class JsonPervalProduitFilter {\n");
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
            // Set values are written as JSON numbers under dossierId, sousDossierNumero and
            // acteId.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonPervalProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonPervalProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPervalProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPervalProduitFilter input)
        {
            if (input == null)
                return false;

            // Two nulls match and a single null does not. Values compare numerically, so 2.0m
            // equals 2.00m.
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
                // An empty filter hashes to 41. A filter with only ActeId set hashes to 41 * 59 +
                // ActeId's hash = 2419 + that hash.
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
            // Any combination of criteria passes validation, including none at all.
            yield break;
        }
    }
}
