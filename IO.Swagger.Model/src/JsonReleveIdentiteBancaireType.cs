using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Only [DataMember] properties reach the JSON, under the lower-case names given there. Null
    /// fields are omitted instead of being written as null.
    /// </summary>
    [DataContract]
    public class JsonReleveIdentiteBancaireType : IEquatable<JsonReleveIdentiteBancaireType>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonReleveIdentiteBancaireType" /> class.
        /// </summary>
        /// <param name="titulaire">Titulaire.</param>
        /// <param name="titulaireAdresse">TitulaireAdresse.</param>
        /// <param name="domiciliation">Domiciliation.</param>
        /// <param name="bic">Bic.</param>
        /// <param name="iban">Iban.</param>
        public JsonReleveIdentiteBancaireType(string titulaire = default, string titulaireAdresse = default, string domiciliation = default, string bic = default, string iban = default)
        {
            // All fields are optional and are stored exactly as passed. No trimming, case change
            // or format check happens here.
            Titulaire = titulaire;
            TitulaireAdresse = titulaireAdresse;
            Domiciliation = domiciliation;
            Bic = bic;
            Iban = iban;
        }

        /// <summary>
        /// Gets or Sets Titulaire
        /// </summary>
        [DataMember(Name="titulaire", EmitDefaultValue=false)]
        public string Titulaire { get; set; }

        /// <summary>
        /// Gets or Sets TitulaireAdresse
        /// </summary>
        [DataMember(Name="titulaireAdresse", EmitDefaultValue=false)]
        public string TitulaireAdresse { get; set; }

        /// <summary>
        /// Gets or Sets Domiciliation
        /// </summary>
        [DataMember(Name="domiciliation", EmitDefaultValue=false)]
        public string Domiciliation { get; set; }

        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [DataMember(Name="bic", EmitDefaultValue=false)]
        public string Bic { get; set; }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [DataMember(Name="iban", EmitDefaultValue=false)]
        public string Iban { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonReleveIdentiteBancaireType {\n");
            // Every field is written in full as stored, the holder's name, address and IBAN
            // included. The output therefore carries the same data as the record itself.
            sb.Append("  Titulaire: ").Append(Titulaire).Append("\n");
            sb.Append("  TitulaireAdresse: ").Append(TitulaireAdresse).Append("\n");
            sb.Append("  Domiciliation: ").Append(Domiciliation).Append("\n");
            sb.Append("  Bic: ").Append(Bic).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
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
            // The cast gives null for a null argument or another type, so the result is false.
            return this.Equals(input as JsonReleveIdentiteBancaireType);
        }

        /// <summary>
        /// Returns true if JsonReleveIdentiteBancaireType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonReleveIdentiteBancaireType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonReleveIdentiteBancaireType input)
        {
            if (input == null)
                return false;

            // Strings compare ordinally and case-sensitively, with no normalising. An IBAN written
            // with spaces, or a BIC in lower case, differs from the same one written without
            // spaces or in upper case.
            return 
                (
                    this.Titulaire == input.Titulaire ||
                    (this.Titulaire != null &&
                    this.Titulaire.Equals(input.Titulaire))
                ) && 
                (
                    this.TitulaireAdresse == input.TitulaireAdresse ||
                    (this.TitulaireAdresse != null &&
                    this.TitulaireAdresse.Equals(input.TitulaireAdresse))
                ) && 
                (
                    this.Domiciliation == input.Domiciliation ||
                    (this.Domiciliation != null &&
                    this.Domiciliation.Equals(input.Domiciliation))
                ) && 
                (
                    this.Bic == input.Bic ||
                    (this.Bic != null &&
                    this.Bic.Equals(input.Bic))
                ) && 
                (
                    this.Iban == input.Iban ||
                    (this.Iban != null &&
                    this.Iban.Equals(input.Iban))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41 and adds each non-null field as hash * 59 + fieldHash,
            // wrapping on overflow. String hash codes can differ from one run to the next on .NET
            // Core, so this value is only meaningful within one process and must not be stored or
            // sent.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Titulaire != null)
                    hashCode = hashCode * 59 + this.Titulaire.GetHashCode();
                if (this.TitulaireAdresse != null)
                    hashCode = hashCode * 59 + this.TitulaireAdresse.GetHashCode();
                if (this.Domiciliation != null)
                    hashCode = hashCode * 59 + this.Domiciliation.GetHashCode();
                if (this.Bic != null)
                    hashCode = hashCode * 59 + this.Bic.GetHashCode();
                if (this.Iban != null)
                    hashCode = hashCode * 59 + this.Iban.GetHashCode();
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
            // No rule is checked, so this method never yields a validation error.
            yield break;
        }
    }
}
