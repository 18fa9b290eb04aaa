using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using IO.Swagger.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Date split into three text parts. Because the parts are strings, "05" and "5" count as
    /// different values for Equals and hashing. No parsing or range check happens here.
    /// </summary>
    [DataContract]
    public class JsonSpfDGFIPDetailDateDev : IEquatable<JsonSpfDGFIPDetailDateDev>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSpfDGFIPDetailDateDev" /> class.
        /// </summary>
        /// <param name="year">Year.</param>
        /// <param name="month">Month.</param>
        /// <param name="day">Day.</param>
        public JsonSpfDGFIPDetailDateDev(string year = default(string), string month = default(string), string day = default(string))
        {
            // Any part may be null, and the arguments are stored exactly as given.
            this.Year = year;
            this.Month = month;
            this.Day = day;
        }
        
        /// <summary>
        /// Gets or Sets Year
        /// </summary>
        [DataMember(Name="year", EmitDefaultValue=false)]
        public string Year { get; set; }

        /// <summary>
        /// Gets or Sets Month
        /// </summary>
        [DataMember(Name="month", EmitDefaultValue=false)]
        public string Month { get; set; }

        /// <summary>
        /// Gets or Sets Day
        /// </summary>
        [DataMember(Name="day", EmitDefaultValue=false)]
        public string Day { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSpfDGFIPDetailDateDev {\n");
            // Appending a null string adds nothing, so a missing part prints as an empty value
            // after its label.
            sb.Append("  Year: ").Append(Year).Append("\n");
            sb.Append("  Month: ").Append(Month).Append("\n");
            sb.Append("  Day: ").Append(Day).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Member names come from the DataMember attributes. With EmitDefaultValue=false, a
            // null part is left out of the JSON rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any other type, and the typed overload turns that into
            // false.
            return this.Equals(input as JsonSpfDGFIPDetailDateDev);
        }

        /// <summary>
        /// Returns true if JsonSpfDGFIPDetailDateDev instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSpfDGFIPDetailDateDev to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSpfDGFIPDetailDateDev input)
        {
            if (input == null)
                return false;

            // String == compares by value and is true when both sides are null, so two missing
            // parts match. The Equals branch only runs for a non-null left side.
            return 
                (
                    this.Year == input.Year ||
                    (this.Year != null &&
                    this.Year.Equals(input.Year))
                ) && 
                (
                    this.Month == input.Month ||
                    (this.Month != null &&
                    this.Month.Equals(input.Month))
                ) && 
                (
                    this.Day == input.Day ||
                    (this.Day != null &&
                    this.Day.Equals(input.Day))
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
                // Seed 41 and factor 59 fold the parts in order. With only Year set, the result is
                // 41 * 59 + Year's hash, that is 2419 plus that hash. Null parts are skipped, so
                // an instance with all parts null hashes to 41. String hashes may differ between
                // processes, so the value must not be stored.
                int hashCode = 41;
                    if (this.Year != null)
                    hashCode = hashCode * 59 + this.Year.GetHashCode();
                    if (this.Month != null)
                    hashCode = hashCode * 59 + this.Month.GetHashCode();
                    if (this.Day != null)
                    hashCode = hashCode * 59 + this.Day.GetHashCode();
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
            // No rule is checked, so every combination validates, including all parts null.
            yield break;
        }
    }

}
