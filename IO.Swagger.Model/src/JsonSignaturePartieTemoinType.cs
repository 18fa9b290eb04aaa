using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSignaturePartieTemoinType
    /// </summary>
    [DataContract]
    public class JsonSignaturePartieTemoinType :  IEquatable<JsonSignaturePartieTemoinType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSignaturePartieTemoinType" /> class.
        /// </summary>
        /// <param name="dateRecueil">dateRecueil.</param>
        /// <param name="lieuRecueil">lieuRecueil.</param>
        /// <param name="imageSignature">imageSignature.</param>
        /// <param name="id">id.</param>
        public JsonSignaturePartieTemoinType(decimal? dateRecueil = default(decimal?), string lieuRecueil = default(string), JsonImageSignature imageSignature = default(JsonImageSignature), object id = default(object))
        {
            // Every argument is optional. ImageSignature and Id are stored by reference and shared
            // with the caller.
            this.DateRecueil = dateRecueil;
            this.LieuRecueil = lieuRecueil;
            this.ImageSignature = imageSignature;
            // Id accepts any object. Its JSON key is lowercase "id", while the other three keys
            // are capitalized, exactly as the attributes give them.
            this.Id = id;
        }
        
        /// <summary>
        /// Gets or Sets DateRecueil
        /// </summary>
        [DataMember(Name="DateRecueil", EmitDefaultValue=false)]
        public decimal? DateRecueil { get; set; }
        /// <summary>
        /// Gets or Sets LieuRecueil
        /// </summary>
        [DataMember(Name="LieuRecueil", EmitDefaultValue=false)]
        public string LieuRecueil { get; set; }
        /// <summary>
        /// Gets or Sets ImageSignature
        /// </summary>
        [DataMember(Name="ImageSignature", EmitDefaultValue=false)]
        public JsonImageSignature ImageSignature { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public object Id { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSignaturePartieTemoinType {\n");
            // DateRecueil is a decimal and prints with the current culture's decimal separator, so
            // 1.5 may appear as "1,5".
            sb.Append("  DateRecueil: ").Append(DateRecueil).Append("\n");
            sb.Append("  LieuRecueil: ").Append(LieuRecueil).Append("\n");
            sb.Append("  ImageSignature: ").Append(ImageSignature).Append("\n");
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
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSignaturePartieTemoinType);
        }

        /// <summary>
        /// Returns true if JsonSignaturePartieTemoinType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSignaturePartieTemoinType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSignaturePartieTemoinType input)
        {
            if (input == null)
                return false;

            // Id is typed object, so == compares references. Two boxed 5s fail it, and the runtime
            // type's Equals then returns true. DateRecueil values 1.0 and 1.00 compare equal.
            return 
                (
                    this.DateRecueil == input.DateRecueil ||
                    (this.DateRecueil != null &&
                    this.DateRecueil.Equals(input.DateRecueil))
                ) && 
                (
                    this.LieuRecueil == input.LieuRecueil ||
                    (this.LieuRecueil != null &&
                    this.LieuRecueil.Equals(input.LieuRecueil))
                ) && 
                (
                    this.ImageSignature == input.ImageSignature ||
                    (this.ImageSignature != null &&
                    this.ImageSignature.Equals(input.ImageSignature))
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
                // Example: with only LieuRecueil set to a string hashing to h, the result is 41 *
                // 59 + h = 2419 + h; with nothing set it is 41.
                var hashCode = 41;
                if (this.DateRecueil != null)
                    hashCode = hashCode * 59 + this.DateRecueil.GetHashCode();
                if (this.LieuRecueil != null)
                    hashCode = hashCode * 59 + this.LieuRecueil.GetHashCode();
                if (this.ImageSignature != null)
                    hashCode = hashCode * 59 + this.ImageSignature.GetHashCode();
                // Id contributes the hash of its runtime type, so two Ids that Equals treats as
                // equal must hash alike for lookups to work.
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
            // No constraints are declared, so validation always succeeds.
            yield break;
        }
    }
}
