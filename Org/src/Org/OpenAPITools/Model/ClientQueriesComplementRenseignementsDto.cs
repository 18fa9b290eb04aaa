using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{ 
    /// <summary>
    /// Les renseignements du tiers
    /// </summary>
    [DataContract]
    public partial class ClientQueriesComplementRenseignementsDto : IEquatable<ClientQueriesComplementRenseignementsDto>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesComplementRenseignementsDto" /> class.
        /// </summary>
        /// <param name="renseignement1">renseignement1.</param>
        /// <param name="renseignement2">renseignement2.</param>
        /// <param name="renseignement3">renseignement3.</param>
        /// <param name="renseignement4">renseignement4.</param>
        /// <param name="renseignement5">renseignement5.</param>
        public ClientQueriesComplementRenseignementsDto(CommonDtoBaseValeurMetierDto renseignement1 = null, CommonDtoBaseValeurMetierDto renseignement2 = null, CommonDtoBaseValeurMetierDto renseignement3 = null, CommonDtoBaseValeurMetierDto renseignement4 = null, CommonDtoBaseValeurMetierDto renseignement5 = null)
        {
            // Each of the five slots is optional and is stored by reference. A slot left null is
            // neither written to JSON nor counted in the hash.
            this.Renseignement1 = renseignement1;
            this.Renseignement2 = renseignement2;
            this.Renseignement3 = renseignement3;
            this.Renseignement4 = renseignement4;
            this.Renseignement5 = renseignement5;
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
        /// Gets or Sets Renseignement4
        /// </summary>
        [DataMember(Name="renseignement4", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Renseignement4 { get; set; }

        /// <summary>
        /// Gets or Sets Renseignement5
        /// </summary>
        [DataMember(Name="renseignement5", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Renseignement5 { get; set; }


        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Empty slots print as a bare label, so all five lines always appear, in slot order.
            var sb = new StringBuilder();
            sb.Append("class ClientQueriesComplementRenseignementsDto {\n");
            sb.Append("  Renseignement1: ").Append(Renseignement1).Append("\n");
            sb.Append("  Renseignement2: ").Append(Renseignement2).Append("\n");
            sb.Append("  Renseignement3: ").Append(Renseignement3).Append("\n");
            sb.Append("  Renseignement4: ").Append(Renseignement4).Append("\n");
            sb.Append("  Renseignement5: ").Append(Renseignement5).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Every member has EmitDefaultValue=false, so null slots are omitted and an instance
            // with no slots set serialises as an empty object.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type, or null, fails the cast and yields false.
            return this.Equals(input as ClientQueriesComplementRenseignementsDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesComplementRenseignementsDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesComplementRenseignementsDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesComplementRenseignementsDto input)
        {
            if (input == null)
                return false;

            // Slots are compared position by position, so the same value held in slot 1 and in
            // slot 2 does not match. Two null slots count as equal. Set slots compare through
            // their own Equals.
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
                ) && 
                (
                    this.Renseignement4 == input.Renseignement4 ||
                    (this.Renseignement4 != null &&
                    this.Renseignement4.Equals(input.Renseignement4))
                ) && 
                (
                    this.Renseignement5 == input.Renseignement5 ||
                    (this.Renseignement5 != null &&
                    this.Renseignement5.Equals(input.Renseignement5))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping on overflow is intended here, because the running product leaves int range
            // after a few slots.
            unchecked // Overflow is fine, just wrap
            {
                // With every slot null the hash is 41, the same as for any other empty instance,
                // which agrees with Equals.
                int hashCode = 41;
                // Null slots are skipped. An instance with only slot 1 set and one with only slot
                // 2 set to the same value therefore hash alike. This is only a collision, since
                // Equals still separates them.
                if (this.Renseignement1 != null)
                    hashCode = hashCode * 59 + this.Renseignement1.GetHashCode();
                if (this.Renseignement2 != null)
                    hashCode = hashCode * 59 + this.Renseignement2.GetHashCode();
                if (this.Renseignement3 != null)
                    hashCode = hashCode * 59 + this.Renseignement3.GetHashCode();
                if (this.Renseignement4 != null)
                    hashCode = hashCode * 59 + this.Renseignement4.GetHashCode();
                if (this.Renseignement5 != null)
                    hashCode = hashCode * 59 + this.Renseignement5.GetHashCode();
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
            // No checks run, so validation always succeeds.
            yield break;
        }
    }
}
