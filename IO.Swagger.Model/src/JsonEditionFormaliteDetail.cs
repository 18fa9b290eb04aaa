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
    /// JsonEditionFormaliteDetail
    /// </summary>
    [DataContract]
    public class JsonEditionFormaliteDetail :  IEquatable<JsonEditionFormaliteDetail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEditionFormaliteDetail" /> class.
        /// </summary>
        /// <param name="Champ1">Champ1.</param>
        /// <param name="Champ2">Champ2.</param>
        /// <param name="Champ3">Champ3.</param>
        /// <param name="Champ4">Champ4.</param>
        /// <param name="Champ5">Champ5.</param>
        public JsonEditionFormaliteDetail(string champ1 = null, string champ2 = null, string champ3 = null, string champ4 = null, string champ5 = null)
        {
            // All five fields are optional strings. A null field is left out of ToJson output
            // because each member is marked EmitDefaultValue=false.
            this.Champ1 = champ1;
            this.Champ2 = champ2;
            this.Champ3 = champ3;
            this.Champ4 = champ4;
            this.Champ5 = champ5;
        }
        
        /// <summary>
        /// Gets or Sets Champ1
        /// </summary>
        [DataMember(Name="champ1", EmitDefaultValue=false)]
        public string Champ1 { get; set; }

        /// <summary>
        /// Gets or Sets Champ2
        /// </summary>
        [DataMember(Name="champ2", EmitDefaultValue=false)]
        public string Champ2 { get; set; }

        /// <summary>
        /// Gets or Sets Champ3
        /// </summary>
        [DataMember(Name="champ3", EmitDefaultValue=false)]
        public string Champ3 { get; set; }

        /// <summary>
        /// Gets or Sets Champ4
        /// </summary>
        [DataMember(Name="champ4", EmitDefaultValue=false)]
        public string Champ4 { get; set; }

        /// <summary>
        /// Gets or Sets Champ5
        /// </summary>
        [DataMember(Name="champ5", EmitDefaultValue=false)]
        public string Champ5 { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null field prints as its label followed by nothing.
            var sb = new StringBuilder();
            sb.Append("class JsonEditionFormaliteDetail {\n");
            sb.Append("  Champ1: ").Append(Champ1).Append("\n");
            sb.Append("  Champ2: ").Append(Champ2).Append("\n");
            sb.Append("  Champ3: ").Append(Champ3).Append("\n");
            sb.Append("  Champ4: ").Append(Champ4).Append("\n");
            sb.Append("  Champ5: ").Append(Champ5).Append("\n");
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
            // Returns false for null and for any object that is not a JsonEditionFormaliteDetail.
            return this.Equals(input as JsonEditionFormaliteDetail);
        }

        /// <summary>
        /// Returns true if JsonEditionFormaliteDetail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEditionFormaliteDetail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEditionFormaliteDetail input)
        {
            if (input == null)
                return false;

            // Strings compare ordinally and case-sensitively, so "a" and "A" differ. Two nulls are
            // equal; null and a value are not. All five fields must match for the result to be
            // true.
            return 
                (
                    this.Champ1 == input.Champ1 ||
                    (this.Champ1 != null &&
                    this.Champ1.Equals(input.Champ1))
                ) && 
                (
                    this.Champ2 == input.Champ2 ||
                    (this.Champ2 != null &&
                    this.Champ2.Equals(input.Champ2))
                ) && 
                (
                    this.Champ3 == input.Champ3 ||
                    (this.Champ3 != null &&
                    this.Champ3.Equals(input.Champ3))
                ) && 
                (
                    this.Champ4 == input.Champ4 ||
                    (this.Champ4 != null &&
                    this.Champ4.Equals(input.Champ4))
                ) && 
                (
                    this.Champ5 == input.Champ5 ||
                    (this.Champ5 != null &&
                    this.Champ5.Equals(input.Champ5))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Seed 41, factor 59, with null fields skipped. With only Champ1 set the result is
            // 2419 + its hash; with all five null it is 41. Equal instances get equal codes, since
            // they have the same null fields and equal strings.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                // Positions are not marked for null fields, so the same text held alone in Champ1
                // or alone in Champ2 hashes alike. Equals still tells the two apart.
                if (this.Champ1 != null)
                    hashCode = hashCode * 59 + this.Champ1.GetHashCode();
                if (this.Champ2 != null)
                    hashCode = hashCode * 59 + this.Champ2.GetHashCode();
                if (this.Champ3 != null)
                    hashCode = hashCode * 59 + this.Champ3.GetHashCode();
                if (this.Champ4 != null)
                    hashCode = hashCode * 59 + this.Champ4.GetHashCode();
                if (this.Champ5 != null)
                    hashCode = hashCode * 59 + this.Champ5.GetHashCode();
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
