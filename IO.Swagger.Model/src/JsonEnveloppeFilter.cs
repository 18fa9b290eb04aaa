/*
 * Holds the optional criteria of a filter over envelopes as a serializable data contract, and
 * gives it text, JSON, equality and hashing. Callers build one through the constructor, whose
 * every argument defaults to null, or set the public properties afterwards; nothing is checked at
 * either point. ToJson hands the object to Newtonsoft.Json, which reads the DataMember names and,
 * because EmitDefaultValue is false, leaves null criteria out of the output. Equals and
 * GetHashCode compare and mix the same thirteen properties, so two equal filters give the same
 * hash and can serve as dictionary keys, as long as they are not changed while stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Only members marked DataMember take part in data-contract serialization, and Newtonsoft.Json
    /// follows the same opt-in rule for a class carrying this attribute, so a new property needs
    /// its own DataMember to reach the JSON, and its JSON key is the Name given there.
    /// </summary>
    [DataContract]
    public class JsonEnveloppeFilter : IEquatable<JsonEnveloppeFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEnveloppeFilter" /> class.
        /// </summary>
        /// <param name="origineDossierId">origineDossierId.</param>
        /// <param name="origineActeId">origineActeId.</param>
        /// <param name="envoiType">envoiType.</param>
        /// <param name="impressionType">impressionType.</param>
        /// <param name="destinatairePersonnePhysiqueId">destinatairePersonnePhysiqueId.</param>
        /// <param name="destinatairePersonnePhysiqueConjointId">destinatairePersonnePhysiqueConjointId.</param>
        /// <param name="destinatairePersonneMoraleId">destinatairePersonneMoraleId.</param>
        /// <param name="statut">statut.</param>
        /// <param name="airmailIdentifiant">airmailIdentifiant.</param>
        /// <param name="dateCreationDebut">dateCreationDebut.</param>
        /// <param name="dateCreationFin">dateCreationFin.</param>
        /// <param name="elementId">elementId.</param>
        /// <param name="elementIdList">elementIdList.</param>
        public JsonEnveloppeFilter(decimal? origineDossierId = default(decimal?), decimal? origineActeId = default(decimal?), string envoiType = default(string), string impressionType = default(string), decimal? destinatairePersonnePhysiqueId = default(decimal?), decimal? destinatairePersonnePhysiqueConjointId = default(decimal?), decimal? destinatairePersonneMoraleId = default(decimal?), string statut = default(string), string airmailIdentifiant = default(string), string dateCreationDebut = default(string), string dateCreationFin = default(string), decimal? elementId = default(decimal?), List<decimal?> elementIdList = default(List<decimal?>))
        {
            // Each argument goes straight to its property with no checks, so omitted arguments
            // leave the matching criteria null; the two creation dates stay plain strings and are
            // never parsed here, so whatever format the caller passes is kept as is.
            this.OrigineDossierId = origineDossierId;
            this.OrigineActeId = origineActeId;
            this.EnvoiType = envoiType;
            this.ImpressionType = impressionType;
            this.DestinatairePersonnePhysiqueId = destinatairePersonnePhysiqueId;
            this.DestinatairePersonnePhysiqueConjointId = destinatairePersonnePhysiqueConjointId;
            this.DestinatairePersonneMoraleId = destinatairePersonneMoraleId;
            this.Statut = statut;
            this.AirmailIdentifiant = airmailIdentifiant;
            this.DateCreationDebut = dateCreationDebut;
            this.DateCreationFin = dateCreationFin;
            this.ElementId = elementId;
            // The list is stored by reference, not copied: adding to the caller's list afterwards
            // also changes this filter, its equality and its hash code.
            this.ElementIdList = elementIdList;
        }
        
        /// <summary>
        /// Gets or Sets OrigineDossierId
        /// </summary>
        [DataMember(Name="origineDossierId", EmitDefaultValue=false)]
        public decimal? OrigineDossierId { get; set; }

        /// <summary>
        /// Gets or Sets OrigineActeId
        /// </summary>
        [DataMember(Name="origineActeId", EmitDefaultValue=false)]
        public decimal? OrigineActeId { get; set; }

        /// <summary>
        /// Gets or Sets EnvoiType
        /// </summary>
        [DataMember(Name="envoiType", EmitDefaultValue=false)]
        public string EnvoiType { get; set; }

        /// <summary>
        /// Gets or Sets ImpressionType
        /// </summary>
        [DataMember(Name="impressionType", EmitDefaultValue=false)]
        public string ImpressionType { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonnePhysiqueId
        /// </summary>
        [DataMember(Name="destinatairePersonnePhysiqueId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonnePhysiqueConjointId
        /// </summary>
        [DataMember(Name="destinatairePersonnePhysiqueConjointId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonnePhysiqueConjointId { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonneMoraleId
        /// </summary>
        [DataMember(Name="destinatairePersonneMoraleId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonneMoraleId { get; set; }

        /// <summary>
        /// Gets or Sets Statut
        /// </summary>
        [DataMember(Name="statut", EmitDefaultValue=false)]
        public string Statut { get; set; }

        /// <summary>
        /// Gets or Sets AirmailIdentifiant
        /// </summary>
        [DataMember(Name="airmailIdentifiant", EmitDefaultValue=false)]
        public string AirmailIdentifiant { get; set; }

        /// <summary>
        /// Gets or Sets DateCreationDebut
        /// </summary>
        [DataMember(Name="dateCreationDebut", EmitDefaultValue=false)]
        public string DateCreationDebut { get; set; }

        /// <summary>
        /// Gets or Sets DateCreationFin
        /// </summary>
        [DataMember(Name="dateCreationFin", EmitDefaultValue=false)]
        public string DateCreationFin { get; set; }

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
            // Builds a multi-line debug text with one line per property in declaration order; a
            // null property appends nothing, leaving just the label, for example "  Statut: "
            // followed by a newline.
            var sb = new StringBuilder();
            sb.Append("class JsonEnveloppeFilter {\n");
            sb.Append("  OrigineDossierId: ").Append(OrigineDossierId).Append("\n");
            sb.Append("  OrigineActeId: ").Append(OrigineActeId).Append("\n");
            sb.Append("  EnvoiType: ").Append(EnvoiType).Append("\n");
            sb.Append("  ImpressionType: ").Append(ImpressionType).Append("\n");
            sb.Append("  DestinatairePersonnePhysiqueId: ").Append(DestinatairePersonnePhysiqueId).Append("\n");
            sb.Append("  DestinatairePersonnePhysiqueConjointId: ").Append(DestinatairePersonnePhysiqueConjointId).Append("\n");
            sb.Append("  DestinatairePersonneMoraleId: ").Append(DestinatairePersonneMoraleId).Append("\n");
            sb.Append("  Statut: ").Append(Statut).Append("\n");
            sb.Append("  AirmailIdentifiant: ").Append(AirmailIdentifiant).Append("\n");
            sb.Append("  DateCreationDebut: ").Append(DateCreationDebut).Append("\n");
            sb.Append("  DateCreationFin: ").Append(DateCreationFin).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            // Appending the list goes through its ToString, which for List gives the type name
            // rather than the identifiers, so the ids do not show up in this text; use ToJson to
            // see them.
            sb.Append("  ElementIdList: ").Append(ElementIdList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented output with null properties omitted, so a filter built with only
            // origineDossierId set to 12 serializes to an object with the single key
            // "origineDossierId" and the value 12.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or an object of any other type into null, which the typed
            // overload answers with false.
            return this.Equals(input as JsonEnveloppeFilter);
        }

        /// <summary>
        /// Returns true if JsonEnveloppeFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEnveloppeFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEnveloppeFilter input)
        {
            // Guards the property reads below; a null argument is never equal to an instance.
            if (input == null)
                return false;

            // Each property counts as equal when both sides are null or hold equal values, with ==
            // covering both the both-null case and value matches for decimal? and string; the list
            // alone is compared element by element with SequenceEqual, in order, so [1, 2] and [2,
            // 1] differ and two empty lists match, but an empty list and a null list do not. The
            // && chain stops at the first mismatch.
            return 
                (
                    this.OrigineDossierId == input.OrigineDossierId ||
                    (this.OrigineDossierId != null &&
                    this.OrigineDossierId.Equals(input.OrigineDossierId))
                ) && 
                (
                    this.OrigineActeId == input.OrigineActeId ||
                    (this.OrigineActeId != null &&
                    this.OrigineActeId.Equals(input.OrigineActeId))
                ) && 
                (
                    this.EnvoiType == input.EnvoiType ||
                    (this.EnvoiType != null &&
                    this.EnvoiType.Equals(input.EnvoiType))
                ) && 
                (
                    this.ImpressionType == input.ImpressionType ||
                    (this.ImpressionType != null &&
                    this.ImpressionType.Equals(input.ImpressionType))
                ) && 
                (
                    this.DestinatairePersonnePhysiqueId == input.DestinatairePersonnePhysiqueId ||
                    (this.DestinatairePersonnePhysiqueId != null &&
                    this.DestinatairePersonnePhysiqueId.Equals(input.DestinatairePersonnePhysiqueId))
                ) && 
                (
                    this.DestinatairePersonnePhysiqueConjointId == input.DestinatairePersonnePhysiqueConjointId ||
                    (this.DestinatairePersonnePhysiqueConjointId != null &&
                    this.DestinatairePersonnePhysiqueConjointId.Equals(input.DestinatairePersonnePhysiqueConjointId))
                ) && 
                (
                    this.DestinatairePersonneMoraleId == input.DestinatairePersonneMoraleId ||
                    (this.DestinatairePersonneMoraleId != null &&
                    this.DestinatairePersonneMoraleId.Equals(input.DestinatairePersonneMoraleId))
                ) && 
                (
                    this.Statut == input.Statut ||
                    (this.Statut != null &&
                    this.Statut.Equals(input.Statut))
                ) && 
                (
                    this.AirmailIdentifiant == input.AirmailIdentifiant ||
                    (this.AirmailIdentifiant != null &&
                    this.AirmailIdentifiant.Equals(input.AirmailIdentifiant))
                ) && 
                (
                    this.DateCreationDebut == input.DateCreationDebut ||
                    (this.DateCreationDebut != null &&
                    this.DateCreationDebut.Equals(input.DateCreationDebut))
                ) && 
                (
                    this.DateCreationFin == input.DateCreationFin ||
                    (this.DateCreationFin != null &&
                    this.DateCreationFin.Equals(input.DateCreationFin))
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
            // Multiplying by 59 and adding each field's hash can exceed the int range; unchecked
            // makes it wrap instead of throwing, even if the project turns on overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 is the result when every property is null, so all such filters hash
                // to 41, in line with Equals treating them as equal.
                int hashCode = 41;
                // Null properties are skipped, not mixed in as zero, so a filter with only
                // OrigineDossierId set to some value and one with only OrigineActeId set to that
                // same value hash alike; Equals still tells them apart.
                if (this.OrigineDossierId != null)
                    hashCode = hashCode * 59 + this.OrigineDossierId.GetHashCode();
                if (this.OrigineActeId != null)
                    hashCode = hashCode * 59 + this.OrigineActeId.GetHashCode();
                if (this.EnvoiType != null)
                    hashCode = hashCode * 59 + this.EnvoiType.GetHashCode();
                if (this.ImpressionType != null)
                    hashCode = hashCode * 59 + this.ImpressionType.GetHashCode();
                if (this.DestinatairePersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonnePhysiqueId.GetHashCode();
                if (this.DestinatairePersonnePhysiqueConjointId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonnePhysiqueConjointId.GetHashCode();
                if (this.DestinatairePersonneMoraleId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonneMoraleId.GetHashCode();
                if (this.Statut != null)
                    hashCode = hashCode * 59 + this.Statut.GetHashCode();
                if (this.AirmailIdentifiant != null)
                    hashCode = hashCode * 59 + this.AirmailIdentifiant.GetHashCode();
                if (this.DateCreationDebut != null)
                    hashCode = hashCode * 59 + this.DateCreationDebut.GetHashCode();
                if (this.DateCreationFin != null)
                    hashCode = hashCode * 59 + this.DateCreationFin.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // Each element is mixed in order, matching SequenceEqual in Equals; a null
                // element's GetHashCode is 0, so with nothing else set a list of two nulls gives
                // 41*59 = 2419 and then 2419*59 = 142721, while an empty list adds nothing and
                // hashes like a null list.
                if (this.ElementIdList != null)
                    foreach (var elementIdItem in this.ElementIdList)
                        hashCode = hashCode * 59 + elementIdItem.GetHashCode();
                // The hash is computed from mutable properties, so changing any criterion after
                // the filter has been put in a hash-based collection leaves it filed under its old
                // hash.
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
            // Returns no results at all, so validation through IValidatableObject always passes
            // whatever the property values are.
            yield break;
        }
    }
}
