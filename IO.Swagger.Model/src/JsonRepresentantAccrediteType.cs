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
    /// Both representant objects are optional and independent: nothing here requires one or forbids
    /// both. The JSON keys are hyphenated, such as "qualite-representant" and "date-signature",
    /// unlike the camelCase keys of the filter and answer models.
    /// </summary>
    [DataContract]
    public class JsonRepresentantAccrediteType : IEquatable<JsonRepresentantAccrediteType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRepresentantAccrediteType" /> class.
        /// </summary>
        /// <param name="representant">Representant.</param>
        /// <param name="qualiteRepresentant">QualiteRepresentant.</param>
        /// <param name="representantPersonneMorale">RepresentantPersonneMorale.</param>
        /// <param name="lieuSignature">LieuSignature.</param>
        /// <param name="dateSignature">DateSignature.</param>
        public JsonRepresentantAccrediteType(JsonRepresentantPersonnePhysiqueType representant = default(JsonRepresentantPersonnePhysiqueType), string qualiteRepresentant = default(string), JsonRepresentantPersonneMoraleType representantPersonneMorale = default(JsonRepresentantPersonneMoraleType), string lieuSignature = default(string), decimal? dateSignature = default(decimal?))
        {
            // The nested objects are stored by reference, not copied. Later changes the caller
            // makes to them show up in this instance, in its JSON and in its equality.
            this.Representant = representant;
            this.QualiteRepresentant = qualiteRepresentant;
            this.RepresentantPersonneMorale = representantPersonneMorale;
            this.LieuSignature = lieuSignature;
            // DateSignature is a plain number; nothing here converts it to a date or checks its
            // range.
            this.DateSignature = dateSignature;
        }
        
        /// <summary>
        /// Gets or Sets Representant
        /// </summary>
        [DataMember(Name="representant", EmitDefaultValue=false)]
        public JsonRepresentantPersonnePhysiqueType Representant { get; set; }
        /// <summary>
        /// Gets or Sets QualiteRepresentant
        /// </summary>
        [DataMember(Name="qualite-representant", EmitDefaultValue=false)]
        public string QualiteRepresentant { get; set; }
        /// <summary>
        /// Gets or Sets RepresentantPersonneMorale
        /// </summary>
        [DataMember(Name="representant-personne-morale", EmitDefaultValue=false)]
        public JsonRepresentantPersonneMoraleType RepresentantPersonneMorale { get; set; }
        /// <summary>
        /// Gets or Sets LieuSignature
        /// </summary>
        [DataMember(Name="lieu-signature", EmitDefaultValue=false)]
        public string LieuSignature { get; set; }
        /// <summary>
        /// Gets or Sets DateSignature
        /// </summary>
        [DataMember(Name="date-signature", EmitDefaultValue=false)]
        public decimal? DateSignature { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonRepresentantAccrediteType {\n");
            // A nested object appends its own multi-line ToString. Its block therefore starts
            // after the label and runs over several lines.
            sb.Append("  Representant: ").Append(Representant).Append("\n");
            sb.Append("  QualiteRepresentant: ").Append(QualiteRepresentant).Append("\n");
            sb.Append("  RepresentantPersonneMorale: ").Append(RepresentantPersonneMorale).Append("\n");
            sb.Append("  LieuSignature: ").Append(LieuSignature).Append("\n");
            sb.Append("  DateSignature: ").Append(DateSignature).Append("\n");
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
            return this.Equals(obj as JsonRepresentantAccrediteType);
        }

        /// <summary>
        /// Returns true if JsonRepresentantAccrediteType instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonRepresentantAccrediteType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRepresentantAccrediteType other)
        {
            if (other == null)
                return false;

            // JsonRepresentantPersonnePhysiqueType and JsonRepresentantPersonneMoraleType declare
            // no == operator, so == here only catches the same reference or two nulls. Otherwise
            // the nested Equals compares member by member. A null on one side gives false.
            return 
                (
                    this.Representant == other.Representant ||
                    this.Representant != null &&
                    this.Representant.Equals(other.Representant)
                ) && 
                (
                    this.QualiteRepresentant == other.QualiteRepresentant ||
                    this.QualiteRepresentant != null &&
                    this.QualiteRepresentant.Equals(other.QualiteRepresentant)
                ) && 
                (
                    this.RepresentantPersonneMorale == other.RepresentantPersonneMorale ||
                    this.RepresentantPersonneMorale != null &&
                    this.RepresentantPersonneMorale.Equals(other.RepresentantPersonneMorale)
                ) && 
                (
                    this.LieuSignature == other.LieuSignature ||
                    this.LieuSignature != null &&
                    this.LieuSignature.Equals(other.LieuSignature)
                ) && 
                (
                    this.DateSignature == other.DateSignature ||
                    this.DateSignature != null &&
                    this.DateSignature.Equals(other.DateSignature)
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
                // Null members are skipped. With only LieuSignature set to a string hashing to h,
                // the result is 41 * 59 + h = 2419 + h. Nested members add their own hash codes.
                int hash = 41;
                if (this.Representant != null)
                    hash = hash * 59 + this.Representant.GetHashCode();
                if (this.QualiteRepresentant != null)
                    hash = hash * 59 + this.QualiteRepresentant.GetHashCode();
                if (this.RepresentantPersonneMorale != null)
                    hash = hash * 59 + this.RepresentantPersonneMorale.GetHashCode();
                if (this.LieuSignature != null)
                    hash = hash * 59 + this.LieuSignature.GetHashCode();
                if (this.DateSignature != null)
                    hash = hash * 59 + this.DateSignature.GetHashCode();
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
            // No validation rules, and nested objects are not validated from here.
            yield break;
        }
    }
}
