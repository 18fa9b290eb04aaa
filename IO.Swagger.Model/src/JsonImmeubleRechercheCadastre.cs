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
    /// JsonImmeubleRechercheCadastre
    /// </summary>
    [DataContract]
    public class JsonImmeubleRechercheCadastre :  IEquatable<JsonImmeubleRechercheCadastre>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeubleRechercheCadastre" /> class.
        /// </summary>
        /// <param name="cadastrePrefixe">Code préfixe de la ville.</param>
        /// <param name="cadastreSection">Section de ville associé à l’ressource.</param>
        /// <param name="cadastreNumero">Numéro cadastral associé à l’ressource.</param>
        /// <param name="cadastreVolume">Code volume associé à l’ressource.</param>
        public JsonImmeubleRechercheCadastre(string cadastrePrefixe = default(string), string cadastreSection = default(string), string cadastreNumero = default(string), string cadastreVolume = default(string))
        {
            // Values are kept exactly as passed, and null ones are left out of the JSON. The four
            // JSON names match those of JsonImmeublePreviewCadastre, so the same JSON body fits
            // either type.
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
            // Debug text only, one line per member, with a null member printed as an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonImmeubleRechercheCadastre {\n");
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
            // Indented JSON under the DataMember names. Null members are omitted rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast rejects null and every other type, JsonImmeublePreviewCadastre included,
            // so those all give false even when their fields match.
            return this.Equals(input as JsonImmeubleRechercheCadastre);
        }

        /// <summary>
        /// Returns true if JsonImmeubleRechercheCadastre instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeubleRechercheCadastre to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeubleRechercheCadastre input)
        {
            if (input == null)
                return false;

            // Compares prefix, section, number and volume in that order, stopping at the first
            // difference. Text comparison is ordinal and case-sensitive, and two nulls count as
            // equal.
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
                // Seed 41, with each non-null member giving hash * 59 + memberHash. With only the
                // number set to a value hashing to n, this yields 2419 + n. Null members add
                // nothing, which keeps the hash in line with Equals treating two nulls as equal.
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
            // There are no rules to check, so this never reports a validation error.
            yield break;
        }
    }
}
