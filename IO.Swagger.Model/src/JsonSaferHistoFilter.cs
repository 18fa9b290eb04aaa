using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferHistoFilter
    /// </summary>
    [DataContract]
    public class JsonSaferHistoFilter : IEquatable<JsonSaferHistoFilter>, IValidatableObject
    {
        /// <summary>
        /// The lists are kept by reference, not copied. Later changes the caller makes to them show
        /// up in this filter. Every argument defaults to null.
        /// </summary>
        public JsonSaferHistoFilter(decimal? saferId = null, List<string> types = null, string startDate = null, string endDate = null, List<JsonEtatHisto> etats = null, List<string> saferCodes = null)
        {
            this.SaferId = saferId;
            this.Types = types;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.Etats = etats;
            this.SaferCodes = saferCodes;
        }
        
        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public decimal? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets Types
        /// </summary>
        [DataMember(Name="types", EmitDefaultValue=false)]
        public List<string> Types { get; set; }

        /// <summary>
        /// Gets or Sets StartDate
        /// </summary>
        [DataMember(Name="startDate", EmitDefaultValue=false)]
        public string StartDate { get; set; }

        /// <summary>
        /// Gets or Sets EndDate
        /// </summary>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public string EndDate { get; set; }

        /// <summary>
        /// Gets or Sets Etats
        /// </summary>
        [DataMember(Name="etats", EmitDefaultValue=false)]
        public List<JsonEtatHisto> Etats { get; set; }

        /// <summary>
        /// Gets or Sets SaferCodes
        /// </summary>
        [DataMember(Name="saferCodes", EmitDefaultValue=false)]
        public List<string> SaferCodes { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSaferHistoFilter {\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            // Appending a list uses List<T>.ToString, which shows the type name, not the items.
            sb.Append("  Types: ").Append(Types).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  Etats: ").Append(Etats).Append("\n");
            sb.Append("  SaferCodes: ").Append(SaferCodes).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null lists and dates are omitted from the JSON. An empty list is not null, so it is
            // written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSaferHistoFilter);
        }

        /// <summary>
        /// Returns true if JsonSaferHistoFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferHistoFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferHistoFilter input)
        {
            if (input == null)
                return false;

            // A list matches when both sides are the same reference, or both are non-null with the
            // same items in the same order. A null list does not equal an empty one, and ["a","b"]
            // does not equal ["b","a"]. Etats items use JsonEtatHisto's own equality.
            return 
                (
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.Types == input.Types ||
                    this.Types != null &&
                    input.Types != null &&
                    this.Types.SequenceEqual(input.Types)
                ) && 
                (
                    this.StartDate == input.StartDate ||
                    (this.StartDate != null &&
                    this.StartDate.Equals(input.StartDate))
                ) && 
                (
                    this.EndDate == input.EndDate ||
                    (this.EndDate != null &&
                    this.EndDate.Equals(input.EndDate))
                ) && 
                (
                    this.Etats == input.Etats ||
                    this.Etats != null &&
                    input.Etats != null &&
                    this.Etats.SequenceEqual(input.Etats)
                ) && 
                (
                    this.SaferCodes == input.SaferCodes ||
                    this.SaferCodes != null &&
                    input.SaferCodes != null &&
                    this.SaferCodes.SequenceEqual(input.SaferCodes)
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
                // Same 41/59 fold as the other records. Each non-null member contributes its own
                // GetHashCode.
                int hashCode = 41;
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.Types != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Types);
                if (this.StartDate != null)
                    hashCode = hashCode * 59 + this.StartDate.GetHashCode();
                if (this.EndDate != null)
                    hashCode = hashCode * 59 + this.EndDate.GetHashCode();
                if (this.Etats != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Etats);
                if (this.SaferCodes != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SaferCodes);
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
            // No checks are made here, including on StartDate and EndDate.
            yield break;
        }
    }
}
