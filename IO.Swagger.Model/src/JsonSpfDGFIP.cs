using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Résultat retourné par DGFIP pour un SPF demandée
    /// </summary>
    [DataContract]
    public class JsonSpfDGFIP :  IEquatable<JsonSpfDGFIP>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSpfDGFIP" /> class.
        /// </summary>
        /// <param name="numeroDemande">NumeroDemande.</param>
        /// <param name="horodatageReponse">HorodatageReponse.</param>
        /// <param name="spf">Spf.</param>
        public JsonSpfDGFIP(string numeroDemande = default(string), decimal? horodatageReponse = default(decimal?), List<JsonSpfDGFIPDetail> spf = default(List<JsonSpfDGFIPDetail>))
        {
            this.NumeroDemande = numeroDemande;
            this.HorodatageReponse = horodatageReponse;
            // The list reference is stored as passed, not copied. Items the caller adds or removes
            // later show up in this object, in its JSON and in Equals.
            this.Spf = spf;
        }
        
        /// <summary>
        /// Gets or Sets NumeroDemande
        /// </summary>
        [DataMember(Name="numeroDemande", EmitDefaultValue=false)]
        public string NumeroDemande { get; set; }

        /// <summary>
        /// Gets or Sets HorodatageReponse
        /// </summary>
        [DataMember(Name="horodatageReponse", EmitDefaultValue=false)]
        public decimal? HorodatageReponse { get; set; }

        /// <summary>
        /// Gets or Sets Spf
        /// </summary>
        [DataMember(Name="spf", EmitDefaultValue=false)]
        public List<JsonSpfDGFIPDetail> Spf { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSpfDGFIP {\n");
            sb.Append("  NumeroDemande: ").Append(NumeroDemande).Append("\n");
            sb.Append("  HorodatageReponse: ").Append(HorodatageReponse).Append("\n");
            // A List appended this way prints its type name, not the JsonSpfDGFIPDetail items. The
            // items appear in the ToJson output.
            sb.Append("  Spf: ").Append(Spf).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null properties are left out. Spf is written as a JSON array of detail objects, and
            // an empty list as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSpfDGFIP);
        }

        /// <summary>
        /// Returns true if JsonSpfDGFIP instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSpfDGFIP to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSpfDGFIP input)
        {
            if (input == null)
                return false;

            // Spf lists are equal when both are null or both are the same instance. Otherwise both
            // must be non-null and SequenceEqual must find the same count and pairwise equal items
            // in the same order, compared with JsonSpfDGFIPDetail.Equals. So [a, b] and [b, a] are
            // unequal, and an empty list is unequal to null.
            return 
                (
                    this.NumeroDemande == input.NumeroDemande ||
                    (this.NumeroDemande != null &&
                    this.NumeroDemande.Equals(input.NumeroDemande))
                ) && 
                (
                    this.HorodatageReponse == input.HorodatageReponse ||
                    (this.HorodatageReponse != null &&
                    this.HorodatageReponse.Equals(input.HorodatageReponse))
                ) && 
                (
                    this.Spf == input.Spf ||
                    this.Spf != null &&
                    input.Spf != null &&
                    this.Spf.SequenceEqual(input.Spf)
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
                // The hash starts at 41 and becomes hash * 59 + the field hash for each non-null
                // field. With only NumeroDemande set, the result is 2419 plus that string's hash.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.NumeroDemande != null)
                    hash = hash * 59 + this.NumeroDemande.GetHashCode();
                    if (this.HorodatageReponse != null)
                    hash = hash * 59 + this.HorodatageReponse.GetHashCode();
                    if (this.Spf != null)
                    hash = hash * 59 + ListHash.Of(this.Spf);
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
            // No rule is declared, so validation always succeeds.
            yield break;
        }
    }
}
