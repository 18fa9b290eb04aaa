using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JSON représentant une minute électronique
    /// </summary>
    [DataContract]
    public class JsonMinuteType : IEquatable<JsonMinuteType>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonMinuteType
        /// </summary>
        public JsonMinuteType(JsonDonneesTechniquesActeType donneesTechniquesActe = null, JsonDonneesTechniquesMentions donneesTechniquesMentions = null, JsonActeType acte = null, JsonMentionPosterieureSigneeType mentionPosterieure = null, string digestControl = null, string digestClercControl = null)
        {
            // All six parts are optional. The nested objects are stored by reference and shared
            // with the caller, not copied.
            this.DonneesTechniquesActe = donneesTechniquesActe;
            this.DonneesTechniquesMentions = donneesTechniquesMentions;
            this.Acte = acte;
            this.MentionPosterieure = mentionPosterieure;
            this.DigestControl = digestControl;
            this.DigestClercControl = digestClercControl;
        }
        
        /// <summary>
        /// Gets or Sets DonneesTechniquesActe
        /// </summary>
        [DataMember(Name="DonneesTechniquesActe", EmitDefaultValue=false)]
        public JsonDonneesTechniquesActeType DonneesTechniquesActe { get; set; }

        /// <summary>
        /// Gets or Sets DonneesTechniquesMentions
        /// </summary>
        [DataMember(Name="DonneesTechniquesMentions", EmitDefaultValue=false)]
        public JsonDonneesTechniquesMentions DonneesTechniquesMentions { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="Acte", EmitDefaultValue=false)]
        public JsonActeType Acte { get; set; }

        /// <summary>
        /// Gets or Sets MentionPosterieure
        /// </summary>
        [DataMember(Name="MentionPosterieure", EmitDefaultValue=false)]
        public JsonMentionPosterieureSigneeType MentionPosterieure { get; set; }

        /// <summary>
        /// Gets or Sets DigestControl
        /// </summary>
        [DataMember(Name="digestControl", EmitDefaultValue=false)]
        public string DigestControl { get; set; }

        /// <summary>
        /// Gets or Sets DigestClercControl
        /// </summary>
        [DataMember(Name="digestClercControl", EmitDefaultValue=false)]
        public string DigestClercControl { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested parts print through their own ToString, so their blocks, each ending in a
            // newline, appear inside this one.
            var sb = new StringBuilder();
            sb.Append("class JsonMinuteType {\n");
            sb.Append("  DonneesTechniquesActe: ").Append(DonneesTechniquesActe).Append("\n");
            sb.Append("  DonneesTechniquesMentions: ").Append(DonneesTechniquesMentions).Append("\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  MentionPosterieure: ").Append(MentionPosterieure).Append("\n");
            sb.Append("  DigestControl: ").Append(DigestControl).Append("\n");
            sb.Append("  DigestClercControl: ").Append(DigestClercControl).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Key casing is mixed and fixed by DataMember. "DonneesTechniquesActe",
            // "DonneesTechniquesMentions", "Acte" and "MentionPosterieure" are capitalised, while
            // "digestControl" and "digestClercControl" are camelCase. Null parts are omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or another type yields null from the cast and so compares unequal.
            return this.Equals(input as JsonMinuteType);
        }

        /// <summary>
        /// Returns true if JsonMinuteType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMinuteType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMinuteType input)
        {
            if (input == null)
                return false;

            // Nested parts compare through their own Equals, so equality goes only as deep as
            // those types make it. The two digests compare as ordinal, case-sensitive strings, so
            // the same digest text in another letter case is unequal.
            return 
                (
                    this.DonneesTechniquesActe == input.DonneesTechniquesActe ||
                    (this.DonneesTechniquesActe != null && this.DonneesTechniquesActe.Equals(input.DonneesTechniquesActe))
                ) && 
                (
                    this.DonneesTechniquesMentions == input.DonneesTechniquesMentions ||
                    (this.DonneesTechniquesMentions != null && this.DonneesTechniquesMentions.Equals(input.DonneesTechniquesMentions))
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null && this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.MentionPosterieure == input.MentionPosterieure ||
                    (this.MentionPosterieure != null && this.MentionPosterieure.Equals(input.MentionPosterieure))
                ) && 
                (
                    this.DigestControl == input.DigestControl ||
                    (this.DigestControl != null && this.DigestControl.Equals(input.DigestControl))
                ) && 
                (
                    this.DigestClercControl == input.DigestClercControl ||
                    (this.DigestClercControl != null && this.DigestClercControl.Equals(input.DigestClercControl))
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
                // Members fold in declaration order, so reordering these lines changes every hash
                // value but not equality. With only DigestControl set, the result is 41 * 59 +
                // DigestControl.GetHashCode().
                int hashCode = 41;
                if (this.DonneesTechniquesActe != null)
                    hashCode = hashCode * 59 + this.DonneesTechniquesActe.GetHashCode();
                if (this.DonneesTechniquesMentions != null)
                    hashCode = hashCode * 59 + this.DonneesTechniquesMentions.GetHashCode();
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.MentionPosterieure != null)
                    hashCode = hashCode * 59 + this.MentionPosterieure.GetHashCode();
                if (this.DigestControl != null)
                    hashCode = hashCode * 59 + this.DigestControl.GetHashCode();
                if (this.DigestClercControl != null)
                    hashCode = hashCode * 59 + this.DigestClercControl.GetHashCode();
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
            // No constraints are declared, so this yields no results and validation always passes.
            yield break;
        }
    }
}
