/*
 * Holds one detail entry of a larger response: three strings, five nested
 * JsonSpfDGFIPDetailDateDev objects that each carry year, month and day as strings, a nullable
 * flag and one more string. The DataMember attributes give each property its camelCase JSON name,
 * which ToJson and other Json.NET serialization pick up. Equals and GetHashCode both walk the same
 * ten members in the same order and hand nested dates to the date class's own Equals and
 * GetHashCode. As a result, two instances built from the same JSON compare equal and hash alike.
 * Validate returns no results, so any combination of values passes.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using IO.Swagger.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Only the members marked DataMember below take part in serialization, each under the Name
    /// given in its attribute rather than the C# property name.
    /// </summary>
    [DataContract]
    public class JsonSpfDGFIPDetailDev : IEquatable<JsonSpfDGFIPDetailDev>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSpfDGFIPDetailDev" /> class.
        /// </summary>
        /// <param name="sages">Sages.</param>
        /// <param name="libelleSages">LibelleSages.</param>
        /// <param name="codeActivite">CodeActivite.</param>
        /// <param name="dateInactivite">DateInactivite.</param>
        /// <param name="datePrevisionnelleFusion">DatePrevisionnelleFusion.</param>
        /// <param name="dateTraitementDonnees">DateTraitementDonnees.</param>
        /// <param name="dateEnregistrement">DateEnregistrement.</param>
        /// <param name="dateFichier">DateFichier.</param>
        /// <param name="indicateurDecisionCH">IndicateurDecisionCH.</param>
        /// <param name="sagesAbsorbant">SagesAbsorbant.</param>
        public JsonSpfDGFIPDetailDev(string sages = default(string), string libelleSages = default(string), string codeActivite = default(string), JsonSpfDGFIPDetailDateDev dateInactivite = default(JsonSpfDGFIPDetailDateDev), JsonSpfDGFIPDetailDateDev datePrevisionnelleFusion = default(JsonSpfDGFIPDetailDateDev), JsonSpfDGFIPDetailDateDev dateTraitementDonnees = default(JsonSpfDGFIPDetailDateDev), JsonSpfDGFIPDetailDateDev dateEnregistrement = default(JsonSpfDGFIPDetailDateDev), JsonSpfDGFIPDetailDateDev dateFichier = default(JsonSpfDGFIPDetailDateDev), bool? indicateurDecisionCH = default(bool?), string sagesAbsorbant = default(string))
        {
            // Every parameter is optional and defaults to null, so a parameterless call gives an
            // instance with all members null. Values are stored as given, with no check, trimming
            // or format test.
            this.Sages = sages;
            this.LibelleSages = libelleSages;
            this.CodeActivite = codeActivite;
            // The five date arguments are stored by reference, so a date object passed in here is
            // shared with the caller, and later changes to it show through this instance.
            this.DateInactivite = dateInactivite;
            this.DatePrevisionnelleFusion = datePrevisionnelleFusion;
            this.DateTraitementDonnees = dateTraitementDonnees;
            this.DateEnregistrement = dateEnregistrement;
            this.DateFichier = dateFichier;
            // A null flag stays null and is kept distinct from false. Equals and GetHashCode both
            // treat null as its own case.
            this.IndicateurDecisionCH = indicateurDecisionCH;
            this.SagesAbsorbant = sagesAbsorbant;
        }
        
        /// <summary>
        /// Gets or Sets Sages
        /// </summary>
        [DataMember(Name="sages", EmitDefaultValue=false)]
        public string Sages { get; set; }

        /// <summary>
        /// Gets or Sets LibelleSages
        /// </summary>
        [DataMember(Name="libelleSages", EmitDefaultValue=false)]
        public string LibelleSages { get; set; }

        /// <summary>
        /// Gets or Sets CodeActivite
        /// </summary>
        [DataMember(Name="codeActivite", EmitDefaultValue=false)]
        public string CodeActivite { get; set; }

        /// <summary>
        /// Gets or Sets DateInactivite
        /// </summary>
        [DataMember(Name="dateInactivite", EmitDefaultValue=false)]
        public JsonSpfDGFIPDetailDateDev DateInactivite { get; set; }

        /// <summary>
        /// Gets or Sets DatePrevisionnelleFusion
        /// </summary>
        [DataMember(Name="datePrevisionnelleFusion", EmitDefaultValue=false)]
        public JsonSpfDGFIPDetailDateDev DatePrevisionnelleFusion { get; set; }

        /// <summary>
        /// Gets or Sets DateTraitementDonnees
        /// </summary>
        [DataMember(Name="dateTraitementDonnees", EmitDefaultValue=false)]
        public JsonSpfDGFIPDetailDateDev DateTraitementDonnees { get; set; }

        /// <summary>
        /// Gets or Sets DateEnregistrement
        /// </summary>
        [DataMember(Name="dateEnregistrement", EmitDefaultValue=false)]
        public JsonSpfDGFIPDetailDateDev DateEnregistrement { get; set; }

        /// <summary>
        /// Gets or Sets DateFichier
        /// </summary>
        [DataMember(Name="dateFichier", EmitDefaultValue=false)]
        public JsonSpfDGFIPDetailDateDev DateFichier { get; set; }

        /// <summary>
        /// Gets or Sets IndicateurDecisionCH
        /// </summary>
        [DataMember(Name="indicateurDecisionCH", EmitDefaultValue=false)]
        public bool? IndicateurDecisionCH { get; set; }

        /// <summary>
        /// Gets or Sets SagesAbsorbant
        /// </summary>
        [DataMember(Name="sagesAbsorbant", EmitDefaultValue=false)]
        public string SagesAbsorbant { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text with one "Name: value" line per member, in
            // declaration order.
            var sb = new StringBuilder();
            sb.Append("class JsonSpfDGFIPDetailDev {\n");
            // StringBuilder.Append of a null string or object appends nothing, so a missing member
            // shows as "Sages: " followed directly by the newline.
            sb.Append("  Sages: ").Append(Sages).Append("\n");
            sb.Append("  LibelleSages: ").Append(LibelleSages).Append("\n");
            sb.Append("  CodeActivite: ").Append(CodeActivite).Append("\n");
            // A nested date is appended through its own ToString, which spans several lines and
            // begins with "class JsonSpfDGFIPDetailDateDev {". This nests a block inside this one.
            sb.Append("  DateInactivite: ").Append(DateInactivite).Append("\n");
            sb.Append("  DatePrevisionnelleFusion: ").Append(DatePrevisionnelleFusion).Append("\n");
            sb.Append("  DateTraitementDonnees: ").Append(DateTraitementDonnees).Append("\n");
            sb.Append("  DateEnregistrement: ").Append(DateEnregistrement).Append("\n");
            sb.Append("  DateFichier: ").Append(DateFichier).Append("\n");
            // The nullable bool is boxed and printed as "True" or "False", or as nothing when
            // null.
            sb.Append("  IndicateurDecisionCH: ").Append(IndicateurDecisionCH).Append("\n");
            sb.Append("  SagesAbsorbant: ").Append(SagesAbsorbant).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented output uses the DataMember names such as "sages" and "dateInactivite".
            // Nested dates serialize as objects with year, month and day.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for any other type, and the typed
            // overload then returns false.
            return this.Equals(input as JsonSpfDGFIPDetailDev);
        }

        /// <summary>
        /// Returns true if JsonSpfDGFIPDetailDev instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSpfDGFIPDetailDev to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSpfDGFIPDetailDev input)
        {
            // Comparing with null is always false, even when every member of this instance is
            // null.
            if (input == null)
                return false;

            // For each member, the first test covers both being null, string value equality and
            // equal nullable flags. The second test covers nested dates. Those have no ==
            // overload, so two distinct date objects with the same three strings fail == but pass
            // through Equals. If this member is null and the other is not, both tests fail and the
            // result is false.
            return 
                (
                    this.Sages == input.Sages ||
                    (this.Sages != null &&
                    this.Sages.Equals(input.Sages))
                ) && 
                (
                    this.LibelleSages == input.LibelleSages ||
                    (this.LibelleSages != null &&
                    this.LibelleSages.Equals(input.LibelleSages))
                ) && 
                (
                    this.CodeActivite == input.CodeActivite ||
                    (this.CodeActivite != null &&
                    this.CodeActivite.Equals(input.CodeActivite))
                ) && 
                (
                    this.DateInactivite == input.DateInactivite ||
                    (this.DateInactivite != null &&
                    this.DateInactivite.Equals(input.DateInactivite))
                ) && 
                (
                    this.DatePrevisionnelleFusion == input.DatePrevisionnelleFusion ||
                    (this.DatePrevisionnelleFusion != null &&
                    this.DatePrevisionnelleFusion.Equals(input.DatePrevisionnelleFusion))
                ) && 
                (
                    this.DateTraitementDonnees == input.DateTraitementDonnees ||
                    (this.DateTraitementDonnees != null &&
                    this.DateTraitementDonnees.Equals(input.DateTraitementDonnees))
                ) && 
                (
                    this.DateEnregistrement == input.DateEnregistrement ||
                    (this.DateEnregistrement != null &&
                    this.DateEnregistrement.Equals(input.DateEnregistrement))
                ) && 
                (
                    this.DateFichier == input.DateFichier ||
                    (this.DateFichier != null &&
                    this.DateFichier.Equals(input.DateFichier))
                ) && 
                (
                    this.IndicateurDecisionCH == input.IndicateurDecisionCH ||
                    (this.IndicateurDecisionCH != null &&
                    this.IndicateurDecisionCH.Equals(input.IndicateurDecisionCH))
                ) && 
                (
                    this.SagesAbsorbant == input.SagesAbsorbant ||
                    (this.SagesAbsorbant != null &&
                    this.SagesAbsorbant.Equals(input.SagesAbsorbant))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplication by 59 over ten members quickly exceeds int range, so wrapping is
            // needed to avoid an OverflowException in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Seed value is 41. Each non-null member folds in as hashCode * 59 + its hash, and
                // null members are skipped entirely. Because of the repeated multiply, the same
                // value placed in a different member generally changes the result.
                int hashCode = 41;
                    if (this.Sages != null)
                    hashCode = hashCode * 59 + this.Sages.GetHashCode();
                    if (this.LibelleSages != null)
                    hashCode = hashCode * 59 + this.LibelleSages.GetHashCode();
                    if (this.CodeActivite != null)
                    hashCode = hashCode * 59 + this.CodeActivite.GetHashCode();
                    // The nested date contributes its own 41/59 hash over year, month and day. Two
                    // separate date objects that Equals treats as equal therefore add the same
                    // amount here.
                    if (this.DateInactivite != null)
                    hashCode = hashCode * 59 + this.DateInactivite.GetHashCode();
                    if (this.DatePrevisionnelleFusion != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelleFusion.GetHashCode();
                    if (this.DateTraitementDonnees != null)
                    hashCode = hashCode * 59 + this.DateTraitementDonnees.GetHashCode();
                    if (this.DateEnregistrement != null)
                    hashCode = hashCode * 59 + this.DateEnregistrement.GetHashCode();
                    if (this.DateFichier != null)
                    hashCode = hashCode * 59 + this.DateFichier.GetHashCode();
                    // Boolean.GetHashCode gives 1 for true and 0 for false. For an instance with
                    // only this flag set to true, the result is 41 * 59 + 1 = 2420. With it set to
                    // false, the result is 2419.
                    if (this.IndicateurDecisionCH != null)
                    hashCode = hashCode * 59 + this.IndicateurDecisionCH.GetHashCode();
                    if (this.SagesAbsorbant != null)
                    hashCode = hashCode * 59 + this.SagesAbsorbant.GetHashCode();
                // An instance with every member null returns the bare seed 41.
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
            // Yields no ValidationResult, so validation through IValidatableObject always reports
            // this object as valid whatever its members hold.
            yield break;
        }
    }

}
