using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonElementComplet
    /// </summary>
    [DataContract]
    public class JsonElementComplet :  IEquatable<JsonElementComplet>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElementComplet" /> class.
        /// </summary>
        /// <param name="Element">Element.</param>
        /// <param name="PagesNombreCache">PagesNombreCache.</param>
        public JsonElementComplet(JsonElement element = null, decimal? pagesNombreCache = null)
        {
            // Element keeps the reference passed in and is not copied. Later changes to that
            // JsonElement show through this wrapper.
            this.Element = element;
            this.PagesNombreCache = pagesNombreCache;
        }
        
        /// <summary>
        /// Gets or Sets Element
        /// </summary>
        [DataMember(Name="element", EmitDefaultValue=false)]
        public JsonElement Element { get; set; }

        /// <summary>
        /// Gets or Sets PagesNombreCache
        /// </summary>
        [DataMember(Name="pagesNombreCache", EmitDefaultValue=false)]
        public decimal? PagesNombreCache { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonElementComplet {\n");
            // Element's own multi-line ToString text is inserted as is, so its nested lines are
            // not indented further. A null Element prints nothing after the label.
            sb.Append("  Element: ").Append(Element).Append("\n");
            sb.Append("  PagesNombreCache: ").Append(PagesNombreCache).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Element serialises as a nested JSON object. A null Element or PagesNombreCache is
            // omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonElementComplet);
        }

        /// <summary>
        /// Returns true if JsonElementComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonElementComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonElementComplet input)
        {
            if (input == null)
                return false;

            // Element is compared by value through JsonElement.Equals, so two wrappers around
            // distinct but field-equal elements are equal.
            return 
                (
                    this.Element == input.Element ||
                    (this.Element != null &&
                    this.Element.Equals(input.Element))
                ) && 
                (
                    this.PagesNombreCache == input.PagesNombreCache ||
                    (this.PagesNombreCache != null &&
                    this.PagesNombreCache.Equals(input.PagesNombreCache))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Element's part comes from JsonElement.GetHashCode, so editing the wrapped element
            // changes this hash as well.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.Element != null)
                    hashCode = hashCode * 59 + this.Element.GetHashCode();
                if (this.PagesNombreCache != null)
                    hashCode = hashCode * 59 + this.PagesNombreCache.GetHashCode();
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
            // No checks are made, so every instance passes validation.
            yield break;
        }
    }
}
