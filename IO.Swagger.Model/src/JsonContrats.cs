using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Pair of yes/no flags for the security contract and the display contract. Each flag is a
    /// JsonEnumOuiNon, serialized under the DataMember name given and omitted from the JSON when it
    /// holds its type's default.
    /// </summary>
    [DataContract]
    public class JsonContrats : IEquatable<JsonContrats>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContrats" /> class.
        /// </summary>
        /// <param name="contratSecurite">contratSecurite.</param>
        /// <param name="contratAffichage">contratAffichage.</param>
        public JsonContrats(JsonEnumOuiNon contratSecurite = default(JsonEnumOuiNon), JsonEnumOuiNon contratAffichage = default(JsonEnumOuiNon))
        {
            // Both arguments are optional and are stored with no checks. A flag left out keeps its
            // type's default.
            this.ContratSecurite = contratSecurite;
            this.ContratAffichage = contratAffichage;
        }
        
        /// <summary>
        /// Gets or Sets ContratSecurite
        /// </summary>
        [DataMember(Name="contratSecurite", EmitDefaultValue=false)]
        public JsonEnumOuiNon ContratSecurite { get; set; }

        /// <summary>
        /// Gets or Sets ContratAffichage
        /// </summary>
        [DataMember(Name="contratAffichage", EmitDefaultValue=false)]
        public JsonEnumOuiNon ContratAffichage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonContrats {\n");
            // Each flag prints through its own ToString.
            sb.Append("  ContratSecurite: ").Append(ContratSecurite).Append("\n");
            sb.Append("  ContratAffichage: ").Append(ContratAffichage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonContrats);
        }

        /// <summary>
        /// Returns true if JsonContrats instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContrats to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContrats input)
        {
            if (input == null)
                return false;

            // The instances are equal only when both flags match, each compared with
            // JsonEnumOuiNon's Equals.
            return 
                (
                    this.ContratSecurite == input.ContratSecurite ||
                    (this.ContratSecurite != null &&
                    this.ContratSecurite.Equals(input.ContratSecurite))
                ) && 
                (
                    this.ContratAffichage == input.ContratAffichage ||
                    (this.ContratAffichage != null &&
                    this.ContratAffichage.Equals(input.ContratAffichage))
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
                // The hash starts at 41, and each non-null flag multiplies it by 59 and adds its
                // hash. With only ContratSecurite set, to a value whose hash is h, the result is
                // 2419 + h. With both set, it is (2419 + h1) * 59 + h2, wrapped on overflow.
                int hashCode = 41;
                if (this.ContratSecurite != null)
                    hashCode = hashCode * 59 + this.ContratSecurite.GetHashCode();
                if (this.ContratAffichage != null)
                    hashCode = hashCode * 59 + this.ContratAffichage.GetHashCode();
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
            // No constraints are declared, so validation always succeeds.
            yield break;
        }
    }
}
