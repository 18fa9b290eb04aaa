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
    /// With [DataContract], Newtonsoft.Json serialises only the [DataMember] properties, under the
    /// names given there. EmitDefaultValue=false leaves a property out of the JSON when it holds
    /// its default value instead of writing null.
    /// </summary>
    [DataContract]
    public class JsonRelationMatHistorique : IEquatable<JsonRelationMatHistorique>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRelationMatHistorique" /> class.
        /// </summary>
        /// <param name="relationMatHistoriqueId">RelationMatHistoriqueId.</param>
        /// <param name="personnePhysiqueId">PersonnePhysiqueId.</param>
        /// <param name="relationMatrimonialeId">RelationMatrimonialeId.</param>
        /// <param name="date">Date.</param>
        /// <param name="type">Type.</param>
        /// <param name="partenairePacsId">PartenairePacsId.</param>
        public JsonRelationMatHistorique(decimal? relationMatHistoriqueId = default, decimal? personnePhysiqueId = default, decimal? relationMatrimonialeId = default, string date = default, JsonRelationType type = default, decimal? partenairePacsId = default)
        {
            // Every argument is optional. A record built with no arguments has all properties at
            // their defaults, and all of them are left out when serialised.
            RelationMatHistoriqueId = relationMatHistoriqueId;
            PersonnePhysiqueId = personnePhysiqueId;
            RelationMatrimonialeId = relationMatrimonialeId;
            // Date is kept as text, so equality and hashing compare it character by character. Two
            // spellings of the same day count as different records.
            Date = date;
            Type = type;
            PartenairePacsId = partenairePacsId;
        }

        /// <summary>
        /// Gets or Sets RelationMatHistoriqueId
        /// </summary>
        [DataMember(Name="relationMatHistoriqueId", EmitDefaultValue=false)]
        public decimal? RelationMatHistoriqueId { get; set; }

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
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }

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
            sb.Append("class JsonRelationMatHistorique {\n");
            // A null value prints as nothing after its label. Decimals are formatted with the
            // current culture, so the output can differ between machines.
            sb.Append("  RelationMatHistoriqueId: ").Append(RelationMatHistoriqueId).Append("\n");
            sb.Append("  PersonnePhysiqueId: ").Append(PersonnePhysiqueId).Append("\n");
            sb.Append("  RelationMatrimonialeId: ").Append(RelationMatrimonialeId).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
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
            // The cast gives null for a null argument or for an object of another type, and the
            // typed overload then returns false.
            return this.Equals(input as JsonRelationMatHistorique);
        }

        /// <summary>
        /// Returns true if JsonRelationMatHistorique instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRelationMatHistorique to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRelationMatHistorique input)
        {
            if (input == null)
                return false;

            // Each field compares by value: two nulls are equal, null against a value is not, and
            // decimals compare numerically, so 5m equals 5.00m. Equal records must give equal hash
            // codes, so a field added here must also be added to GetHashCode.
            return 
                (
                    this.RelationMatHistoriqueId == input.RelationMatHistoriqueId ||
                    (this.RelationMatHistoriqueId != null &&
                    this.RelationMatHistoriqueId.Equals(input.RelationMatHistoriqueId))
                ) && 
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
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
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
            // The hash starts at 41 and folds in each non-null field as hash * 59 + fieldHash,
            // wrapping on overflow rather than throwing. An empty record hashes to 41; with only
            // one field set, of hash h, it is 2419 + h. The properties are settable, so a record
            // must not be changed while it is used as a dictionary or set key.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.RelationMatHistoriqueId != null)
                    hashCode = hashCode * 59 + this.RelationMatHistoriqueId.GetHashCode();
                if (this.PersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueId.GetHashCode();
                if (this.RelationMatrimonialeId != null)
                    hashCode = hashCode * 59 + this.RelationMatrimonialeId.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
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
            // No rule is checked, so this method never reports a validation error.
            yield break;
        }
    }
}
