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
    /// Only [DataMember] properties are serialised. With EmitDefaultValue=false, a criterion left
    /// unset is omitted from the JSON rather than sent as null.
    /// </summary>
    [DataContract]
    public class JsonRelationMatHistoriqueFilter : IEquatable<JsonRelationMatHistoriqueFilter>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRelationMatHistoriqueFilter" /> class.
        /// </summary>
        /// <param name="personnePhysiqueId">PersonnePhysiqueId.</param>
        /// <param name="relationMatrimonialeId">RelationMatrimonialeId.</param>
        /// <param name="type">Type.</param>
        /// <param name="partenairePacsId">PartenairePacsId.</param>
        public JsonRelationMatHistoriqueFilter(decimal? personnePhysiqueId = default, decimal? relationMatrimonialeId = default, JsonRelationType type = default, decimal? partenairePacsId = default)
        {
            // All criteria are optional, and a filter built with no arguments sets none of them.
            PersonnePhysiqueId = personnePhysiqueId;
            RelationMatrimonialeId = relationMatrimonialeId;
            Type = type;
            PartenairePacsId = partenairePacsId;
        }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueId
        /// </summary>
        [DataMember(Name="personnePhysiqueId", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets RelationMatrimonialeId
        /// </summary>
        [DataMember(Name="relationMatrimonialeId", EmitDefaultValue=false)]
        public decimal? RelationMatrimonialeId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonRelationType Type { get; set; }

        /// <summary>
        /// Gets or Sets PartenairePacsId
        /// </summary>
        [DataMember(Name="partenairePacsId", EmitDefaultValue=false)]
        public decimal? PartenairePacsId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonRelationMatHistoriqueFilter {\n");
            // An unset criterion prints as nothing after its label. Decimals follow the current
            // culture.
            sb.Append("  PersonnePhysiqueId: ").Append(PersonnePhysiqueId).Append("\n");
            sb.Append("  RelationMatrimonialeId: ").Append(RelationMatrimonialeId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  PartenairePacsId: ").Append(PartenairePacsId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast gives null for a null argument or another type, so the comparison returns
            // false.
            return this.Equals(input as JsonRelationMatHistoriqueFilter);
        }

        /// <summary>
        /// Returns true if JsonRelationMatHistoriqueFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRelationMatHistoriqueFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRelationMatHistoriqueFilter input)
        {
            if (input == null)
                return false;

            // Unset criteria take part in the comparison. Two filters are equal only when the same
            // criteria are set, each to an equal value, so a filter with Type set never equals one
            // without it.
            return 
                (
                    this.PersonnePhysiqueId == input.PersonnePhysiqueId ||
                    (this.PersonnePhysiqueId != null &&
                    this.PersonnePhysiqueId.Equals(input.PersonnePhysiqueId))
                ) && 
                (
                    this.RelationMatrimonialeId == input.RelationMatrimonialeId ||
                    (this.RelationMatrimonialeId != null &&
                    this.RelationMatrimonialeId.Equals(input.RelationMatrimonialeId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.PartenairePacsId == input.PartenairePacsId ||
                    (this.PartenairePacsId != null &&
                    this.PartenairePacsId.Equals(input.PartenairePacsId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Same scheme as the history record: start at 41, then hash * 59 + fieldHash for each
            // non-null criterion, wrapping on overflow. A filter with no criteria hashes to 41,
            // and one with two criteria of hashes a and b gives (2419 + a) * 59 + b.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.PersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueId.GetHashCode();
                if (this.RelationMatrimonialeId != null)
                    hashCode = hashCode * 59 + this.RelationMatrimonialeId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.PartenairePacsId != null)
                    hashCode = hashCode * 59 + this.PartenairePacsId.GetHashCode();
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
            // No rule is checked, so this method never yields a validation error.
            yield break;
        }
    }
}
