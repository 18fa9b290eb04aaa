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
    /// JsonPortailStatistique
    /// </summary>
    [DataContract]
    public class JsonPortailStatistique : IEquatable<JsonPortailStatistique>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPortailStatistique" /> class.
        /// </summary>
        /// <param name="nombreActeSigne">NombreActeSigne.</param>
        /// <param name="nombreActeASigne">NombreActeASigne.</param>
        /// <param name="nombreActeCurrentYear">NombreActeCurrentYear.</param>
        /// <param name="nombreActeLastYear">NombreActeLastYear.</param>
        /// <param name="portailChargeTravailList">PortailChargeTravailList.</param>
        public JsonPortailStatistique(decimal? nombreActeSigne = null, decimal? nombreActeASigne = null, decimal? nombreActeCurrentYear = null, decimal? nombreActeLastYear = null, List<JsonPortailChargeTravail> portailChargeTravailList = null)
        {
            // Every argument is optional and stored unchecked. The workload list is kept by
            // reference, so later changes the caller makes to it show through this object.
            this.NombreActeSigne = nombreActeSigne;
            this.NombreActeASigne = nombreActeASigne;
            this.NombreActeCurrentYear = nombreActeCurrentYear;
            this.NombreActeLastYear = nombreActeLastYear;
            this.PortailChargeTravailList = portailChargeTravailList;
        }
        /// <summary>
        /// Gets or Sets NombreActeSigne
        /// </summary>
        [DataMember(Name="nombreActeSigne", EmitDefaultValue=false)]
        public decimal? NombreActeSigne { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeASigne
        /// </summary>
        [DataMember(Name="nombreActeASigne", EmitDefaultValue=false)]
        public decimal? NombreActeASigne { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeCurrentYear
        /// </summary>
        [DataMember(Name="nombreActeCurrentYear", EmitDefaultValue=false)]
        public decimal? NombreActeCurrentYear { get; set; }
        /// <summary>
        /// Gets or Sets NombreActeLastYear
        /// </summary>
        [DataMember(Name="nombreActeLastYear", EmitDefaultValue=false)]
        public decimal? NombreActeLastYear { get; set; }
        /// <summary>
        /// Gets or Sets PortailChargeTravailList
        /// </summary>
        [DataMember(Name="portailChargeTravailList", EmitDefaultValue=false)]
        public List<JsonPortailChargeTravail> PortailChargeTravailList { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // List<T> does not override ToString, so the workload list prints its type name here.
            // ToJson shows the entries themselves.
            var sb = new StringBuilder();
            sb.Append("class JsonPortailStatistique {\n");
            sb.Append("  NombreActeSigne: ").Append(NombreActeSigne).Append("\n");
            sb.Append("  NombreActeASigne: ").Append(NombreActeASigne).Append("\n");
            sb.Append("  NombreActeCurrentYear: ").Append(NombreActeCurrentYear).Append("\n");
            sb.Append("  NombreActeLastYear: ").Append(NombreActeLastYear).Append("\n");
            sb.Append("  PortailChargeTravailList: ").Append(PortailChargeTravailList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each JsonPortailChargeTravail entry is written under its own DataMember names. Its
            // null members are dropped the same way as the null members here.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // A null, or an object of another type, becomes null through "as" and so compares
            // unequal.
            return this.Equals(obj as JsonPortailStatistique);
        }

        /// <summary>
        /// Returns true if JsonPortailStatistique instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonPortailStatistique to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPortailStatistique other)
        {
            if (other == null)
                return false;

            // The workload list compares entry by entry in order, using
            // JsonPortailChargeTravail.Equals, so each clerc entry compares by value. A null list
            // and an empty list are not equal, and the same entries in a different order are not
            // equal either.
            return 
                (
                    this.NombreActeSigne == other.NombreActeSigne ||
                    this.NombreActeSigne != null &&
                    this.NombreActeSigne.Equals(other.NombreActeSigne)
                ) && 
                (
                    this.NombreActeASigne == other.NombreActeASigne ||
                    this.NombreActeASigne != null &&
                    this.NombreActeASigne.Equals(other.NombreActeASigne)
                ) && 
                (
                    this.NombreActeCurrentYear == other.NombreActeCurrentYear ||
                    this.NombreActeCurrentYear != null &&
                    this.NombreActeCurrentYear.Equals(other.NombreActeCurrentYear)
                ) && 
                (
                    this.NombreActeLastYear == other.NombreActeLastYear ||
                    this.NombreActeLastYear != null &&
                    this.NombreActeLastYear.Equals(other.NombreActeLastYear)
                ) && 
                (
                    this.PortailChargeTravailList == other.PortailChargeTravailList ||
                    this.PortailChargeTravailList != null &&
                    other.PortailChargeTravailList != null &&
                    this.PortailChargeTravailList.SequenceEqual(other.PortailChargeTravailList)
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
                // Null members are skipped, and the rest are folded in the same order as in
                // Equals. When every member is null the result is 41.
                int hash = 41;
                if (this.NombreActeSigne != null)
                    hash = hash * 59 + this.NombreActeSigne.GetHashCode();
                if (this.NombreActeASigne != null)
                    hash = hash * 59 + this.NombreActeASigne.GetHashCode();
                if (this.NombreActeCurrentYear != null)
                    hash = hash * 59 + this.NombreActeCurrentYear.GetHashCode();
                if (this.NombreActeLastYear != null)
                    hash = hash * 59 + this.NombreActeLastYear.GetHashCode();
                if (this.PortailChargeTravailList != null)
                    foreach (var item in this.PortailChargeTravailList)
                        hash = hash * 59 + (item == null ? 0 : item.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so validation through IValidatableObject always passes for this
            // type.
            yield break;
        }
    }

}
