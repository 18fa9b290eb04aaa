using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonActualite : IEquatable<JsonActualite>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActualite" /> class.
        /// </summary>
        public JsonActualite(string creationDate = default(string), string titre = default(string), string url = default(string))
        {
            // The creation date, title and link are stored as given. Url is a plain string and is
            // not parsed or checked as a URI here.
            this.CreationDate = creationDate;
            this.Titre = titre;
            this.Url = url;
        }
        
        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets Titre
        /// </summary>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public string Titre { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActualite {\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  Url: ").Append(Url).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null fields are omitted, and the rest go out under "creationDate", "titre" and
            // "url".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActualite);
        }

        /// <summary>
        /// Returns true if JsonActualite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActualite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActualite input)
        {
            if (input == null)
                return false;

            // All three fields compare as case-sensitive text. Two items with the same title and
            // link but differently written CreationDate values are unequal.
            return 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.Titre == input.Titre ||
                    (this.Titre != null &&
                    this.Titre.Equals(input.Titre))
                ) && 
                (
                    this.Url == input.Url ||
                    (this.Url != null &&
                    this.Url.Equals(input.Url))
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
                // With every field null the hash is 41. With only Titre set it is 2419 plus
                // Titre.GetHashCode().
                int hashCode = 41;
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.Titre != null)
                    hashCode = hashCode * 59 + this.Titre.GetHashCode();
                if (this.Url != null)
                    hashCode = hashCode * 59 + this.Url.GetHashCode();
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
            // Nothing is checked, so an item with no title or link passes.
            yield break;
        }
    }

}
