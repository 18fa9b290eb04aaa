using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Property requisition keyed by ProduitPlaneteId, ImmeubleId, ActeId and Annee. Each is left
    /// out of the JSON while null, so an instance built with no arguments serializes as {}.
    /// </summary>
    [DataContract]
    public class JsonRequiImm : IEquatable<JsonRequiImm>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRequiImm" /> class.
        /// </summary>
        /// <param name="produitPlaneteId">ProduitPlaneteId.</param>
        /// <param name="immeubleId">ImmeubleId.</param>
        /// <param name="annee">Annee.</param>
        /// <param name="acteId">ActeId.</param>
        public JsonRequiImm(decimal? produitPlaneteId = default(decimal?), decimal? immeubleId = default(decimal?), int? annee = default(int?), decimal? acteId = default(decimal?))
        {
            this.ProduitPlaneteId = produitPlaneteId;
            this.ImmeubleId = immeubleId;
            // Annee is int? while the ids are decimal?. No range check is made, so zero or a
            // negative year is stored and sent as given.
            this.Annee = annee;
            this.ActeId = acteId;
        }
        
        /// <summary>
        /// Gets or Sets ProduitPlaneteId
        /// </summary>
        [DataMember(Name="produitPlaneteId", EmitDefaultValue=false)]
        public decimal? ProduitPlaneteId { get; set; }
        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name="immeubleId", EmitDefaultValue=false)]
        public decimal? ImmeubleId { get; set; }
        /// <summary>
        /// Gets or Sets Annee
        /// </summary>
        [DataMember(Name="annee", EmitDefaultValue=false)]
        public int? Annee { get; set; }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonRequiImm {\n");
            // Decimal ids print with the current culture's separator, and a null prints as
            // nothing.
            sb.Append("  ProduitPlaneteId: ").Append(ProduitPlaneteId).Append("\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  Annee: ").Append(Annee).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonRequiImm);
        }

        /// <summary>
        /// Returns true if JsonRequiImm instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonRequiImm to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRequiImm other)
        {
            if (other == null)
                return false;

            // Two nulls match, and null against a value does not. Decimal ids compare by value
            // regardless of scale, so 7 and 7.00 are equal.
            return 
                (
                    this.ProduitPlaneteId == other.ProduitPlaneteId ||
                    this.ProduitPlaneteId != null &&
                    this.ProduitPlaneteId.Equals(other.ProduitPlaneteId)
                ) && 
                (
                    this.ImmeubleId == other.ImmeubleId ||
                    this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(other.ImmeubleId)
                ) && 
                (
                    this.Annee == other.Annee ||
                    this.Annee != null &&
                    this.Annee.Equals(other.Annee)
                ) && 
                (
                    this.ActeId == other.ActeId ||
                    this.ActeId != null &&
                    this.ActeId.Equals(other.ActeId)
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
                // An int hashes to its own value, so with only Annee = 5 set the result is 41 * 59
                // + 5 = 2424. With every member null it stays 41.
                int hash = 41;
                if (this.ProduitPlaneteId != null)
                    hash = hash * 59 + this.ProduitPlaneteId.GetHashCode();
                if (this.ImmeubleId != null)
                    hash = hash * 59 + this.ImmeubleId.GetHashCode();
                if (this.Annee != null)
                    hash = hash * 59 + this.Annee.GetHashCode();
                if (this.ActeId != null)
                    hash = hash * 59 + this.ActeId.GetHashCode();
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
            // No validation rules, so every instance passes.
            yield break;
        }
    }
}
