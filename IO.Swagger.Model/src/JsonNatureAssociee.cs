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
    /// Each property is written to JSON under the name in its DataMember attribute, not its C#
    /// name. Because EmitDefaultValue is false, a null property is left out, so an instance built
    /// with no arguments serializes as an empty object.
    /// </summary>
    [DataContract]
    public class JsonNatureAssociee : IEquatable<JsonNatureAssociee>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNatureAssociee" /> class.
        /// </summary>
        /// <param name="natureAssocieeId">natureAssocieeId.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="codeRAO">codeRAO.</param>
        /// <param name="origineNatureId">origineNatureId.</param>
        /// <param name="radar">radar.</param>
        public JsonNatureAssociee(decimal? natureAssocieeId = default, string libelle = null, string codeRAO = null, decimal? origineNatureId = default, decimal? radar = default)
        {
            // Every argument is optional and stored as given with no checks, so omitted ones stay
            // null.
            NatureAssocieeId = natureAssocieeId;
            Libelle = libelle;
            CodeRAO = codeRAO;
            OrigineNatureId = origineNatureId;
            Radar = radar;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets NatureAssocieeId
        /// </summary>
        [DataMember(Name = "natureAssocieeId", EmitDefaultValue = false)]
        public decimal? NatureAssocieeId { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets CodeRAO
        /// </summary>
        [DataMember(Name = "codeRAO", EmitDefaultValue = false)]
        public string CodeRAO { get; set; }
        /// <summary>
        /// Gets or Sets OrigineNatureId
        /// </summary>
        [DataMember(Name = "origineNatureId", EmitDefaultValue = false)]
        public decimal? OrigineNatureId { get; set; }
        /// <summary>
        /// Gets or Sets Radar
        /// </summary>
        [DataMember(Name = "radar", EmitDefaultValue = false)]
        public decimal? Radar { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNatureAssociee {\n");
            // A null decimal appends nothing after the label. Decimals print in the current
            // culture, so 1.5 may appear as "1,5" here but as 1.5 in ToJson.
            sb.Append("  NatureAssocieeId: ").Append(NatureAssocieeId).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CodeRAO: ").Append(CodeRAO).Append("\n");
            sb.Append("  OrigineNatureId: ").Append(OrigineNatureId).Append("\n");
            sb.Append("  Radar: ").Append(Radar).Append("\n");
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
            // A null argument or one of another type becomes null through "as" and compares
            // unequal.
            return this.Equals(input as JsonNatureAssociee);
        }

        /// <summary>
        /// Returns true if JsonNatureAssociee instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNatureAssociee to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNatureAssociee input)
        {
            if (input == null)
                return false;

            // Two nulls count as equal. Strings compare ordinally and case-sensitively. Decimals
            // compare by value, so 2.0m equals 2.00m even though ToString prints them differently.
            return 
                (
                    this.NatureAssocieeId == input.NatureAssocieeId ||
                    (this.NatureAssocieeId != null &&
                    this.NatureAssocieeId.Equals(input.NatureAssocieeId))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.CodeRAO == input.CodeRAO ||
                    (this.CodeRAO != null &&
                    this.CodeRAO.Equals(input.CodeRAO))
                ) && 
                (
                    this.OrigineNatureId == input.OrigineNatureId ||
                    (this.OrigineNatureId != null &&
                    this.OrigineNatureId.Equals(input.OrigineNatureId))
                ) && 
                (
                    this.Radar == input.Radar ||
                    (this.Radar != null &&
                    this.Radar.Equals(input.Radar))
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
                // Each non-null field is folded in as hash * 59 + fieldHash, in declaration order,
                // and null fields are skipped, so an all-null instance hashes to 41. All
                // properties are settable, so changing one after the object is used as a
                // dictionary key or set member changes its hash and the entry can no longer be
                // found.
                int hashCode = 41;
                if (this.NatureAssocieeId != null)
                    hashCode = hashCode * 59 + this.NatureAssocieeId.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.CodeRAO != null)
                    hashCode = hashCode * 59 + this.CodeRAO.GetHashCode();
                if (this.OrigineNatureId != null)
                    hashCode = hashCode * 59 + this.OrigineNatureId.GetHashCode();
                if (this.Radar != null)
                    hashCode = hashCode * 59 + this.Radar.GetHashCode();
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
            // This yields no results and no property carries a validation attribute, so Validator
            // accepts any mix of values, nulls included.
            yield break;
        }
    }
}
