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
    public partial class JsonActeType : IEquatable<JsonActeType>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeType" /> class.
        /// </summary>
        public JsonActeType(JsonDonneesSigneesCommunesType donneesSigneesCommunes = default(JsonDonneesSigneesCommunesType), JsonDonneesSigneesNIType donneesSigneesNI = default(JsonDonneesSigneesNIType), string id = default(string))
        {
            // Both nested records and the id default to null and are stored as passed, so an
            // envelope may hold neither part.
            this.DonneesSigneesCommunes = donneesSigneesCommunes;
            this.DonneesSigneesNI = donneesSigneesNI;
            this.Id = id;
        }
        
        /// <summary>
        /// Gets or Sets DonneesSigneesCommunes
        /// </summary>
        [DataMember(Name="DonneesSigneesCommunes", EmitDefaultValue=false)]
        public JsonDonneesSigneesCommunesType DonneesSigneesCommunes { get; set; }

        /// <summary>
        /// Gets or Sets DonneesSigneesNI
        /// </summary>
        [DataMember(Name="DonneesSigneesNI", EmitDefaultValue=false)]
        public JsonDonneesSigneesNIType DonneesSigneesNI { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeType {\n");
            // A nested record is printed as its own ToString returns it, inserted without
            // indentation. A null one leaves the label line empty.
            sb.Append("  DonneesSigneesCommunes: ").Append(DonneesSigneesCommunes).Append("\n");
            sb.Append("  DonneesSigneesNI: ").Append(DonneesSigneesNI).Append("\n");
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
            // The nested records go out under "DonneesSigneesCommunes" and "DonneesSigneesNI",
            // capitalized unlike "id", because every key comes from its DataMember name. Renaming
            // a property therefore leaves the wire name unchanged. Null parts are omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActeType);
        }

        /// <summary>
        /// Returns true if JsonActeType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeType input)
        {
            if (input == null)
                return false;

            // A nested record matches first through == and otherwise through its own Equals, so
            // this comparison is only as deep as those types make it.
            return 
                (
                    this.DonneesSigneesCommunes == input.DonneesSigneesCommunes ||
                    (this.DonneesSigneesCommunes != null &&
                    this.DonneesSigneesCommunes.Equals(input.DonneesSigneesCommunes))
                ) && 
                (
                    this.DonneesSigneesNI == input.DonneesSigneesNI ||
                    (this.DonneesSigneesNI != null &&
                    this.DonneesSigneesNI.Equals(input.DonneesSigneesNI))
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
                int hashCode = 41;
                // The nested records add their own hash codes. This hash stays consistent with
                // Equals only if theirs agree with their own Equals.
                if (this.DonneesSigneesCommunes != null)
                    hashCode = hashCode * 59 + this.DonneesSigneesCommunes.GetHashCode();
                if (this.DonneesSigneesNI != null)
                    hashCode = hashCode * 59 + this.DonneesSigneesNI.GetHashCode();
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
            // Nothing is checked here, and the nested records are not validated through this
            // method.
            yield break;
        }
    }

}
