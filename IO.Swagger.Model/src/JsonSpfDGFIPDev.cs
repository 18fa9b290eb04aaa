using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using IO.Swagger.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Top-level reply holding a request number, a reply timestamp and the list of office entries.
    /// The timestamp is kept as text, so the same instant written in two formats compares unequal.
    /// </summary>
    [DataContract]
    public class JsonSpfDGFIPDev : IEquatable<JsonSpfDGFIPDev>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSpfDGFIPDev" /> class.
        /// </summary>
        /// <param name="numeroDemande">NumeroDemande.</param>
        /// <param name="horodatageReponse">HorodatageReponse.</param>
        /// <param name="spf">Spf.</param>
        public JsonSpfDGFIPDev(string numeroDemande = default(string), string horodatageReponse = default(string), List<JsonSpfDGFIPDetailDev> spf = default(List<JsonSpfDGFIPDetailDev>))
        {
            this.NumeroDemande = numeroDemande;
            this.HorodatageReponse = horodatageReponse;
            // The list reference is kept as given. Entries the caller later adds or removes change
            // this object's equality.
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
        public string HorodatageReponse { get; set; }

        /// <summary>
        /// Gets or Sets Spf
        /// </summary>
        [DataMember(Name="spf", EmitDefaultValue=false)]
        public List<JsonSpfDGFIPDetailDev> Spf { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSpfDGFIPDev {\n");
            sb.Append("  NumeroDemande: ").Append(NumeroDemande).Append("\n");
            sb.Append("  HorodatageReponse: ").Append(HorodatageReponse).Append("\n");
            // The list is appended through List's own ToString, so its entries are not expanded
            // here. ToJson shows them.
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
            // Null members, including a null list, are left out. An empty list is not a default
            // value, so it is still written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any other type, and the typed overload turns that into
            // false.
            return this.Equals(input as JsonSpfDGFIPDev);
        }

        /// <summary>
        /// Returns true if JsonSpfDGFIPDev instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSpfDGFIPDev to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSpfDGFIPDev input)
        {
            if (input == null)
                return false;

            // Spf matches when both lists are null, or when they hold equal entries in the same
            // order and number. A null list never equals an empty one. SequenceEqual compares
            // entries through their own value Equals.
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
                int hashCode = 41;
                    if (this.NumeroDemande != null)
                    hashCode = hashCode * 59 + this.NumeroDemande.GetHashCode();
                    if (this.HorodatageReponse != null)
                    hashCode = hashCode * 59 + this.HorodatageReponse.GetHashCode();
                    if (this.Spf != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Spf);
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
            yield break;
        }
    }

}
