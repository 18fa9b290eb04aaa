using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Identifiers used when generating the sale documents: the deposit in progress and a list of
    /// document ids, compared by value. The setters are public, so an instance must not change
    /// while stored in a hashed collection.
    /// </summary>
    [DataContract]
    public class JsonInfosGenerationPvi : IEquatable<JsonInfosGenerationPvi>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets DepotIdEnCours
        /// </summary>
        [DataMember(Name="depotIdEnCours", EmitDefaultValue=false)]
        public decimal? DepotIdEnCours { get; set; }

        /// <summary>
        /// Gets or Sets PviIdList
        /// </summary>
        [DataMember(Name="pviIdList", EmitDefaultValue=false)]
        public List<decimal?> PviIdList { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonInfosGenerationPvi" /> class.
        /// </summary>
        /// <param name="depotIdEnCours">DepotIdEnCours.</param>
        /// <param name="pviIdList">PviIdList.</param>
        public JsonInfosGenerationPvi(decimal? depotIdEnCours = default(decimal?), List<decimal?> pviIdList = default(List<decimal?>))
        {
            // The list is stored as given, not copied, so later changes through the caller's
            // reference show up here.
            this.DepotIdEnCours = depotIdEnCours;
            this.PviIdList = pviIdList;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonInfosGenerationPvi {\n");
            sb.Append("  DepotIdEnCours: ").Append(DepotIdEnCours).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name rather
            // than the ids.
            sb.Append("  PviIdList: ").Append(PviIdList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null DepotIdEnCours or PviIdList is omitted from the JSON rather than written as
            // null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonInfosGenerationPvi);
        }

        /// <summary>
        /// Returns true if JsonInfosGenerationPvi instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInfosGenerationPvi to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInfosGenerationPvi input)
        {
            if (input == null)
                return false;

            // DepotIdEnCours uses lifted decimal equality: two nulls match, and 1.0m matches 1.00m
            // because decimal equality ignores trailing zeros. PviIdList matches when both are
            // null, or when both hold the same ids in the same order. Null entries match each
            // other, [1, 2] differs from [2, 1], and an empty list differs from a null one.
            return 
                (
                    this.DepotIdEnCours == input.DepotIdEnCours ||
                    (this.DepotIdEnCours != null &&
                    this.DepotIdEnCours.Equals(input.DepotIdEnCours))
                ) && 
                (
                    this.PviIdList == input.PviIdList ||
                    this.PviIdList != null &&
                    input.PviIdList != null &&
                    this.PviIdList.SequenceEqual(input.PviIdList)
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
                // Seed 41, then hash * 59 + memberHash per non-null member in this order; with
                // both members null the result is 41.
                int hashCode = 41;

                if (this.DepotIdEnCours != null)
                    hashCode = hashCode * 59 + this.DepotIdEnCours.GetHashCode();
                if (this.PviIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PviIdList);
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
            yield break;
        }
    }
}
