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
    /// Criteria for selecting quality ratings. A null criterion is omitted from the JSON, so a
    /// filter built with no arguments serializes as an empty object.
    /// </summary>
    [DataContract]
    public class JsonNatureQualiteFilter : IEquatable<JsonNatureQualiteFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNatureQualiteFilter" /> class.
        /// </summary>
        /// <param name="codeNature">codeNature.</param>
        /// <param name="typeQualite">typeQualite.</param>
        /// <param name="classe">classe.</param>
        /// <param name="libelle">libelle.</param>
        public JsonNatureQualiteFilter(decimal? codeNature = default, JsonNatureQualiteType typeQualite = default, decimal? classe = default, string libelle = null)
        {
            CodeNature = codeNature;
            // The type criterion is held in TypeQualite and serialized as "typeQualite".
            // JsonNatureQualite names the same-typed member Type and serializes it as "type".
            TypeQualite = typeQualite;
            Classe = classe;
            Libelle = libelle;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets CodeNature
        /// </summary>
        [DataMember(Name = "codeNature", EmitDefaultValue = false)]
        public decimal? CodeNature { get; set; }
        /// <summary>
        /// Gets or Sets TypeQualite
        /// </summary>
        [DataMember(Name = "typeQualite", EmitDefaultValue = false)]
        public JsonNatureQualiteType TypeQualite { get; set; }
        /// <summary>
        /// Gets or Sets Classe
        /// </summary>
        [DataMember(Name = "classe", EmitDefaultValue = false)]
        public decimal? Classe { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNatureQualiteFilter {\n");
            // A null criterion prints as an empty value after its label, and decimals use the
            // current culture.
            sb.Append("  CodeNature: ").Append(CodeNature).Append("\n");
            sb.Append("  TypeQualite: ").Append(TypeQualite).Append("\n");
            sb.Append("  Classe: ").Append(Classe).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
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
            return this.Equals(input as JsonNatureQualiteFilter);
        }

        /// <summary>
        /// Returns true if JsonNatureQualiteFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNatureQualiteFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNatureQualiteFilter input)
        {
            if (input == null)
                return false;

            // All four criteria must match and two nulls count as equal. Libelle compares
            // ordinally and case-sensitively, Classe compares numerically so 3m equals 3.0m, and
            // TypeQualite uses its own Equals.
            return 
                (
                    this.CodeNature == input.CodeNature ||
                    (this.CodeNature != null &&
                    this.CodeNature.Equals(input.CodeNature))
                ) && 
                (
                    this.TypeQualite == input.TypeQualite ||
                    (this.TypeQualite != null &&
                    this.TypeQualite.Equals(input.TypeQualite))
                ) && 
                (
                    this.Classe == input.Classe ||
                    (this.Classe != null &&
                    this.Classe.Equals(input.Classe))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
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
                // With only CodeNature and Classe set, the hash is (2419 + hCode) * 59 + hClasse =
                // 142721 + 59 * hCode + hClasse, wrapping on overflow. With nothing set it is 41.
                int hashCode = 41;
                if (this.CodeNature != null)
                    hashCode = hashCode * 59 + this.CodeNature.GetHashCode();
                if (this.TypeQualite != null)
                    hashCode = hashCode * 59 + this.TypeQualite.GetHashCode();
                if (this.Classe != null)
                    hashCode = hashCode * 59 + this.Classe.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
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
            // No checks run, so an empty filter passes validation.
            yield break;
        }
    }
}
