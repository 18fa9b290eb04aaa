using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JSON utilisé pour filter les appels
    /// </summary>
    [DataContract]
    public class JsonAppelFilter : IEquatable<JsonAppelFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAppelFilter" /> class.
        /// </summary>
        /// <param name="clientId">Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE.</param>
        /// <param name="dossierId">Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE.</param>
        /// <param name="acteId">Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE.</param>
        /// <param name="appelDateHeure">Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE.</param>
        /// <param name="elementId">Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE.</param>
        /// <param name="elementIdList">Liste des ElementId sur laquelle filtrer.</param>
        public JsonAppelFilter(decimal? clientId = default(decimal?), decimal? dossierId = default(decimal?), decimal? acteId = default(decimal?), string appelDateHeure = default(string), decimal? elementId = default(decimal?), List<decimal?> elementIdList = default(List<decimal?>))
        {
            // Any subset of the arguments may be given. Unset ones stay null and are left out of
            // the JSON.
            this.ClientId = clientId;
            this.DossierId = dossierId;
            this.ActeId = acteId;
            this.AppelDateHeure = appelDateHeure;
            this.ElementId = elementId;
            // The list is kept by reference, not copied. Changes the caller makes to it afterwards
            // change this filter, including how it compares.
            this.ElementIdList = elementIdList;
        }
        
        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="clientId", EmitDefaultValue=false)]
        public decimal? ClientId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="appelDateHeure", EmitDefaultValue=false)]
        public string AppelDateHeure { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Liste des ElementId sur laquelle filtrer
        /// </summary>
        /// <value>Liste des ElementId sur laquelle filtrer</value>
        [DataMember(Name="elementIdList", EmitDefaultValue=false)]
        public List<decimal?> ElementIdList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonAppelFilter {\n");
            sb.Append("  ClientId: ").Append(ClientId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            // AppelDateHeure is plain text here, as in JsonAppel, so no parsing or range check
            // happens.
            sb.Append("  AppelDateHeure: ").Append(AppelDateHeure).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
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
            // EmitDefaultValue = false drops only null members. An empty ElementIdList is still
            // written as [], so null and empty stay distinct in the JSON just as in Equals. Null
            // entries inside the list are written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAppelFilter);
        }

        /// <summary>
        /// Returns true if JsonAppelFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAppelFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAppelFilter input)
        {
            if (input == null)
                return false;

            // ElementIdList matches when both are null, or when both hold the same items in the
            // same order, duplicates included. So [1, 2] differs from [2, 1], and [1, 1] differs
            // from [1]. A null list never equals an empty one. Items compare as nullable decimals,
            // so a 3.0 entry equals 3 and a null entry matches only a null entry.
            return 
                (
                    this.ClientId == input.ClientId ||
                    (this.ClientId != null &&
                    this.ClientId.Equals(input.ClientId))
                ) && 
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
                    this.AppelDateHeure == input.AppelDateHeure ||
                    (this.AppelDateHeure != null &&
                    this.AppelDateHeure.Equals(input.AppelDateHeure))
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
            unchecked // Overflow is fine, just wrap
            {
                // Fields are folded in declaration order with seed 41 and multiplier 59, so moving
                // or inserting a field changes every hash. A null field adds nothing to the hash.
                int hashCode = 41;
                if (this.ClientId != null)
                    hashCode = hashCode * 59 + this.ClientId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.AppelDateHeure != null)
                    hashCode = hashCode * 59 + this.AppelDateHeure.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.ElementIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ElementIdList);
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
            // Adds no errors, so a filter with every criterion null passes validation.
            yield break;
        }
    }
}
