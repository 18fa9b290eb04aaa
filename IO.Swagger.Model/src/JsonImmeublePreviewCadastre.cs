using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonImmeublePreviewCadastre
    /// </summary>
    [DataContract]
    public class JsonImmeublePreviewCadastre :  IEquatable<JsonImmeublePreviewCadastre>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeublePreviewCadastre" /> class.
        /// </summary>
        /// <param name="cadastrePrefixe">Code préfixe de la ville.</param>
        /// <param name="cadastreSection">Section de ville associé à l’ressource.</param>
        /// <param name="cadastreNumero">Numéro cadastral associé à l’ressource.</param>
        /// <param name="cadastreVolume">Code volume associé à l’ressource.</param>
        public JsonImmeublePreviewCadastre(string cadastrePrefixe = default(string), string cadastreSection = default(string), string cadastreNumero = default(string), string cadastreVolume = default(string))
        {
            // Arguments are stored as given, and a null one is left out of ToJson. The volume
            // serializes as "cadastreVolume", while JsonImmeublePreview names its matching member
            // "cadastreVolumeCode", so moving data between the two needs that name mapped.
            this.CadastrePrefixe = cadastrePrefixe;
            this.CadastreSection = cadastreSection;
            this.CadastreNumero = cadastreNumero;
            this.CadastreVolume = cadastreVolume;
        }
        
        /// <summary>
        /// Code préfixe de la ville
        /// </summary>
        /// <value>Code préfixe de la ville</value>
        [DataMember(Name="cadastrePrefixe", EmitDefaultValue=false)]
        public string CadastrePrefixe { get; set; }

        /// <summary>
        /// Section de ville associé à l’ressource
        /// </summary>
        /// <value>Section de ville associé à l’ressource</value>
        [DataMember(Name="cadastreSection", EmitDefaultValue=false)]
        public string CadastreSection { get; set; }

        /// <summary>
        /// Numéro cadastral associé à l’ressource
        /// </summary>
        /// <value>Numéro cadastral associé à l’ressource</value>
        [DataMember(Name="cadastreNumero", EmitDefaultValue=false)]
        public string CadastreNumero { get; set; }

        /// <summary>
        /// Code volume associé à l’ressource
        /// </summary>
        /// <value>Code volume associé à l’ressource</value>
        [DataMember(Name="cadastreVolume", EmitDefaultValue=false)]
        public string CadastreVolume { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints one line per member in declaration order, with a null shown as nothing after
            // the colon.
            var sb = new StringBuilder();
            sb.Append("class JsonImmeublePreviewCadastre {\n");
            sb.Append("  CadastrePrefixe: ").Append(CadastrePrefixe).Append("\n");
            sb.Append("  CadastreSection: ").Append(CadastreSection).Append("\n");
            sb.Append("  CadastreNumero: ").Append(CadastreNumero).Append("\n");
            sb.Append("  CadastreVolume: ").Append(CadastreVolume).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Writes indented JSON under the DataMember names. Because EmitDefaultValue is false,
            // members that are null do not appear at all.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or an object of another type, becomes null through the as cast and so compares
            // unequal. This includes JsonImmeubleRechercheCadastre, even when it holds the same
            // four values.
            return this.Equals(input as JsonImmeublePreviewCadastre);
        }

        /// <summary>
        /// Returns true if JsonImmeublePreviewCadastre instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeublePreviewCadastre to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeublePreviewCadastre input)
        {
            if (input == null)
                return false;

            // The four strings are compared in order, ordinally and case-sensitively, so section
            // "AB" does not equal "ab". Two nulls are equal, and null against text is not.
            return 
                (
                    this.CadastrePrefixe == input.CadastrePrefixe ||
                    (this.CadastrePrefixe != null &&
                    this.CadastrePrefixe.Equals(input.CadastrePrefixe))
                ) && 
                (
                    this.CadastreSection == input.CadastreSection ||
                    (this.CadastreSection != null &&
                    this.CadastreSection.Equals(input.CadastreSection))
                ) && 
                (
                    this.CadastreNumero == input.CadastreNumero ||
                    (this.CadastreNumero != null &&
                    this.CadastreNumero.Equals(input.CadastreNumero))
                ) && 
                (
                    this.CadastreVolume == input.CadastreVolume ||
                    (this.CadastreVolume != null &&
                    this.CadastreVolume.Equals(input.CadastreVolume))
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
                // Seed 41, then hash * 59 + memberHash for each member that is not null, wrapping
                // on overflow. With only the section set to a value hashing to h, the result is 41
                // * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.CadastrePrefixe != null)
                    hashCode = hashCode * 59 + this.CadastrePrefixe.GetHashCode();
                if (this.CadastreSection != null)
                    hashCode = hashCode * 59 + this.CadastreSection.GetHashCode();
                if (this.CadastreNumero != null)
                    hashCode = hashCode * 59 + this.CadastreNumero.GetHashCode();
                if (this.CadastreVolume != null)
                    hashCode = hashCode * 59 + this.CadastreVolume.GetHashCode();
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
            // Yields nothing, so validation always succeeds and no format is enforced on the
            // cadastral fields.
            yield break;
        }
    }
}
