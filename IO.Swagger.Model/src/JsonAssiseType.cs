using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonAssiseType
    /// </summary>
    [DataContract]
    public class JsonAssiseType : IEquatable<JsonAssiseType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAssiseType" /> class.
        /// </summary>
        /// <param name="Cadastre">Cadastre.</param>
        /// <param name="Volume">Volume.</param>
        public JsonAssiseType(List<JsonElementReferenceType> cadastre = default(List<JsonElementReferenceType>), List<JsonElementReferenceType> volume = default(List<JsonElementReferenceType>))
        {
            // The lists are stored by reference. Later changes the caller makes to them show up in
            // this instance's Equals, ToString and ToJson.
            this.Cadastre = cadastre;
            this.Volume = volume;
        }

        /// <summary>
        /// Gets or Sets Cadastre
        /// </summary>
        [DataMember(Name="cadastre", EmitDefaultValue=false)]
        public List<JsonElementReferenceType> Cadastre { get; set; }

        /// <summary>
        /// Gets or Sets Volume
        /// </summary>
        [DataMember(Name="volume", EmitDefaultValue=false)]
        public List<JsonElementReferenceType> Volume { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAssiseType {\n");
            // Appending a list writes List<T>.ToString, which is the type name, so the elements do
            // not appear here. ToJson lists them.
            sb.Append("  Cadastre: ").Append(Cadastre).Append("\n");
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null lists are omitted from the JSON, while an empty list is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAssiseType);
        }

        /// <summary>
        /// Returns true if JsonAssiseType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAssiseType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAssiseType input)
        {
            if (input == null)
                return false;

            // A null list equals only a null list, and an empty list does not equal null. Non-null
            // lists compare element by element, in order, using JsonElementReferenceType's Equals.
            // The same references in a different order make the instances unequal.
            return 
                (
                    this.Cadastre == input.Cadastre ||
                    this.Cadastre != null &&
                    input.Cadastre != null &&
                    this.Cadastre.SequenceEqual(input.Cadastre)
                ) && 
                (
                    this.Volume == input.Volume ||
                    this.Volume != null &&
                    input.Volume != null &&
                    this.Volume.SequenceEqual(input.Volume)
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
                if (this.Cadastre != null)
                    foreach (var item in this.Cadastre)
                        hashCode = hashCode * 59 + (item == null ? 0 : item.GetHashCode());
                if (this.Volume != null)
                    foreach (var item in this.Volume)
                        hashCode = hashCode * 59 + (item == null ? 0 : item.GetHashCode());
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked, not even that a list is non-empty, so any instance passes.
            yield break;
        }
    }
}
