using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonLienPersonnesFilter
    /// </summary>
    [DataContract]
    public class JsonLienPersonnesFilter : IEquatable<JsonLienPersonnesFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLienPersonnesFilter" /> class.
        /// </summary>
        /// <param name="personne1Id">personne1Id.</param>
        /// <param name="personne2Id">personne2Id.</param>
        /// <param name="personneId">personneId.</param>
        /// <param name="type">type.</param>
        public JsonLienPersonnesFilter(decimal? personne1Id = default(decimal?), decimal? personne2Id = default(decimal?), decimal? personneId = default(decimal?), JsonTypeLienPersonnes type = default(JsonTypeLienPersonnes))
        {
            // PersonneId is kept separate from Personne1Id and Personne2Id and sent under its own
            // name. Each one left null is simply not sent.
            this.Personne1Id = personne1Id;
            this.Personne2Id = personne2Id;
            this.PersonneId = personneId;
            this.Type = type;
        }
        
        /// <summary>
        /// Gets or Sets Personne1Id
        /// </summary>
        [DataMember(Name="personne1Id", EmitDefaultValue=false)]
        public decimal? Personne1Id { get; set; }

        /// <summary>
        /// Gets or Sets Personne2Id
        /// </summary>
        [DataMember(Name="personne2Id", EmitDefaultValue=false)]
        public decimal? Personne2Id { get; set; }

        /// <summary>
        /// Gets or Sets PersonneId
        /// </summary>
        [DataMember(Name="personneId", EmitDefaultValue=false)]
        public decimal? PersonneId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeLienPersonnes Type { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null criteria show as empty fields. Ids are formatted with the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonLienPersonnesFilter {\n");
            sb.Append("  Personne1Id: ").Append(Personne1Id).Append("\n");
            sb.Append("  Personne2Id: ").Append(Personne2Id).Append("\n");
            sb.Append("  PersonneId: ").Append(PersonneId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With EmitDefaultValue=false, unset criteria are absent from the JSON rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Values of another type compare unequal, because the cast yields null.
            return this.Equals(input as JsonLienPersonnesFilter);
        }

        /// <summary>
        /// Returns true if JsonLienPersonnesFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLienPersonnesFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLienPersonnesFilter input)
        {
            if (input == null)
                return false;

            // All four criteria must match. A criterion that is null on both sides counts as
            // equal; null against a value does not.
            return 
                (
                    this.Personne1Id == input.Personne1Id ||
                    (this.Personne1Id != null &&
                    this.Personne1Id.Equals(input.Personne1Id))
                ) && 
                (
                    this.Personne2Id == input.Personne2Id ||
                    (this.Personne2Id != null &&
                    this.Personne2Id.Equals(input.Personne2Id))
                ) && 
                (
                    this.PersonneId == input.PersonneId ||
                    (this.PersonneId != null &&
                    this.PersonneId.Equals(input.PersonneId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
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
                // Null criteria add nothing. An empty filter hashes to 41, and one with only
                // Personne1Id set hashes to 41 * 59 plus that id's hash.
                int hashCode = 41;
                if (this.Personne1Id != null)
                    hashCode = hashCode * 59 + this.Personne1Id.GetHashCode();
                if (this.Personne2Id != null)
                    hashCode = hashCode * 59 + this.Personne2Id.GetHashCode();
                if (this.PersonneId != null)
                    hashCode = hashCode * 59 + this.PersonneId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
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
            // No combination of criteria is rejected, including an empty filter.
            yield break;
        }
    }

}
