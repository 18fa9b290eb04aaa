using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSavCriteresFilter
    /// </summary>
    [DataContract]
    public class JsonSavCriteresFilter :  IEquatable<JsonSavCriteresFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSavCriteresFilter" /> class.
        /// </summary>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="critereType">critereType.</param>
        /// <param name="numeroFavori">numeroFavori.</param>
        public JsonSavCriteresFilter(string utilisateurId = default(string), JsonTypeSavCriteres critereType = default(JsonTypeSavCriteres), decimal? numeroFavori = default(decimal?))
        {
            // Every argument is optional. A bare construction leaves UtilisateurId and
            // NumeroFavori null, and null members are then left out of the JSON.
            this.UtilisateurId = utilisateurId;
            this.CritereType = critereType;
            // NumeroFavori is nullable, so null is omitted from the JSON, while 0 is still written
            // because the skipped default of decimal? is null.
            this.NumeroFavori = numeroFavori;
        }
        
        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }
        /// <summary>
        /// Gets or Sets CritereType
        /// </summary>
        [DataMember(Name="critereType", EmitDefaultValue=false)]
        public JsonTypeSavCriteres CritereType { get; set; }
        /// <summary>
        /// Gets or Sets NumeroFavori
        /// </summary>
        [DataMember(Name="numeroFavori", EmitDefaultValue=false)]
        public decimal? NumeroFavori { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSavCriteresFilter {\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  CritereType: ").Append(CritereType).Append("\n");
            sb.Append("  NumeroFavori: ").Append(NumeroFavori).Append("\n");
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
            return this.Equals(input as JsonSavCriteresFilter);
        }

        /// <summary>
        /// Returns true if JsonSavCriteresFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSavCriteresFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSavCriteresFilter input)
        {
            if (input == null)
                return false;

            // Each clause treats two nulls as equal and a null against a value as unequal. Strings
            // compare ordinally, so "Abc" and "abc" differ, while decimals 1.0 and 1.00 match.
            return 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.CritereType == input.CritereType ||
                    (this.CritereType != null &&
                    this.CritereType.Equals(input.CritereType))
                ) && 
                (
                    this.NumeroFavori == input.NumeroFavori ||
                    (this.NumeroFavori != null &&
                    this.NumeroFavori.Equals(input.NumeroFavori))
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
                // Start at 41, then multiply by 59 and add the hash of each non-null field, in
                // declaration order. With only NumeroFavori set to a value hashing to h, the
                // result is 41 * 59 + h = 2419 + h.
                var hashCode = 41;
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.CritereType != null)
                    hashCode = hashCode * 59 + this.CritereType.GetHashCode();
                // The hash is built from settable properties, so changing one after the instance
                // is stored as a dictionary key or set member makes it unfindable.
                if (this.NumeroFavori != null)
                    hashCode = hashCode * 59 + this.NumeroFavori.GetHashCode();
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
            // Yielding nothing makes the method an iterator that returns an empty sequence, never
            // null, so every instance passes validation.
            yield break;
        }
    }
}
