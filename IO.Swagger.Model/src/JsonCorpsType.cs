using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Message body made of a text part and an image part. Both are optional. Both serialize under
    /// capitalised keys ("TexteCorps", "ImageCorps"), and each is omitted when null.
    /// </summary>
    [DataContract]
    public class JsonCorpsType : IEquatable<JsonCorpsType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCorpsType" /> class.
        /// </summary>
        /// <param name="texteCorps">Texte :(&#x60;txt&#x60;).</param>
        /// <param name="imageCorps">imageCorps.</param>
        public JsonCorpsType(string texteCorps = default(string), JsonImageCorps imageCorps = default(JsonImageCorps))
        {
            // Both parts are stored as given. The body may carry text only, an image only, both,
            // or neither.
            this.TexteCorps = texteCorps;
            this.ImageCorps = imageCorps;
        }
        
        /// <summary>
        /// Texte :(&#x60;txt&#x60;)
        /// </summary>
        /// <value>Texte :(&#x60;txt&#x60;)</value>
        [DataMember(Name="TexteCorps", EmitDefaultValue=false)]
        public string TexteCorps { get; set; }

        /// <summary>
        /// Gets or Sets ImageCorps
        /// </summary>
        [DataMember(Name="ImageCorps", EmitDefaultValue=false)]
        public JsonImageCorps ImageCorps { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCorpsType {\n");
            sb.Append("  TexteCorps: ").Append(TexteCorps).Append("\n");
            // The image part prints through JsonImageCorps's own ToString.
            sb.Append("  ImageCorps: ").Append(ImageCorps).Append("\n");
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
            return this.Equals(input as JsonCorpsType);
        }

        /// <summary>
        /// Returns true if JsonCorpsType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCorpsType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCorpsType input)
        {
            if (input == null)
                return false;

            // Text compares ordinally and case-sensitively. The image part is compared with
            // JsonImageCorps's Equals. Both parts must match.
            return 
                (
                    this.TexteCorps == input.TexteCorps ||
                    (this.TexteCorps != null &&
                    this.TexteCorps.Equals(input.TexteCorps))
                ) && 
                (
                    this.ImageCorps == input.ImageCorps ||
                    (this.ImageCorps != null &&
                    this.ImageCorps.Equals(input.ImageCorps))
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
                // The hash starts at 41, and each non-null part multiplies it by 59 and adds its
                // hash. With only TexteCorps set, to a string whose hash is h, the result is 2419
                // + h. A null part adds nothing.
                int hashCode = 41;
                if (this.TexteCorps != null)
                    hashCode = hashCode * 59 + this.TexteCorps.GetHashCode();
                if (this.ImageCorps != null)
                    hashCode = hashCode * 59 + this.ImageCorps.GetHashCode();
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
            // No constraints are declared, so validation always returns no results.
            yield break;
        }
    }
}
