using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// PartenaireQueriesRenseignementRenseignementsDto
    /// </summary>
    [DataContract]
    public class PartenaireQueriesRenseignementRenseignementsDto : IEquatable<PartenaireQueriesRenseignementRenseignementsDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PartenaireQueriesRenseignementRenseignementsDto" /> class.
        /// </summary>
        /// <param name="renseignement1">Renseignement1.</param>
        /// <param name="renseignement2">Renseignement2.</param>
        /// <param name="renseignement3">Renseignement3.</param>
        public PartenaireQueriesRenseignementRenseignementsDto(CommonDtoBaseValeurMetierDto renseignement1 = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto renseignement2 = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto renseignement3 = default(CommonDtoBaseValeurMetierDto))
        {
            Renseignement1 = renseignement1;
            Renseignement2 = renseignement2;
            Renseignement3 = renseignement3;
        }
        
        /// <summary>
        /// Gets or Sets Renseignement1
        /// </summary>
        [DataMember(Name="renseignement1", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Renseignement1 { get; set; }
        /// <summary>
        /// Gets or Sets Renseignement2
        /// </summary>
        [DataMember(Name="renseignement2", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Renseignement2 { get; set; }
        /// <summary>
        /// Gets or Sets Renseignement3
        /// </summary>
        [DataMember(Name="renseignement3", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Renseignement3 { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class PartenaireQueriesRenseignementRenseignementsDto {\n");
            // A null member appends nothing, leaving the label followed by an empty value.
            sb.Append("  Renseignement1: ").Append(Renseignement1).Append("\n");
            sb.Append("  Renseignement2: ").Append(Renseignement2).Append("\n");
            sb.Append("  Renseignement3: ").Append(Renseignement3).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft uses the DataMember names, and EmitDefaultValue=false leaves out null
            // properties, so an instance with all three null serializes as an empty object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null or other types, so those compare unequal.
            return this.Equals(input as PartenaireQueriesRenseignementRenseignementsDto);
        }

        /// <summary>
        /// Returns true if PartenaireQueriesRenseignementRenseignementsDto instances are equal
        /// </summary>
        /// <param name="input">Instance of PartenaireQueriesRenseignementRenseignementsDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PartenaireQueriesRenseignementRenseignementsDto input)
        {
            if (input == null)
                return false;

            // Each pair matches when the == test holds, which covers both being null, or when this
            // side is non-null and its Equals accepts the other. A null on only one side makes the
            // whole result false.
            return 
                (
                    this.Renseignement1 == input.Renseignement1 ||
                    (this.Renseignement1 != null &&
                    this.Renseignement1.Equals(input.Renseignement1))
                ) && 
                (
                    this.Renseignement2 == input.Renseignement2 ||
                    (this.Renseignement2 != null &&
                    this.Renseignement2.Equals(input.Renseignement2))
                ) && 
                (
                    this.Renseignement3 == input.Renseignement3 ||
                    (this.Renseignement3 != null &&
                    this.Renseignement3.Equals(input.Renseignement3))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The repeated multiply by 59 can exceed the int range, and unchecked makes it wrap
            // even in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Null properties are skipped, so the hash stays consistent with Equals as long as
                // each member's hash agrees with its own Equals. With all three null the result is
                // 41. With only Renseignement1 set to a value hashing to h, it is 41 * 59 + h =
                // 2419 + h. Setting only Renseignement2 to that same value gives the same hash,
                // but Equals still tells the two apart.
                int hashCode = 41;
                if (this.Renseignement1 != null)
                    hashCode = hashCode * 59 + this.Renseignement1.GetHashCode();
                if (this.Renseignement2 != null)
                    hashCode = hashCode * 59 + this.Renseignement2.GetHashCode();
                if (this.Renseignement3 != null)
                    hashCode = hashCode * 59 + this.Renseignement3.GetHashCode();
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
            // No results are ever produced, so every instance passes, including one with all three
            // null.
            yield break;
        }
    }
}
