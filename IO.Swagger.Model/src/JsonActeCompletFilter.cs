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
    /// JsonActeCompletFilter
    /// </summary>
    [DataContract]
    public class JsonActeCompletFilter :  IEquatable<JsonActeCompletFilter>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeCompletFilter" /> class.
        /// </summary>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="acteASigner">acteASigner.</param>
        /// <param name="isFavori">isFavori.</param>
        public JsonActeCompletFilter(string utilisateurId = null, bool? acteASigner = null, bool? isFavori = null)
        {
            // All three arguments are optional. A null flag is kept apart from false throughout:
            // null is left out of the JSON and compares unequal to false.
            this.UtilisateurId = utilisateurId;
            this.ActeASigner = acteASigner;
            this.IsFavori = isFavori;
        }

        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets ActeASigner
        /// </summary>
        [DataMember(Name="acteASigner", EmitDefaultValue=false)]
        public bool? ActeASigner { get; set; }

        /// <summary>
        /// Gets or Sets IsFavori
        /// </summary>
        [DataMember(Name="isFavori", EmitDefaultValue=false)]
        public bool? IsFavori { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeCompletFilter {\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  ActeASigner: ").Append(ActeASigner).Append("\n");
            sb.Append("  IsFavori: ").Append(IsFavori).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue=false drops only the default of each type, and for bool? that
            // default is null. A false flag is therefore still written, as "acteASigner": false. A
            // null flag or a null UtilisateurId is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or for another type, so both return
            // false.
            return this.Equals(input as JsonActeCompletFilter);
        }

        /// <summary>
        /// Returns true if JsonActeCompletFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeCompletFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeCompletFilter input)
        {
            if (input == null)
                return false;

            // UtilisateurId compares ordinally and case-sensitively. For the flags, null matches
            // only null. For example, null against false fails the == test and the non-null test,
            // so the result is false.
            return 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.ActeASigner == input.ActeASigner ||
                    (this.ActeASigner != null &&
                    this.ActeASigner.Equals(input.ActeASigner))
                ) && 
                (
                    this.IsFavori == input.IsFavori ||
                    (this.IsFavori != null &&
                    this.IsFavori.Equals(input.IsFavori))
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
                // With only IsFavori = true, the hash is 41 * 59 + 1 = 2420, since true hashes to
                // 1. With only ActeASigner = true, it is the same 2420. That collision is allowed
                // because Equals still tells the two apart.
                int hashCode = 41;
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.ActeASigner != null)
                    hashCode = hashCode * 59 + this.ActeASigner.GetHashCode();
                if (this.IsFavori != null)
                    hashCode = hashCode * 59 + this.IsFavori.GetHashCode();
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
            // No constraints are declared, so every filter passes validation, including one with
            // all fields null.
            yield break;
        }
    }
}
