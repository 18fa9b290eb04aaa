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
    /// Statutes record whose four fields are typed as Object, so each holds whatever value it is
    /// given. Printing, equality and hashing all depend on each value's runtime type.
    /// </summary>
    [DataContract]
    public class JsonStatuts : IEquatable<JsonStatuts>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonStatuts" /> class.
        /// </summary>
        /// <param name="dateDepot">DateDepot.</param>
        /// <param name="lieuDepot">LieuDepot.</param>
        /// <param name="datePublicationJO">DatePublicationJO.</param>
        /// <param name="dateRUP">DateRUP.</param>
        public JsonStatuts(Object dateDepot = default(Object), Object lieuDepot = default(Object), Object datePublicationJO = default(Object), Object dateRUP = default(Object))
        {
            // Values are stored as passed, with no type check or conversion.
            this.DateDepot = dateDepot;
            this.LieuDepot = lieuDepot;
            this.DatePublicationJO = datePublicationJO;
            this.DateRUP = dateRUP;
        }
        
        /// <summary>
        /// Gets or Sets DateDepot
        /// </summary>
        [DataMember(Name="dateDepot", EmitDefaultValue=false)]
        public Object DateDepot { get; set; }

        /// <summary>
        /// Gets or Sets LieuDepot
        /// </summary>
        [DataMember(Name="lieuDepot", EmitDefaultValue=false)]
        public Object LieuDepot { get; set; }

        /// <summary>
        /// Gets or Sets DatePublicationJO
        /// </summary>
        [DataMember(Name="datePublicationJO", EmitDefaultValue=false)]
        public Object DatePublicationJO { get; set; }

        /// <summary>
        /// Gets or Sets DateRUP
        /// </summary>
        [DataMember(Name="dateRUP", EmitDefaultValue=false)]
        public Object DateRUP { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonStatuts {\n");
            // Append(object) uses the value's own ToString, and a null value prints as empty.
            sb.Append("  DateDepot: ").Append(DateDepot).Append("\n");
            sb.Append("  LieuDepot: ").Append(LieuDepot).Append("\n");
            sb.Append("  DatePublicationJO: ").Append(DatePublicationJO).Append("\n");
            sb.Append("  DateRUP: ").Append(DateRUP).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each field is serialized according to its runtime type, and null fields are omitted.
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
            return this.Equals(input as JsonStatuts);
        }

        /// <summary>
        /// Returns true if JsonStatuts instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonStatuts to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonStatuts input)
        {
            if (input == null)
                return false;

            // On Object, == is a reference check, so it only catches the same instance or two
            // nulls. Otherwise the left value's virtual Equals decides. Values of different
            // runtime types stay unequal, for example a boxed int 5 and a boxed long 5, or 5 and
            // "5".
            return 
                (
                    this.DateDepot == input.DateDepot ||
                    (this.DateDepot != null &&
                    this.DateDepot.Equals(input.DateDepot))
                ) && 
                (
                    this.LieuDepot == input.LieuDepot ||
                    (this.LieuDepot != null &&
                    this.LieuDepot.Equals(input.LieuDepot))
                ) && 
                (
                    this.DatePublicationJO == input.DatePublicationJO ||
                    (this.DatePublicationJO != null &&
                    this.DatePublicationJO.Equals(input.DatePublicationJO))
                ) && 
                (
                    this.DateRUP == input.DateRUP ||
                    (this.DateRUP != null &&
                    this.DateRUP.Equals(input.DateRUP))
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
                    // Each value contributes its own GetHashCode under seed 41 and factor 59. With
                    // only DateDepot set, the result is 2419 plus that value's hash.
                    if (this.DateDepot != null)
                    hashCode = hashCode * 59 + this.DateDepot.GetHashCode();
                    if (this.LieuDepot != null)
                    hashCode = hashCode * 59 + this.LieuDepot.GetHashCode();
                    if (this.DatePublicationJO != null)
                    hashCode = hashCode * 59 + this.DatePublicationJO.GetHashCode();
                    if (this.DateRUP != null)
                    hashCode = hashCode * 59 + this.DateRUP.GetHashCode();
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
            // No rule is checked, so any values, including all nulls, validate.
            yield break;
        }
    }

}
