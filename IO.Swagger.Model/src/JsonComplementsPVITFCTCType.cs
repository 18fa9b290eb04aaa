using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonComplementsPVITFCTCType
    /// </summary>
    [DataContract]
    public class JsonComplementsPVITFCTCType : IEquatable<JsonComplementsPVITFCTCType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonComplementsPVITFCTCType" /> class.
        /// </summary>
        /// <param name="commun">Commun.</param>
        /// <param name="pVI">PVI.</param>
        /// <param name="tFCTC">TFCTC.</param>
        /// <param name="tCTNRC">TCTNRC.</param>
        public JsonComplementsPVITFCTCType(JsonCommun commun = default(JsonCommun), JsonPVI pVI = default(JsonPVI), JsonTFCTC tFCTC = default(JsonTFCTC), JsonTCTNRC tCTNRC = default(JsonTCTNRC))
        {
            // The four parts are stored by reference. Changing a nested object after construction
            // changes this instance as well, including its Equals result and its hash.
            this.Commun = commun;
            this.PVI = pVI;
            this.TFCTC = tFCTC;
            this.TCTNRC = tCTNRC;
        }
        
        /// <summary>
        /// Gets or Sets Commun
        /// </summary>
        [DataMember(Name="commun", EmitDefaultValue=false)]
        public JsonCommun Commun { get; set; }

        /// <summary>
        /// Gets or Sets PVI
        /// </summary>
        [DataMember(Name="PVI", EmitDefaultValue=false)]
        public JsonPVI PVI { get; set; }

        /// <summary>
        /// Gets or Sets TFCTC
        /// </summary>
        [DataMember(Name="TFCTC", EmitDefaultValue=false)]
        public JsonTFCTC TFCTC { get; set; }

        /// <summary>
        /// Gets or Sets TCTNRC
        /// </summary>
        [DataMember(Name="TCTNRC", EmitDefaultValue=false)]
        public JsonTCTNRC TCTNRC { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonComplementsPVITFCTCType {\n");
            // Each nested part prints through its own ToString, so the output nests the inner
            // class blocks. A null part prints as an empty value.
            sb.Append("  Commun: ").Append(Commun).Append("\n");
            sb.Append("  PVI: ").Append(PVI).Append("\n");
            sb.Append("  TFCTC: ").Append(TFCTC).Append("\n");
            sb.Append("  TCTNRC: ").Append(TCTNRC).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Nested parts serialise under their own DataMember names, and a null part is omitted.
            // An instance with only Commun set carries just the "commun" key.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonComplementsPVITFCTCType);
        }

        /// <summary>
        /// Returns true if JsonComplementsPVITFCTCType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonComplementsPVITFCTCType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonComplementsPVITFCTCType input)
        {
            if (input == null)
                return false;

            // Equality goes only as deep as each part's own Equals. JsonCommun compares its
            // members by value, so two separately built Commun parts with the same contents count
            // as equal. Two null parts also count as equal.
            return 
                (
                    this.Commun == input.Commun ||
                    (this.Commun != null &&
                    this.Commun.Equals(input.Commun))
                ) && 
                (
                    this.PVI == input.PVI ||
                    (this.PVI != null &&
                    this.PVI.Equals(input.PVI))
                ) && 
                (
                    this.TFCTC == input.TFCTC ||
                    (this.TFCTC != null &&
                    this.TFCTC.Equals(input.TFCTC))
                ) && 
                (
                    this.TCTNRC == input.TCTNRC ||
                    (this.TCTNRC != null &&
                    this.TCTNRC.Equals(input.TCTNRC))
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
                // Each non-null part contributes its own GetHashCode. An instance with no parts
                // set hashes to 41. With only Commun set to a part hashing to c, the result is
                // 2419 + c.
                int hashCode = 41;
                if (this.Commun != null)
                    hashCode = hashCode * 59 + this.Commun.GetHashCode();
                if (this.PVI != null)
                    hashCode = hashCode * 59 + this.PVI.GetHashCode();
                if (this.TFCTC != null)
                    hashCode = hashCode * 59 + this.TFCTC.GetHashCode();
                if (this.TCTNRC != null)
                    hashCode = hashCode * 59 + this.TCTNRC.GetHashCode();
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
            // Nested parts are not validated from here. Only the members of this class are
            // considered, and none are checked.
            yield break;
        }
    }
}
