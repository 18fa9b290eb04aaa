using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonVoie
    /// </summary>
    [DataContract]
    public class JsonVoie : IEquatable<JsonVoie>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonVoie" /> class.
        /// </summary>
        /// <param name="numero">numero.</param>
        /// <param name="extensionNumero">extensionNumero.</param>
        /// <param name="typeVoie">typeVoie.</param>
        /// <param name="voie">voie.</param>
        public JsonVoie(decimal? numero = default(decimal?), JsonEnumComplementNumeroVoie extensionNumero = default(JsonEnumComplementNumeroVoie), string typeVoie = default(string), string voie = default(string))
        {
            // All four fields are optional and stay null when omitted. Because the class carries
            // [DataContract], only members marked [DataMember] reach the JSON, under the names
            // given there.
            this.Numero = numero;
            this.ExtensionNumero = extensionNumero;
            this.TypeVoie = typeVoie;
            this.Voie = voie;
        }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// Gets or Sets ExtensionNumero
        /// </summary>
        [DataMember(Name = "extensionNumero", EmitDefaultValue = false)]
        public JsonEnumComplementNumeroVoie ExtensionNumero { get; set; }

        /// <summary>
        /// Gets or Sets TypeVoie
        /// </summary>
        [DataMember(Name = "typeVoie", EmitDefaultValue = false)]
        public string TypeVoie { get; set; }

        /// <summary>
        /// Gets or Sets Voie
        /// </summary>
        [DataMember(Name = "voie", EmitDefaultValue = false)]
        public string Voie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonVoie {\n");
            // Appending a null Numero writes nothing, so the line reads "  Numero: " with no value
            // after the label.
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  ExtensionNumero: ").Append(ExtensionNumero).Append("\n");
            sb.Append("  TypeVoie: ").Append(TypeVoie).Append("\n");
            sb.Append("  Voie: ").Append(Voie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are left out of the JSON because EmitDefaultValue is false. A Numero of
            // 0 is still written, since the default of decimal? is null, not 0.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonVoie);
        }

        /// <summary>
        /// Returns true if JsonVoie instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonVoie to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonVoie input)
        {
            // A null argument is never equal. Through Equals(object), neither is any object that
            // is not a JsonVoie.
            if (input == null)
                return false;

            // The == test covers the case where both sides are null. Strings then compare
            // ordinally and case-sensitively, so "Rue" and "RUE" differ.
            return 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.ExtensionNumero == input.ExtensionNumero ||
                    (this.ExtensionNumero != null &&
                    this.ExtensionNumero.Equals(input.ExtensionNumero))
                ) && 
                (
                    this.TypeVoie == input.TypeVoie ||
                    (this.TypeVoie != null &&
                    this.TypeVoie.Equals(input.TypeVoie))
                ) && 
                (
                    this.Voie == input.Voie ||
                    (this.Voie != null &&
                    this.Voie.Equals(input.Voie))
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
                // The seed is 41, and each non-null field multiplies by 59 before adding its hash.
                // A null field adds nothing, so with only Voie set the result is 41 * 59 +
                // Voie.GetHashCode() = 2419 + that hash.
                int hashCode = 41;
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.ExtensionNumero != null)
                    hashCode = hashCode * 59 + this.ExtensionNumero.GetHashCode();
                if (this.TypeVoie != null)
                    hashCode = hashCode * 59 + this.TypeVoie.GetHashCode();
                if (this.Voie != null)
                    hashCode = hashCode * 59 + this.Voie.GetHashCode();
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
            // No rule is checked, so validation passes for any values, nulls included.
            yield break;
        }
    }

}
