/*
 * Holds a smaller set of nullable values: numeric identifiers, a JsonDepotType value and a list of
 * JsonSituationMicenAase values. They are serialized under the same DataMember names that
 * JsonMicenAase uses for its fields of the same name. The class follows the same pattern: the
 * constructor copies optional arguments, ToString and ToJson render the values, Equals and
 * GetHashCode walk the eight properties in the same order, and validation reports nothing. The
 * class itself does no matching with these values; it only carries them.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// As a data contract with EmitDefaultValue=false on every member, only the DataMember
    /// properties are serialized, and any still at their default are left out. All setters are
    /// public, so an instance used as a dictionary key or in a HashSet must not change while stored
    /// there.
    /// </summary>
    [DataContract]
    public class JsonMicenAaseFilter : IEquatable<JsonMicenAaseFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMicenAaseFilter" /> class.
        /// </summary>
        public JsonMicenAaseFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), JsonDepotType depotType = default(JsonDepotType), List<JsonSituationMicenAase> situationList = default(List<JsonSituationMicenAase>), decimal? origineMentionId = default(decimal?), decimal? origineMention2Id = default(decimal?), decimal? elementId = default(decimal?))
        {
            // Arguments are stored without checks. An omitted one stays at its type's default and
            // is therefore left out of the JSON, so new JsonMicenAaseFilter(dossierId: 7)
            // serializes to an object holding only dossierId.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            this.DepotType = depotType;
            // SituationList keeps the caller's list instance, not a copy, so later changes to that
            // list change this object's JSON, equality and hash.
            this.SituationList = situationList;
            this.OrigineMentionId = origineMentionId;
            this.OrigineMention2Id = origineMention2Id;
            this.ElementId = elementId;
        }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }
        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets DepotType
        /// </summary>
        [DataMember(Name="depotType", EmitDefaultValue=false)]
        public JsonDepotType DepotType { get; set; }
        /// <summary>
        /// Gets or Sets SituationList
        /// </summary>
        [DataMember(Name="situationList", EmitDefaultValue=false)]
        public List<JsonSituationMicenAase> SituationList { get; set; }
        /// <summary>
        /// Gets or Sets OrigineMentionId
        /// </summary>
        [DataMember(Name="origineMentionId", EmitDefaultValue=false)]
        public decimal? OrigineMentionId { get; set; }
        /// <summary>
        /// Gets or Sets OrigineMention2Id
        /// </summary>
        [DataMember(Name="origineMention2Id", EmitDefaultValue=false)]
        public decimal? OrigineMention2Id { get; set; }
        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonMicenAaseFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DepotType: ").Append(DepotType).Append("\n");
            // The list goes through List<T>.ToString, which prints its type name, not the
            // situations it holds; ToJson shows the elements.
            sb.Append("  SituationList: ").Append(SituationList).Append("\n");
            sb.Append("  OrigineMentionId: ").Append(OrigineMentionId).Append("\n");
            sb.Append("  OrigineMention2Id: ").Append(OrigineMention2Id).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented Newtonsoft.Json output keyed by the DataMember names. SituationList becomes
            // a JSON array in list order, with each element serialized by its own type's rules.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonMicenAaseFilter);
        }

        /// <summary>
        /// Returns true if JsonMicenAaseFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMicenAaseFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMicenAaseFilter input)
        {
            if (input == null)
                return false;

            // Every property must match. SituationList matches when both are null, are the same
            // instance, or are equal element by element in order through SequenceEqual with the
            // element type's default equality. So [A, B] differs from [B, A], and an empty list
            // differs from null.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.DepotType == input.DepotType ||
                    (this.DepotType != null &&
                    this.DepotType.Equals(input.DepotType))
                ) && 
                (
                    this.SituationList == input.SituationList ||
                    this.SituationList != null &&
                    input.SituationList != null &&
                    this.SituationList.SequenceEqual(input.SituationList)
                ) && 
                (
                    this.OrigineMentionId == input.OrigineMentionId ||
                    (this.OrigineMentionId != null &&
                    this.OrigineMentionId.Equals(input.OrigineMentionId))
                ) && 
                (
                    this.OrigineMention2Id == input.OrigineMention2Id ||
                    (this.OrigineMention2Id != null &&
                    this.OrigineMention2Id.Equals(input.OrigineMention2Id))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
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
                // Same scheme as JsonMicenAase: start at 41, and for each non-null property set
                // hash = hash * 59 + its hash, wrapping on overflow. An all-null filter hashes to
                // 41. With only DossierId set to a value whose hash is h, the result is 2419 + h.
                int hashCode = 41;
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.DepotType != null)
                    hashCode = hashCode * 59 + this.DepotType.GetHashCode();
                // The list's share comes from ListHash.Of. Equals and GetHashCode agree only if
                // that helper returns the same value for lists that SequenceEqual treats as equal.
                if (this.SituationList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SituationList);
                if (this.OrigineMentionId != null)
                    hashCode = hashCode * 59 + this.OrigineMentionId.GetHashCode();
                if (this.OrigineMention2Id != null)
                    hashCode = hashCode * 59 + this.OrigineMention2Id.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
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
            // Returns an empty sequence, so object-level validation never reports an error for
            // this class.
            yield break;
        }
    }
}
