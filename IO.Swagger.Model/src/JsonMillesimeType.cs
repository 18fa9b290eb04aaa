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
    /// Millésime de type MIC00001
    /// </summary>
    [DataContract]
    public class JsonMillesimeType : IEquatable<JsonMillesimeType>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonMillesimeType
        /// </summary>
        public JsonMillesimeType(string mois = null, string annee = null)
        {
            // Month and year are kept as strings. No range or format is checked, so any text is
            // accepted.
            this.Mois = mois;
            this.Annee = annee;
        }
        
        /// <summary>
        /// Gets or Sets Mois
        /// </summary>
        [DataMember(Name="Mois", EmitDefaultValue=false)]
        public string Mois { get; set; }

        /// <summary>
        /// Gets or Sets Annee
        /// </summary>
        [DataMember(Name="Annee", EmitDefaultValue=false)]
        public string Annee { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonMillesimeType {\n");
            sb.Append("  Mois: ").Append(Mois).Append("\n");
            sb.Append("  Annee: ").Append(Annee).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are the capitalised "Mois" and "Annee" fixed by DataMember, unlike the
            // camelCase keys used elsewhere. A null part is omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonMillesimeType);
        }

        /// <summary>
        /// Returns true if JsonMillesimeType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMillesimeType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMillesimeType input)
        {
            if (input == null)
                return false;

            // Comparison is ordinal on the text, so "3" and "03" for the same month are unequal.
            return 
                (
                    this.Mois == input.Mois ||
                    (this.Mois != null && this.Mois.Equals(input.Mois))
                ) && 
                (
                    this.Annee == input.Annee ||
                    (this.Annee != null && this.Annee.Equals(input.Annee))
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
                // With neither part set the hash is 41. Mois = "x" alone and Annee = "x" alone
                // both give 41 * 59 + "x".GetHashCode(), because skipped nulls keep no position.
                // Equal objects still share a hash; such pairs merely collide.
                int hashCode = 41;
                if (this.Mois != null)
                    hashCode = hashCode * 59 + this.Mois.GetHashCode();
                if (this.Annee != null)
                    hashCode = hashCode * 59 + this.Annee.GetHashCode();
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
