using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace IO.Swagger.Model {
    /// <summary>
    /// Modèle de représentation de l&#39;occupation et des droits d&#39;un bien
    /// </summary>
    [DataContract]
    public class JsonJouissance :  IEquatable<JsonJouissance>, IValidatableObject
    { 
        /// <summary>
        /// All three arguments default to the default of their type, and no combination is rejected
        /// here.
        /// </summary>
        public JsonJouissance(JsonEnumOccupation occupation = default(JsonEnumOccupation), JsonEnumOuiNon occupationVendeur = default(JsonEnumOuiNon), JsonEnumOuiNon occupationAcquereur = default(JsonEnumOuiNon))
        {
            this.Occupation = occupation;
            this.OccupationVendeur = occupationVendeur;
            this.OccupationAcquereur = occupationAcquereur;
        }
        
        /// <summary>
        /// Gets or Sets Occupation
        /// </summary>
        [DataMember(Name="occupation", EmitDefaultValue=false)]
        public JsonEnumOccupation Occupation { get; set; }

        /// <summary>
        /// Gets or Sets OccupationVendeur
        /// </summary>
        [DataMember(Name="occupationVendeur", EmitDefaultValue=false)]
        public JsonEnumOuiNon OccupationVendeur { get; set; }

        /// <summary>
        /// Gets or Sets OccupationAcquereur
        /// </summary>
        [DataMember(Name="occupationAcquereur", EmitDefaultValue=false)]
        public JsonEnumOuiNon OccupationAcquereur { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonJouissance {\n");
            // Each value prints through its own ToString, and a null prints as nothing.
            sb.Append("  Occupation: ").Append(Occupation).Append("\n");
            sb.Append("  OccupationVendeur: ").Append(OccupationVendeur).Append("\n");
            sb.Append("  OccupationAcquereur: ").Append(OccupationAcquereur).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue=false leaves out any property equal to the default of its type. A
            // value passed explicitly still disappears from the JSON when it is that default.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonJouissance);
        }

        /// <summary>
        /// Returns true if JsonJouissance instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonJouissance to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonJouissance input)
        {
            if (input == null)
                return false;

            // Each field matches when == holds or its own Equals reports equality. What counts as
            // equal is up to JsonEnumOccupation and JsonEnumOuiNon.
            return 
                (
                    this.Occupation == input.Occupation ||
                    (this.Occupation != null &&
                    this.Occupation.Equals(input.Occupation))
                ) && 
                (
                    this.OccupationVendeur == input.OccupationVendeur ||
                    (this.OccupationVendeur != null &&
                    this.OccupationVendeur.Equals(input.OccupationVendeur))
                ) && 
                (
                    this.OccupationAcquereur == input.OccupationAcquereur ||
                    (this.OccupationAcquereur != null &&
                    this.OccupationAcquereur.Equals(input.OccupationAcquereur))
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
                // This uses the same seed 41 and step hash*59 + fieldHash as the other models. A
                // null field is skipped, so with all three null the result is 41.
                int hashCode = 41;
                if (this.Occupation != null)
                    hashCode = hashCode * 59 + this.Occupation.GetHashCode();
                if (this.OccupationVendeur != null)
                    hashCode = hashCode * 59 + this.OccupationVendeur.GetHashCode();
                if (this.OccupationAcquereur != null)
                    hashCode = hashCode * 59 + this.OccupationAcquereur.GetHashCode();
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
            // Nothing is checked, so any combination of the three values is accepted, including
            // occupation by both seller and buyer.
            yield break;
        }
    }
}
