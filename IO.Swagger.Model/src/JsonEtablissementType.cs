using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Model for an establishment: a legal name and a nested address. The JSON keys are PascalCase
    /// ("RaisonSociale", "Adresse") exactly as given in DataMember, unlike the camelCase of the
    /// envelope filter. Both members are dropped from the JSON when null.
    /// </summary>
    [DataContract]
    public class JsonEtablissementType : IEquatable<JsonEtablissementType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEtablissementType" /> class.
        /// </summary>
        /// <param name="raisonSociale">raisonSociale.</param>
        /// <param name="adresse">adresse.</param>
        public JsonEtablissementType(string raisonSociale = default(string), JsonAdresseType adresse = default(JsonAdresseType))
        {
            this.RaisonSociale = raisonSociale;
            this.Adresse = adresse;
        }
        
        /// <summary>
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="RaisonSociale", EmitDefaultValue=false)]
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="Adresse", EmitDefaultValue=false)]
        public JsonAdresseType Adresse { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonEtablissementType {\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            // The address line holds whatever JsonAdresseType.ToString returns, inserted as is.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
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
            return this.Equals(input as JsonEtablissementType);
        }

        /// <summary>
        /// Returns true if JsonEtablissementType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEtablissementType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEtablissementType input)
        {
            if (input == null)
                return false;

            // RaisonSociale compares ordinally and case-sensitively. Adresse is equal when both
            // are null, when the == test holds, or when JsonAdresseType.Equals reports a match, so
            // nested equality rests on that type.
            return 
                (
                    this.RaisonSociale == input.RaisonSociale ||
                    (this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(input.RaisonSociale))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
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
                // With both members null the hash is 41. With only RaisonSociale set, it is 41 *
                // 59 + its string hash. String hashes can differ between processes, so these
                // values must not be stored or sent.
                int hashCode = 41;
                if (this.RaisonSociale != null)
                    hashCode = hashCode * 59 + this.RaisonSociale.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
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
            // Never yields an error. An establishment always validates, and nothing here checks
            // the nested address.
            yield break;
        }
    }
}
