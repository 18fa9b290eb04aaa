/*
 * Holds one quality record as ten nullable fields and maps it to and from JSON under the names set
 * by its DataMember attributes. The constructor fills every property from optional arguments.
 * ToString and ToJson render the current values, and Equals and GetHashCode both walk the same ten
 * fields in declaration order. Instances share no state and no call order is required. Properties
 * stay settable at any time, so an instance's equality and hash can change after it is built.
 */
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
    /// Because the class carries DataContract, Json.NET serializes only the members marked
    /// DataMember, under the names given there rather than the C# property names.
    /// </summary>
    [DataContract]
    public class JsonNatureQualite : IEquatable<JsonNatureQualite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNatureQualite" /> class.
        /// </summary>
        /// <param name="natureQualiteId">natureQualiteId.</param>
        /// <param name="codeNature">codeNature.</param>
        /// <param name="type">type.</param>
        /// <param name="classe">classe.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="mini">mini.</param>
        /// <param name="maxi">maxi.</param>
        /// <param name="condition">condition.</param>
        /// <param name="intervention">intervention.</param>
        /// <param name="natureQualiteSaferType">natureQualiteSaferType.</param>
        public JsonNatureQualite(decimal? natureQualiteId = default, decimal? codeNature = default, JsonNatureQualiteType type = default, decimal? classe = default, string libelle = null, decimal? mini = default, decimal? maxi = default, decimal? condition = default, decimal? intervention = default, JsonNatureQualiteSaferType natureQualiteSaferType = default)
        {
            // Arguments are stored as passed, with no checks or conversion; an omitted argument
            // leaves a nullable decimal or string property null.
            NatureQualiteId = natureQualiteId;
            CodeNature = codeNature;
            Type = type;
            Classe = classe;
            Libelle = libelle;
            Mini = mini;
            Maxi = maxi;
            Condition = condition;
            Intervention = intervention;
            NatureQualiteSaferType = natureQualiteSaferType;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets NatureQualiteId
        /// </summary>
        [DataMember(Name = "natureQualiteId", EmitDefaultValue = false)]
        public decimal? NatureQualiteId { get; set; }
        /// <summary>
        /// Gets or Sets CodeNature
        /// </summary>
        [DataMember(Name = "codeNature", EmitDefaultValue = false)]
        public decimal? CodeNature { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public JsonNatureQualiteType Type { get; set; }
        /// <summary>
        /// Gets or Sets Classe
        /// </summary>
        [DataMember(Name = "classe", EmitDefaultValue = false)]
        public decimal? Classe { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets Mini
        /// </summary>
        [DataMember(Name = "mini", EmitDefaultValue = false)]
        public decimal? Mini { get; set; }
        /// <summary>
        /// Gets or Sets Maxi
        /// </summary>
        [DataMember(Name = "maxi", EmitDefaultValue = false)]
        public decimal? Maxi { get; set; }
        /// <summary>
        /// Gets or Sets Condition
        /// </summary>
        [DataMember(Name = "condition", EmitDefaultValue = false)]
        public decimal? Condition { get; set; }
        /// <summary>
        /// Gets or Sets Intervention
        /// </summary>
        [DataMember(Name = "intervention", EmitDefaultValue = false)]
        public decimal? Intervention { get; set; }
        /// <summary>
        /// Gets or Sets NatureQualiteSaferType
        /// </summary>
        [DataMember(Name = "natureQualiteSaferType", EmitDefaultValue = false)]
        public JsonNatureQualiteSaferType NatureQualiteSaferType { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a fixed-layout text dump with one labelled line per property, ending each
            // line with a bare \n rather than the platform newline.
            var sb = new StringBuilder();
            sb.Append("class JsonNatureQualite {\n");
            // Appending a null nullable decimal or a null string adds nothing, so an unset field
            // prints as its label followed by an empty value, for example "  Mini: " with nothing
            // after it.
            sb.Append("  NatureQualiteId: ").Append(NatureQualiteId).Append("\n");
            sb.Append("  CodeNature: ").Append(CodeNature).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Classe: ").Append(Classe).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Mini: ").Append(Mini).Append("\n");
            sb.Append("  Maxi: ").Append(Maxi).Append("\n");
            sb.Append("  Condition: ").Append(Condition).Append("\n");
            sb.Append("  Intervention: ").Append(Intervention).Append("\n");
            sb.Append("  NatureQualiteSaferType: ").Append(NatureQualiteSaferType).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET applies the DataMember settings here: EmitDefaultValue = false drops
            // properties left at their default, so an instance built with no arguments serializes
            // to an empty object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any object that is not a JsonNatureQualite, into null,
            // which the typed overload then rejects.
            return this.Equals(input as JsonNatureQualite);
        }

        /// <summary>
        /// Returns true if JsonNatureQualite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNatureQualite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNatureQualite input)
        {
            // A null argument is never equal; the instance itself cannot be null here because a
            // method is running on it.
            if (input == null)
                return false;

            // Fields are compared in declaration order, and the && chain stops at the first one
            // that differs. For the decimal and string fields, == already covers two nulls and two
            // equal values. Decimal comparison is numeric, so a Mini of 1.0 and a Mini of 1.00
            // count as equal. String comparison of Libelle is ordinal and case-sensitive.
            return 
                (
                    this.NatureQualiteId == input.NatureQualiteId ||
                    (this.NatureQualiteId != null &&
                    this.NatureQualiteId.Equals(input.NatureQualiteId))
                ) && 
                (
                    this.CodeNature == input.CodeNature ||
                    (this.CodeNature != null &&
                    this.CodeNature.Equals(input.CodeNature))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Classe == input.Classe ||
                    (this.Classe != null &&
                    this.Classe.Equals(input.Classe))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Mini == input.Mini ||
                    (this.Mini != null &&
                    this.Mini.Equals(input.Mini))
                ) && 
                (
                    this.Maxi == input.Maxi ||
                    (this.Maxi != null &&
                    this.Maxi.Equals(input.Maxi))
                ) && 
                (
                    this.Condition == input.Condition ||
                    (this.Condition != null &&
                    this.Condition.Equals(input.Condition))
                ) && 
                (
                    this.Intervention == input.Intervention ||
                    (this.Intervention != null &&
                    this.Intervention.Equals(input.Intervention))
                ) && 
                (
                    this.NatureQualiteSaferType == input.NatureQualiteSaferType ||
                    (this.NatureQualiteSaferType != null &&
                    this.NatureQualiteSaferType.Equals(input.NatureQualiteSaferType))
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
                // Starts from 41 and, for each non-null field in declaration order, multiplies the
                // running value by 59 and adds that field's hash. With every field null the result
                // stays 41. With only Libelle set to a string hashing to h, it is 41 * 59 + h =
                // 2419 + h.
                int hashCode = 41;
                // A null field is skipped rather than mixed in, so an instance with only Mini = m
                // and one with only Maxi = m both end at 2419 plus the hash of m. Such collisions
                // are allowed, since unequal objects may share a hash code.
                if (this.NatureQualiteId != null)
                    hashCode = hashCode * 59 + this.NatureQualiteId.GetHashCode();
                if (this.CodeNature != null)
                    hashCode = hashCode * 59 + this.CodeNature.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Classe != null)
                    hashCode = hashCode * 59 + this.Classe.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Mini != null)
                    hashCode = hashCode * 59 + this.Mini.GetHashCode();
                if (this.Maxi != null)
                    hashCode = hashCode * 59 + this.Maxi.GetHashCode();
                if (this.Condition != null)
                    hashCode = hashCode * 59 + this.Condition.GetHashCode();
                if (this.Intervention != null)
                    hashCode = hashCode * 59 + this.Intervention.GetHashCode();
                if (this.NatureQualiteSaferType != null)
                    hashCode = hashCode * 59 + this.NatureQualiteSaferType.GetHashCode();
                // The hash reads mutable properties, so changing one after the instance is stored
                // as a dictionary key or set entry leaves it filed under its old hash, and lookups
                // for it can then fail.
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
            // Yields no results, so validation through IValidatableObject reports no errors for
            // any combination of property values.
            yield break;
        }
    }
}
