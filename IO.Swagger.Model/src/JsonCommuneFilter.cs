using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCommuneFilter
    /// </summary>
    [DataContract]
    public class JsonCommuneFilter : IEquatable<JsonCommuneFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCommuneFilter" /> class.
        /// </summary>
        /// <param name="postalCode">PostalCode.</param>
        /// <param name="inseeCode">InseeCode.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="villeApprox">VilleApprox.</param>
        /// <param name="departementCode">DepartementCode.</param>
        /// <param name="departementNom">DepartementNom.</param>
        public JsonCommuneFilter(string postalCode = default(string), decimal? inseeCode = default(decimal?), string ville = default(string), string villeApprox = default(string), string departementCode = default(string), string departementNom = default(string))
        {
            // Criteria left out of the call stay null. Because EmitDefaultValue is false, they are
            // not sent at all, so the JSON carries only the criteria that were actually set.
            this.PostalCode = postalCode;
            this.InseeCode = inseeCode;
            this.Ville = ville;
            this.VilleApprox = villeApprox;
            this.DepartementCode = departementCode;
            this.DepartementNom = departementNom;
        }
        
        /// <summary>
        /// Gets or Sets PostalCode
        /// </summary>
        [DataMember(Name="postalCode", EmitDefaultValue=false)]
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or Sets InseeCode
        /// </summary>
        [DataMember(Name="inseeCode", EmitDefaultValue=false)]
        public decimal? InseeCode { get; set; }

        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Gets or Sets VilleApprox
        /// </summary>
        [DataMember(Name="villeApprox", EmitDefaultValue=false)]
        public string VilleApprox { get; set; }

        /// <summary>
        /// Gets or Sets DepartementCode
        /// </summary>
        [DataMember(Name="departementCode", EmitDefaultValue=false)]
        public string DepartementCode { get; set; }

        /// <summary>
        /// Gets or Sets DepartementNom
        /// </summary>
        [DataMember(Name="departementNom", EmitDefaultValue=false)]
        public string DepartementNom { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCommuneFilter {\n");
            // Each unset criterion still prints its label, followed by nothing.
            sb.Append("  PostalCode: ").Append(PostalCode).Append("\n");
            sb.Append("  InseeCode: ").Append(InseeCode).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  VilleApprox: ").Append(VilleApprox).Append("\n");
            sb.Append("  DepartementCode: ").Append(DepartementCode).Append("\n");
            sb.Append("  DepartementNom: ").Append(DepartementNom).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // An instance with no criteria set serialises to an empty object. One with only Ville
            // set carries just the "ville" key.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast gives null for null or for any other type, so those compare unequal.
            return this.Equals(input as JsonCommuneFilter);
        }

        /// <summary>
        /// Returns true if JsonCommuneFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCommuneFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCommuneFilter input)
        {
            if (input == null)
                return false;

            // Ville and VilleApprox are separate members and compare separately. All strings
            // compare ordinally and case-sensitively, so "Lyon" and "lyon" give unequal filters.
            // InseeCode compares as a decimal value.
            return 
                (
                    this.PostalCode == input.PostalCode ||
                    (this.PostalCode != null &&
                    this.PostalCode.Equals(input.PostalCode))
                ) && 
                (
                    this.InseeCode == input.InseeCode ||
                    (this.InseeCode != null &&
                    this.InseeCode.Equals(input.InseeCode))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.VilleApprox == input.VilleApprox ||
                    (this.VilleApprox != null &&
                    this.VilleApprox.Equals(input.VilleApprox))
                ) && 
                (
                    this.DepartementCode == input.DepartementCode ||
                    (this.DepartementCode != null &&
                    this.DepartementCode.Equals(input.DepartementCode))
                ) && 
                (
                    this.DepartementNom == input.DepartementNom ||
                    (this.DepartementNom != null &&
                    this.DepartementNom.Equals(input.DepartementNom))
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
                // Null criteria are skipped, so an empty filter hashes to 41. With only PostalCode
                // set to a string hashing to p, the result is 41 * 59 + p = 2419 + p. The same
                // members, in the same order, are used by Equals.
                int hashCode = 41;
                if (this.PostalCode != null)
                    hashCode = hashCode * 59 + this.PostalCode.GetHashCode();
                if (this.InseeCode != null)
                    hashCode = hashCode * 59 + this.InseeCode.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.VilleApprox != null)
                    hashCode = hashCode * 59 + this.VilleApprox.GetHashCode();
                if (this.DepartementCode != null)
                    hashCode = hashCode * 59 + this.DepartementCode.GetHashCode();
                if (this.DepartementNom != null)
                    hashCode = hashCode * 59 + this.DepartementNom.GetHashCode();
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
            // Nothing is validated here, so a filter with no criteria, or with conflicting ones,
            // passes.
            yield break;
        }
    }
}
