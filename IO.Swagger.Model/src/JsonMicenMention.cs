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
    /// JSON décrivant une mention de type Micen
    /// </summary>
    [DataContract]
    public class JsonMicenMention : IEquatable<JsonMicenMention>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonMicenMention
        /// </summary>
        public JsonMicenMention(string intitule = null, decimal? micenMentionId = null, JsonOrigine origine = default(JsonOrigine), decimal? fichorgaId = null, JsonTypeMicenMention type = default(JsonTypeMicenMention), JsonNatureMicenMention nature = default(JsonNatureMicenMention), string corps = null)
        {
            // Every argument is optional and is stored as given. Nothing is checked, so a mention
            // can be built with every member unset.
            this.Intitule = intitule;
            this.MicenMentionId = micenMentionId;
            this.Origine = origine;
            this.FichorgaId = fichorgaId;
            this.Type = type;
            this.Nature = nature;
            this.Corps = corps;
        }
        
        /// <summary>
        /// Intitulé de la mention
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=false)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets MicenMentionId
        /// </summary>
        [DataMember(Name="micenMentionId", EmitDefaultValue=false)]
        public decimal? MicenMentionId { get; set; }

        /// <summary>
        /// Gets or Sets Origine
        /// </summary>
        [DataMember(Name="origine", EmitDefaultValue=false)]
        public JsonOrigine Origine { get; set; }

        /// <summary>
        /// Gets or Sets FichorgaId
        /// </summary>
        [DataMember(Name="fichorgaId", EmitDefaultValue=false)]
        public decimal? FichorgaId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeMicenMention Type { get; set; }

        /// <summary>
        /// Gets or Sets Nature
        /// </summary>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public JsonNatureMicenMention Nature { get; set; }

        /// <summary>
        /// Corps de la mention
        /// </summary>
        [DataMember(Name="corps", EmitDefaultValue=false)]
        public string Corps { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as an empty value after its label. Nested values print through
            // their own ToString. MicenMentionId and FichorgaId follow the current culture, so 1.5
            // shows as "1,5" under a French culture.
            var sb = new StringBuilder();
            sb.Append("class JsonMicenMention {\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  MicenMentionId: ").Append(MicenMentionId).Append("\n");
            sb.Append("  Origine: ").Append(Origine).Append("\n");
            sb.Append("  FichorgaId: ").Append(FichorgaId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  Corps: ").Append(Corps).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JSON keys come from the DataMember names, not the property names. Members left null
            // are omitted because EmitDefaultValue is false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type makes the cast yield null, and the
            // typed overload answers that with false.
            return this.Equals(input as JsonMicenMention);
        }

        /// <summary>
        /// Returns true if JsonMicenMention instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMicenMention to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMicenMention input)
        {
            if (input == null)
                return false;

            // The == test covers two nulls or the same reference. Otherwise the value's own Equals
            // decides. Strings compare ordinally and case-sensitively. Decimals compare by value,
            // so 2.0 and 2.00 count as equal.
            return 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null && this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.MicenMentionId == input.MicenMentionId ||
                    (this.MicenMentionId != null && this.MicenMentionId.Equals(input.MicenMentionId))
                ) && 
                (
                    this.Origine == input.Origine ||
                    this.Origine.Equals(input.Origine)
                ) && 
                (
                    this.FichorgaId == input.FichorgaId ||
                    (this.FichorgaId != null && this.FichorgaId.Equals(input.FichorgaId))
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.Nature == input.Nature ||
                    this.Nature.Equals(input.Nature)
                ) && 
                (
                    this.Corps == input.Corps ||
                    (this.Corps != null && this.Corps.Equals(input.Corps))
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
                // Members are mixed in declaration order, each multiplying the running value by 59
                // before adding its own hash. With only Intitule set, the result is 41 * 59 +
                // Intitule.GetHashCode().
                int hashCode = 41;
                // Null members are skipped rather than counted as zero, so an unset member leaves
                // the running value unchanged.
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.MicenMentionId != null)
                    hashCode = hashCode * 59 + this.MicenMentionId.GetHashCode();
                hashCode = hashCode * 59 + this.Origine.GetHashCode();
                if (this.FichorgaId != null)
                    hashCode = hashCode * 59 + this.FichorgaId.GetHashCode();
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                hashCode = hashCode * 59 + this.Nature.GetHashCode();
                if (this.Corps != null)
                    hashCode = hashCode * 59 + this.Corps.GetHashCode();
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
            // No constraints are declared, so this yields no results and DataAnnotations
            // validation always reports the mention valid.
            yield break;
        }
    }
}
