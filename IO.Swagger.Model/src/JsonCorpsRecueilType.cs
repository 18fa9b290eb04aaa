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
    /// Collection body made of a single image held as a string. The doc comment restricts it to PNG
    /// or JPG, but nothing in this class checks the format.
    /// </summary>
    [DataContract]
    public class JsonCorpsRecueilType : IEquatable<JsonCorpsRecueilType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCorpsRecueilType" /> class.
        /// </summary>
        /// <param name="imageCorps">Image :(.PNG ou .JPG seulement).</param>
        public JsonCorpsRecueilType(string imageCorps = default(string))
        {
            // The image string is stored as given. A null argument leaves it out of the JSON.
            this.ImageCorps = imageCorps;
        }
        
        /// <summary>
        /// Image :(.PNG ou .JPG seulement)
        /// </summary>
        /// <value>Image :(.PNG ou .JPG seulement)</value>
        [DataMember(Name="ImageCorps", EmitDefaultValue=false)]
        public string ImageCorps { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonCorpsRecueilType {\n");
            // The whole image string is appended, so the output grows with the size of the image.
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
            return this.Equals(input as JsonCorpsRecueilType);
        }

        /// <summary>
        /// Returns true if JsonCorpsRecueilType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCorpsRecueilType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCorpsRecueilType input)
        {
            if (input == null)
                return false;

            // The image strings are compared ordinally, character by character. Two encodings of
            // the same picture that differ by a single character are not equal.
            return 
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
                // With an image whose string hash is h, the result is 41 * 59 + h = 2419 + h. With
                // no image, the result is 41.
                int hashCode = 41;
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
            // Validation always returns nothing, so the PNG/JPG rule is not applied here.
            yield break;
        }
    }
}
