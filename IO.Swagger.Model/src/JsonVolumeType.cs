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
    /// JsonVolumeType
    /// </summary>
    [DataContract]
    public class JsonVolumeType : IEquatable<JsonVolumeType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonVolumeType" /> class.
        /// </summary>
        /// <param name="numero">numero.</param>
        /// <param name="cadastre">cadastre.</param>
        /// <param name="id">id.</param>
        public JsonVolumeType(string numero = default(string), List<JsonElementReferenceType> cadastre = default(List<JsonElementReferenceType>), string id = default(string))
        {
            // All three values are optional. The Cadastre list is kept by reference, so later
            // edits to the caller's list change this object.
            this.Numero = numero;
            this.Cadastre = cadastre;
            this.Id = id;
        }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Cadastre
        /// </summary>
        [DataMember(Name = "cadastre", EmitDefaultValue = false)]
        public List<JsonElementReferenceType> Cadastre { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonVolumeType {\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            // This prints the list's type name, not its elements. A null list prints nothing.
            sb.Append("  Cadastre: ").Append(Cadastre).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted because EmitDefaultValue is false. An empty Cadastre list
            // still appears as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonVolumeType);
        }

        /// <summary>
        /// Returns true if JsonVolumeType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonVolumeType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonVolumeType input)
        {
            if (input == null)
                return false;

            // Id counts like any other field, so two instances with the same Id but a different
            // Numero are not equal. Cadastre must hold equal elements in the same order, and null
            // differs from an empty list.
            return 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Cadastre == input.Cadastre ||
                    this.Cadastre != null &&
                    input.Cadastre != null &&
                    this.Cadastre.SequenceEqual(input.Cadastre)
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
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
                // The seed is 41, and each non-null field multiplies by 59 before adding its hash,
                // wrapping on overflow. With only Numero set the result is 41 * 59 +
                // Numero.GetHashCode() = 2419 + that hash.
                int hashCode = 41;
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Cadastre != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Cadastre);
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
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
