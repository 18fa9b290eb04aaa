using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The serialization rules are the same as for JsonAdresse: only DataMember properties are
    /// written, under the names given, and null ones are omitted. Nothing here requires exactly one
    /// of the three codes to be set; any combination, including none, is accepted and serialized.
    /// </summary>
    [DataContract]
    public class JsonAdresseEnveloppe : IEquatable<JsonAdresseEnveloppe>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAdresseEnveloppe" /> class.
        /// </summary>
        /// <param name="personnePhysiqueCode">PersonnePhysiqueCode.</param>
        /// <param name="personnePhysiqueConjointCode">PersonnePhysiqueConjointCode.</param>
        /// <param name="personneMoraleCode">PersonneMoraleCode.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="adresse">Adresse.</param>
        public JsonAdresseEnveloppe(decimal? personnePhysiqueCode = default(decimal?), decimal? personnePhysiqueConjointCode = default(decimal?), decimal? personneMoraleCode = default(decimal?), string nom = default(string), JsonAdresse adresse = default(JsonAdresse))
        {
            // All arguments default to null. The address is kept by reference, so later changes to
            // the JsonAdresse passed in show through this wrapper, including in its hash.
            this.PersonnePhysiqueCode = personnePhysiqueCode;
            this.PersonnePhysiqueConjointCode = personnePhysiqueConjointCode;
            this.PersonneMoraleCode = personneMoraleCode;
            this.Nom = nom;
            this.Adresse = adresse;
        }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueCode
        /// </summary>
        [DataMember(Name="personnePhysiqueCode", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueConjointCode
        /// </summary>
        [DataMember(Name="personnePhysiqueConjointCode", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueConjointCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMoraleCode
        /// </summary>
        [DataMember(Name="personneMoraleCode", EmitDefaultValue=false)]
        public decimal? PersonneMoraleCode { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAdresseEnveloppe {\n");
            sb.Append("  PersonnePhysiqueCode: ").Append(PersonnePhysiqueCode).Append("\n");
            sb.Append("  PersonnePhysiqueConjointCode: ").Append(PersonnePhysiqueConjointCode).Append("\n");
            sb.Append("  PersonneMoraleCode: ").Append(PersonneMoraleCode).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // The nested address prints through JsonAdresse.ToString, so its multi-line text, with
            // its own closing brace and newline, is inserted after the label and followed by one
            // more newline.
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
            // The nested address is written as a JSON object under "adresse" and follows
            // JsonAdresse's own rules, so its null fields are dropped as well.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAdresseEnveloppe);
        }

        /// <summary>
        /// Returns true if JsonAdresseEnveloppe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAdresseEnveloppe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAdresseEnveloppe input)
        {
            if (input == null)
                return false;

            // The three codes compare numerically as decimals, and Nom compares ordinally and
            // case-sensitively. Adresse compares field by field through JsonAdresse.Equals, so two
            // wrappers holding distinct but identical address objects are equal.
            return 
                (
                    this.PersonnePhysiqueCode == input.PersonnePhysiqueCode ||
                    (this.PersonnePhysiqueCode != null &&
                    this.PersonnePhysiqueCode.Equals(input.PersonnePhysiqueCode))
                ) && 
                (
                    this.PersonnePhysiqueConjointCode == input.PersonnePhysiqueConjointCode ||
                    (this.PersonnePhysiqueConjointCode != null &&
                    this.PersonnePhysiqueConjointCode.Equals(input.PersonnePhysiqueConjointCode))
                ) && 
                (
                    this.PersonneMoraleCode == input.PersonneMoraleCode ||
                    (this.PersonneMoraleCode != null &&
                    this.PersonneMoraleCode.Equals(input.PersonneMoraleCode))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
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
            // Unchecked makes the arithmetic wrap instead of throwing when the build has overflow
            // checking on.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41 and the multiplier is 59, and null properties are skipped. With
                // only Nom set, and hashing to h, the result is 2419 + h. The Adresse step
                // recomputes the full 23-field address hash on every call.
                int hashCode = 41;
                if (this.PersonnePhysiqueCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueCode.GetHashCode();
                if (this.PersonnePhysiqueConjointCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueConjointCode.GetHashCode();
                if (this.PersonneMoraleCode != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleCode.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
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
            // This yields no results, and the nested address's own Validate is not called from
            // here, so the whole envelope always counts as valid.
            yield break;
        }
    }
}
