using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// sous produit
    /// </summary>
    [DataContract]
    public class JsonSousProduitFilter :  IEquatable<JsonSousProduitFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousProduitFilter" /> class.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier.</param>
        /// <param name="sousDossierNumero">numero de sous dossier.</param>
        /// <param name="elementId">identifiant de l&#39;élément associé.</param>
        public JsonSousProduitFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? elementId = default(decimal?))
        {
            // Every argument is optional, and a property left null is omitted from the JSON. A
            // filter built with only dossierId therefore serialises to an object holding just that
            // key.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ElementId = elementId;
        }
        
        /// <summary>
        /// identifiant du dossier
        /// </summary>
        /// <value>identifiant du dossier</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// numero de sous dossier
        /// </summary>
        /// <value>numero de sous dossier</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// identifiant de l&#39;élément associé
        /// </summary>
        /// <value>identifiant de l&#39;élément associé</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The layout is a header, one "  Name: value" line per property, then "}". A null
            // value prints as nothing, and decimals follow the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonSousProduitFilter {\n");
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
            // Only DataMember properties are written, under their camelCase names, and null ones
            // are dropped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSousProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonSousProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousProduitFilter input)
        {
            if (input == null)
                return false;

            // Two nulls are equal, but a null against a value is not. Decimals compare by value,
            // so 3 equals 3.0.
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
                // The hash starts at 41 and becomes hash * 59 + the field hash for each non-null
                // field, so an empty filter hashes to 41. Nulls are skipped, so a filter with only
                // DossierId = 7 and one with only ElementId = 7 hash alike but are unequal.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                    if (this.SousDossierNumero != null)
                    hash = hash * 59 + this.SousDossierNumero.GetHashCode();
                    if (this.ElementId != null)
                    hash = hash * 59 + this.ElementId.GetHashCode();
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
            // No rule is declared, so validation always succeeds.
            yield break;
        }
    }
}
