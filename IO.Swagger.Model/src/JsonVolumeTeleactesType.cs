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
    /// JsonVolumeTeleactesType
    /// </summary>
    [DataContract]
    public class JsonVolumeTeleactesType : IEquatable<JsonVolumeTeleactesType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonVolumeTeleactesType" /> class.
        /// </summary>
        /// <param name="cadastre">cadastre.</param>
        /// <param name="numero">numero.</param>
        public JsonVolumeTeleactesType(List<JsonReferenceCadastraleTeleactesType> cadastre = default(List<JsonReferenceCadastraleTeleactesType>), string numero = default(string))
        {
            // Cadastre keeps the caller's list instance, not a copy, so edits to that list after
            // construction change this object and its equality.
            this.Cadastre = cadastre;
            this.Numero = numero;
        }

        /// <summary>
        /// Gets or Sets Cadastre
        /// </summary>
        [DataMember(Name = "cadastre", EmitDefaultValue = false)]
        public List<JsonReferenceCadastraleTeleactesType> Cadastre { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public string Numero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonVolumeTeleactesType {\n");
            // List.ToString gives the type name, not the references it holds. A null list prints
            // nothing.
            sb.Append("  Cadastre: ").Append(Cadastre).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null Cadastre or Numero is left out of the JSON. An empty Cadastre list is not
            // null and is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonVolumeTeleactesType);
        }

        /// <summary>
        /// Returns true if JsonVolumeTeleactesType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonVolumeTeleactesType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonVolumeTeleactesType input)
        {
            if (input == null)
                return false;

            // Cadastre matches only when the items are equal one by one, in the same order, using
            // each element's own Equals. A null list and an empty list are not equal. Numero
            // compares ordinally and case-sensitively.
            return 
                (
                    this.Cadastre == input.Cadastre ||
                    this.Cadastre != null &&
                    input.Cadastre != null &&
                    this.Cadastre.SequenceEqual(input.Cadastre)
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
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
                // With both fields null the result stays 41.
                int hashCode = 41;
                if (this.Cadastre != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Cadastre);
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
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
