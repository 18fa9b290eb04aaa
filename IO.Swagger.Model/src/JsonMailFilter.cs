/*
 * Holds a set of optional lookup values as a data-contract model: nullable numeric ids, a
 * JsonMessageReception value, three string fields and a list of element ids. Each field is set
 * once through the constructor or later through its public setter; no method changes them. ToJson
 * serialises the object with Json.NET, which takes each key from the DataMember Name. Equals and
 * GetHashCode both walk the same eleven properties in the same order. Because of that, two
 * instances with the same values compare equal and can be used as dictionary keys or set entries.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = VelveRel.Base.Rest.FileParameter;
using OpenAPIDateConverter = VelveRel.Base.Rest.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Class de représentation du schéma SOAP JsonMailFilter
    /// </summary>
    [DataContract]
    public class JsonMailFilter : IEquatable<JsonMailFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMailFilter" /> class.
        /// </summary>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="personnePhysiqueId">personnePhysiqueId.</param>
        /// <param name="personneMoraleId">personneMoraleId.</param>
        /// <param name="messageType">messageType.</param>
        /// <param name="contactId">contactId.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="elementId">elementId.</param>
        /// <param name="elementIdList">elementIdList.</param>
        public JsonMailFilter(decimal? dossierId = default(decimal?), decimal? acteId = default(decimal?), decimal? personnePhysiqueId = default(decimal?), decimal? personneMoraleId = default(decimal?), JsonMessageReception messageType = default(JsonMessageReception), decimal? contactId = default(decimal?), string repriseId = default(string), string repriseCrpcen = default(string), string repriseSoft = default(string), decimal? elementId = default(decimal?), List<decimal?> elementIdList = default(List<decimal?>))
        {
            // Every parameter defaults to null, so `new JsonMailFilter()` yields an instance whose
            // properties are all null.
            DossierId = dossierId;
            ActeId = acteId;
            PersonnePhysiqueId = personnePhysiqueId;
            PersonneMoraleId = personneMoraleId;
            MessageType = messageType;
            ContactId = contactId;
            RepriseId = repriseId;
            RepriseCrpcen = repriseCrpcen;
            RepriseSoft = repriseSoft;
            ElementId = elementId;
            // The list reference is stored as given, not copied, so later changes the caller makes
            // to that list show up in this instance.
            ElementIdList = elementIdList;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueId
        /// </summary>
        [DataMember(Name="personnePhysiqueId", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMoraleId
        /// </summary>
        [DataMember(Name="personneMoraleId", EmitDefaultValue=false)]
        public decimal? PersonneMoraleId { get; set; }

        /// <summary>
        /// Gets or Sets MessageType
        /// </summary>
        [DataMember(Name="messageType", EmitDefaultValue=false)]
        public JsonMessageReception MessageType { get; set; }

        /// <summary>
        /// Gets or Sets ContactId
        /// </summary>
        [DataMember(Name="contactId", EmitDefaultValue=false)]
        public decimal? ContactId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets ElementIdList
        /// </summary>
        [DataMember(Name="elementIdList", EmitDefaultValue=false)]
        public List<decimal?> ElementIdList { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug view, with one "  Name: value" line per property between
            // the class header and the closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonMailFilter {\n");
            // A null nullable value is boxed to null, and StringBuilder.Append appends nothing for
            // it, so an unset id prints as "  DossierId: " with nothing after the colon.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  PersonnePhysiqueId: ").Append(PersonnePhysiqueId).Append("\n");
            sb.Append("  PersonneMoraleId: ").Append(PersonneMoraleId).Append("\n");
            sb.Append("  MessageType: ").Append(MessageType).Append("\n");
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            // Append(object) relies on List's own ToString, which yields the type name rather than
            // the element values.
            sb.Append("  ElementIdList: ").Append(ElementIdList).Append("\n");
            sb.Append("}\n");
            // For a filter with only DossierId = 5, the result has "  DossierId: 5" and ten empty
            // property lines.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract attributes, so only DataMember properties are
            // written, under camelCase keys such as dossierId, with indented formatting.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The `as` cast turns null or an object of any other type into null, and the typed
            // overload then returns false.
            return this.Equals(input as JsonMailFilter);
        }

        /// <summary>
        /// Returns true if JsonMailFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMailFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMailFilter input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each clause first tries ==, which covers two nulls and equal values; the Equals call
            // is only reached when == is false and this side is non-null. The clauses are joined
            // with &&, so evaluation stops at the first property that differs.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.PersonnePhysiqueId == input.PersonnePhysiqueId ||
                    (this.PersonnePhysiqueId != null &&
                    this.PersonnePhysiqueId.Equals(input.PersonnePhysiqueId))
                ) && 
                (
                    this.PersonneMoraleId == input.PersonneMoraleId ||
                    (this.PersonneMoraleId != null &&
                    this.PersonneMoraleId.Equals(input.PersonneMoraleId))
                ) && 
                (
                    this.MessageType == input.MessageType ||
                    (this.MessageType != null &&
                    this.MessageType.Equals(input.MessageType))
                ) && 
                (
                    this.ContactId == input.ContactId ||
                    (this.ContactId != null &&
                    this.ContactId.Equals(input.ContactId))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.ElementIdList == input.ElementIdList ||
                    this.ElementIdList != null &&
                    input.ElementIdList != null &&
                    this.ElementIdList.SequenceEqual(input.ElementIdList)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The products can exceed int range when many properties are set; unchecked makes them
            // wrap instead of throwing OverflowException in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the seed and 59 the multiplier. With only DossierId set to a value whose
                // hash is h, the result is 41 * 59 + h = 2419 + h. With every property null, the
                // result is 41.
                int hashCode = 41;
                // A null property is skipped rather than mixed in as zero, so it leaves the
                // running hash unchanged.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.PersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueId.GetHashCode();
                if (this.PersonneMoraleId != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleId.GetHashCode();
                // MessageType is a JsonMessageReception; its GetHashCode decides how this property
                // contributes.
                if (this.MessageType != null)
                    hashCode = hashCode * 59 + this.MessageType.GetHashCode();
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // The list is hashed through ListHash.Of instead of List.GetHashCode, whose result
                // depends on the list instance. Equals compares the lists element by element in
                // order with SequenceEqual.
                if (this.ElementIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ElementIdList);
                // The properties are combined in the same order that Equals compares them.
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
            // No property has a constraint, so validation always produces an empty result set and
            // every instance passes.
            yield break;
        }
    }

}
