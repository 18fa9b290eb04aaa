using System;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// BureauAnnexe
    /// </summary>
    [DataContract]
    public class JsonBureauAnnexe : IEquatable<JsonBureauAnnexe>, IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBureauAnnexe" /> class.
        /// </summary>
        /// <param name="lettre">lettre.</param>
        /// <param name="nom">nom.</param>
        /// <param name="email">email.</param>
        /// <param name="adresse">adresse.</param>
        public JsonBureauAnnexe(string lettre = null, string nom = null, string email = null, JsonAdresse adresse = null) {
            // All four members are optional. Any left null is omitted from the JSON, and the
            // address object is kept by reference.
            Lettre = lettre;
            Nom = nom;
            Email = email;
            Adresse = adresse;
        }

        /// <summary>
        /// Gets or Sets Lettre
        /// </summary>
        [DataMember(Name = "lettre", EmitDefaultValue = false)]
        public string Lettre { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name = "nom", EmitDefaultValue = false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name = "adresse", EmitDefaultValue = false)]
        public JsonAdresse Adresse { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class JsonBureauAnnexe {\n");
            // Adresse prints through JsonAdresse's own ToString. A null member prints as nothing
            // after its label.
            sb.Append("  Lettre: ").Append(Lettre).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // JSON keys come from the DataMember names "lettre", "nom", "email" and "adresse", not
            // from the C# property names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as JsonBureauAnnexe);
        }

        /// <summary>
        /// Returns true if JsonBureauAnnexe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBureauAnnexe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBureauAnnexe input) {
            if (input == null)
                return false;

            // Strings compare case-sensitively, so two emails differing only in letter case are
            // unequal. Adresse compares through JsonAdresse.Equals, and null equals only null.
            return
                (
                    this.Lettre == input.Lettre ||
                    (this.Lettre != null &&
                    this.Lettre.Equals(input.Lettre))
                ) &&
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) &&
                (
                    this.Email == input.Email ||
                    (this.Email != null &&
                    this.Email.Equals(input.Email))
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Members are folded in the order Lettre, Nom, Email, Adresse, and null ones are
                // skipped. With only Lettre set, the hash is 41 * 59 + Lettre hash, which is 2419
                // + Lettre hash.
                int hashCode = 41;
                if (this.Lettre != null)
                    hashCode = hashCode * 59 + this.Lettre.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Email != null)
                    hashCode = hashCode * 59 + this.Email.GetHashCode();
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // Makes no checks of its own and always yields an empty sequence.
            yield break;
        }
    }
}
