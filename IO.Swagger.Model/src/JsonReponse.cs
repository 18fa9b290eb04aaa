using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Holds QuestionId, ReponseId and Libelle. Each is left out of the JSON while null, so an
    /// instance built with no arguments serializes as {}.
    /// </summary>
    [DataContract]
    public class JsonReponse : IEquatable<JsonReponse>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonReponse" /> class.
        /// </summary>
        /// <param name="questionId">QuestionId.</param>
        /// <param name="reponseId">ReponseId.</param>
        /// <param name="libelle">Libelle.</param>
        public JsonReponse(decimal? questionId = default(decimal?), decimal? reponseId = default(decimal?), string libelle = default(string))
        {
            this.QuestionId = questionId;
            this.ReponseId = reponseId;
            this.Libelle = libelle;
        }
        
        /// <summary>
        /// Gets or Sets QuestionId
        /// </summary>
        [DataMember(Name="questionId", EmitDefaultValue=false)]
        public decimal? QuestionId { get; set; }
        /// <summary>
        /// Gets or Sets ReponseId
        /// </summary>
        [DataMember(Name="reponseId", EmitDefaultValue=false)]
        public decimal? ReponseId { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonReponse {\n");
            // Decimals are formatted with the current culture, and a null id prints as nothing
            // after its label.
            sb.Append("  QuestionId: ").Append(QuestionId).Append("\n");
            sb.Append("  ReponseId: ").Append(ReponseId).Append("\n");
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
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonReponse);
        }

        /// <summary>
        /// Returns true if JsonReponse instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonReponse to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonReponse other)
        {
            if (other == null)
                return false;

            // Two null members count as equal, and a null on one side only never matches. Libelle
            // uses ordinal, case-sensitive comparison, so labels differing only in case are
            // unequal.
            return 
                (
                    this.QuestionId == other.QuestionId ||
                    this.QuestionId != null &&
                    this.QuestionId.Equals(other.QuestionId)
                ) && 
                (
                    this.ReponseId == other.ReponseId ||
                    this.ReponseId != null &&
                    this.ReponseId.Equals(other.ReponseId)
                ) && 
                (
                    this.Libelle == other.Libelle ||
                    this.Libelle != null &&
                    this.Libelle.Equals(other.Libelle)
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
                // All members null gives 41. Because null members are skipped, not counted, only
                // Libelle set and only QuestionId set give the same 2419 + h when both values hash
                // to h. Equals still tells them apart.
                int hash = 41;
                if (this.QuestionId != null)
                    hash = hash * 59 + this.QuestionId.GetHashCode();
                if (this.ReponseId != null)
                    hash = hash * 59 + this.ReponseId.GetHashCode();
                if (this.Libelle != null)
                    hash = hash * 59 + this.Libelle.GetHashCode();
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
            // No validation rules, so every instance passes, including one with all members null.
            yield break;
        }
    }
}
