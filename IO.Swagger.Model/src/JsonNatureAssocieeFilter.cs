using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Holds optional search criteria. A null criterion is omitted from the JSON, so a filter built
    /// with no arguments serializes as an empty object.
    /// </summary>
    [DataContract]
    public class JsonNatureAssocieeFilter : IEquatable<JsonNatureAssocieeFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNatureAssocieeFilter" /> class.
        /// </summary>
        /// <param name="libelle">libelle.</param>
        /// <param name="origineNatureId">origineNatureId.</param>
        /// <param name="codeRAO">codeRAO.</param>
        public JsonNatureAssocieeFilter(string libelle = null, decimal? origineNatureId = default, decimal? codeRAO = default)
        {
            Libelle = libelle;
            OrigineNatureId = origineNatureId;
            // CodeRAO is a decimal here but a string on JsonNatureAssociee, so moving a value
            // between the two needs an explicit conversion.
            CodeRAO = codeRAO;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets OrigineNatureId
        /// </summary>
        [DataMember(Name = "origineNatureId", EmitDefaultValue = false)]
        public decimal? OrigineNatureId { get; set; }
        /// <summary>
        /// Gets or Sets CodeRAO
        /// </summary>
        [DataMember(Name = "codeRAO", EmitDefaultValue = false)]
        public decimal? CodeRAO { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNatureAssocieeFilter {\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            // A null criterion prints as an empty value after its label, and decimals use the
            // current culture.
            sb.Append("  OrigineNatureId: ").Append(OrigineNatureId).Append("\n");
            sb.Append("  CodeRAO: ").Append(CodeRAO).Append("\n");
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
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type fails the "as" cast and compares unequal.
            return this.Equals(input as JsonNatureAssocieeFilter);
        }

        /// <summary>
        /// Returns true if JsonNatureAssocieeFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNatureAssocieeFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNatureAssocieeFilter input)
        {
            if (input == null)
                return false;

            // Two nulls match, and Libelle compares ordinally and case-sensitively, so "Vigne" and
            // "vigne" differ.
            return 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.OrigineNatureId == input.OrigineNatureId ||
                    (this.OrigineNatureId != null &&
                    this.OrigineNatureId.Equals(input.OrigineNatureId))
                ) && 
                (
                    this.CodeRAO == input.CodeRAO ||
                    (this.CodeRAO != null &&
                    this.CodeRAO.Equals(input.CodeRAO))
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
                // With only Libelle set, the hash is 41 * 59 + Libelle's hash = 2419 + that hash,
                // wrapping on overflow. With every criterion null it is 41.
                int hashCode = 41;
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.OrigineNatureId != null)
                    hashCode = hashCode * 59 + this.OrigineNatureId.GetHashCode();
                if (this.CodeRAO != null)
                    hashCode = hashCode * 59 + this.CodeRAO.GetHashCode();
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
            // No checks run, so an all-null filter passes validation.
            yield break;
        }
    }
}
