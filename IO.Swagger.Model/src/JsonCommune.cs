/*
 * Holds one commune record as eleven nullable properties (decimal? identifiers and codes, string
 * names and codes), filled by a constructor whose parameters are all optional and mapped to JSON
 * keys through the DataMember names. ToString and ToJson render the same state as debug text or
 * indented JSON through Newtonsoft.Json. Equals and GetHashCode both walk all eleven properties in
 * the same order, so two instances with equal values match as dictionary keys or set members.
 * Changing any property after an instance is stored as a key changes its hash, so the stored entry
 * can no longer be found. Validation yields no results.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCommune
    /// </summary>
    [DataContract]
    public class JsonCommune : IEquatable<JsonCommune>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCommune" /> class.
        /// </summary>
        /// <param name="communeId">CommuneId.</param>
        /// <param name="pays">Pays.</param>
        /// <param name="postalCode">PostalCode.</param>
        /// <param name="inseeCode">InseeCode.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="departementCode">DepartementCode.</param>
        /// <param name="departementNom">DepartementNom.</param>
        /// <param name="communeImporteInseeCode">CommuneImporteInseeCode.</param>
        /// <param name="communeImporteId">CommuneImporteId.</param>
        /// <param name="topadCodeCommune">TopadCodeCommune.</param>
        /// <param name="topadCodeDept">TopadCodeDept.</param>
        public JsonCommune(decimal? communeId = default(decimal?), string pays = default(string), string postalCode = default(string), decimal? inseeCode = default(decimal?), string ville = default(string), string departementCode = default(string), string departementNom = default(string), decimal? communeImporteInseeCode = default(decimal?), decimal? communeImporteId = default(decimal?), string topadCodeCommune = default(string), string topadCodeDept = default(string))
        {
            // Each parameter is stored exactly as passed, with no trimming or checks, and every
            // parameter defaults to null, so new JsonCommune() leaves all eleven properties null.
            this.CommuneId = communeId;
            this.Pays = pays;
            this.PostalCode = postalCode;
            this.InseeCode = inseeCode;
            this.Ville = ville;
            this.DepartementCode = departementCode;
            this.DepartementNom = departementNom;
            this.CommuneImporteInseeCode = communeImporteInseeCode;
            this.CommuneImporteId = communeImporteId;
            this.TopadCodeCommune = topadCodeCommune;
            this.TopadCodeDept = topadCodeDept;
        }
        
        /// <summary>
        /// Gets or Sets CommuneId
        /// </summary>
        [DataMember(Name="communeId", EmitDefaultValue=false)]
        public decimal? CommuneId { get; set; }

        /// <summary>
        /// Gets or Sets Pays
        /// </summary>
        [DataMember(Name="pays", EmitDefaultValue=false)]
        public string Pays { get; set; }

        /// <summary>
        /// Gets or Sets PostalCode
        /// </summary>
        [DataMember(Name="postalCode", EmitDefaultValue=false)]
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or Sets InseeCode
        /// </summary>
        [DataMember(Name="inseeCode", EmitDefaultValue=false)]
        public decimal? InseeCode { get; set; }

        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Gets or Sets DepartementCode
        /// </summary>
        [DataMember(Name="departementCode", EmitDefaultValue=false)]
        public string DepartementCode { get; set; }

        /// <summary>
        /// Gets or Sets DepartementNom
        /// </summary>
        [DataMember(Name="departementNom", EmitDefaultValue=false)]
        public string DepartementNom { get; set; }

        /// <summary>
        /// Gets or Sets CommuneImporteInseeCode
        /// </summary>
        [DataMember(Name="communeImporteInseeCode", EmitDefaultValue=false)]
        public decimal? CommuneImporteInseeCode { get; set; }

        /// <summary>
        /// Gets or Sets CommuneImporteId
        /// </summary>
        [DataMember(Name="communeImporteId", EmitDefaultValue=false)]
        public decimal? CommuneImporteId { get; set; }

        /// <summary>
        /// Gets or Sets TopadCodeCommune
        /// </summary>
        [DataMember(Name="topadCodeCommune", EmitDefaultValue=false)]
        public string TopadCodeCommune { get; set; }

        /// <summary>
        /// Gets or Sets TopadCodeDept
        /// </summary>
        [DataMember(Name="topadCodeDept", EmitDefaultValue=false)]
        public string TopadCodeDept { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug string, one "  Name: value" line per property, in the same
            // order as the constructor parameters.
            var sb = new StringBuilder();
            sb.Append("class JsonCommune {\n");
            // A null property appends nothing, so an unset CommuneId prints as "  CommuneId: "
            // with an empty value.
            sb.Append("  CommuneId: ").Append(CommuneId).Append("\n");
            sb.Append("  Pays: ").Append(Pays).Append("\n");
            sb.Append("  PostalCode: ").Append(PostalCode).Append("\n");
            // Decimal values are formatted with the current culture, so an InseeCode of 1.5 prints
            // as "1,5" when a French culture is active.
            sb.Append("  InseeCode: ").Append(InseeCode).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  DepartementCode: ").Append(DepartementCode).Append("\n");
            sb.Append("  DepartementNom: ").Append(DepartementNom).Append("\n");
            sb.Append("  CommuneImporteInseeCode: ").Append(CommuneImporteInseeCode).Append("\n");
            sb.Append("  CommuneImporteId: ").Append(CommuneImporteId).Append("\n");
            sb.Append("  TopadCodeCommune: ").Append(TopadCodeCommune).Append("\n");
            sb.Append("  TopadCodeDept: ").Append(TopadCodeDept).Append("\n");
            sb.Append("}\n");
            // The result always ends with "}\n", so concatenating several outputs keeps each
            // object on its own lines.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses Newtonsoft.Json with indentation; the JSON keys come from the DataMember names,
            // such as "communeId" and "postalCode".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or one of another type, and the typed
            // Equals then returns false rather than throwing.
            return this.Equals(input as JsonCommune);
        }

        /// <summary>
        /// Returns true if JsonCommune instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCommune to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCommune input)
        {
            // A null argument is never equal, even though two null properties on two instances
            // count as equal below.
            if (input == null)
                return false;

            // Each clause first tries ==, which is true when both sides are null. For strings it
            // is an ordinal, case-sensitive value comparison, so "Paris" and "paris" differ, as do
            // "01000" and "1000". For decimal? it compares numeric values, so 1.0 equals 1.00.
            // When only one side is null, both == and the Equals fallback are false. The clauses
            // are joined with &&, so evaluation stops at the first property that differs.
            return 
                (
                    this.CommuneId == input.CommuneId ||
                    (this.CommuneId != null &&
                    this.CommuneId.Equals(input.CommuneId))
                ) && 
                (
                    this.Pays == input.Pays ||
                    (this.Pays != null &&
                    this.Pays.Equals(input.Pays))
                ) && 
                (
                    this.PostalCode == input.PostalCode ||
                    (this.PostalCode != null &&
                    this.PostalCode.Equals(input.PostalCode))
                ) && 
                (
                    this.InseeCode == input.InseeCode ||
                    (this.InseeCode != null &&
                    this.InseeCode.Equals(input.InseeCode))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.DepartementCode == input.DepartementCode ||
                    (this.DepartementCode != null &&
                    this.DepartementCode.Equals(input.DepartementCode))
                ) && 
                (
                    this.DepartementNom == input.DepartementNom ||
                    (this.DepartementNom != null &&
                    this.DepartementNom.Equals(input.DepartementNom))
                ) && 
                (
                    this.CommuneImporteInseeCode == input.CommuneImporteInseeCode ||
                    (this.CommuneImporteInseeCode != null &&
                    this.CommuneImporteInseeCode.Equals(input.CommuneImporteInseeCode))
                ) && 
                (
                    this.CommuneImporteId == input.CommuneImporteId ||
                    (this.CommuneImporteId != null &&
                    this.CommuneImporteId.Equals(input.CommuneImporteId))
                ) && 
                (
                    this.TopadCodeCommune == input.TopadCodeCommune ||
                    (this.TopadCodeCommune != null &&
                    this.TopadCodeCommune.Equals(input.TopadCodeCommune))
                ) && 
                (
                    this.TopadCodeDept == input.TopadCodeDept ||
                    (this.TopadCodeDept != null &&
                    this.TopadCodeDept.Equals(input.TopadCodeDept))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around Int32 instead of throwing
            // an OverflowException when the project is compiled with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null property folds in as hash * 59 +
                // property hash. With only Pays set to a value whose hash is h, the result is 41 *
                // 59 + h = 2419 + h.
                int hashCode = 41;
                // Null properties are skipped rather than mixed in, so an instance with every
                // property null hashes to exactly 41.
                if (this.CommuneId != null)
                    hashCode = hashCode * 59 + this.CommuneId.GetHashCode();
                if (this.Pays != null)
                    hashCode = hashCode * 59 + this.Pays.GetHashCode();
                if (this.PostalCode != null)
                    hashCode = hashCode * 59 + this.PostalCode.GetHashCode();
                // Equal decimals such as 1.0 and 1.00 give the same hash code, which keeps this
                // method consistent with the numeric equality used in Equals.
                if (this.InseeCode != null)
                    hashCode = hashCode * 59 + this.InseeCode.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                // The properties are folded in the same order Equals compares them; adding a
                // property to one method without the other lets equal instances hash differently.
                if (this.DepartementCode != null)
                    hashCode = hashCode * 59 + this.DepartementCode.GetHashCode();
                if (this.DepartementNom != null)
                    hashCode = hashCode * 59 + this.DepartementNom.GetHashCode();
                if (this.CommuneImporteInseeCode != null)
                    hashCode = hashCode * 59 + this.CommuneImporteInseeCode.GetHashCode();
                if (this.CommuneImporteId != null)
                    hashCode = hashCode * 59 + this.CommuneImporteId.GetHashCode();
                if (this.TopadCodeCommune != null)
                    hashCode = hashCode * 59 + this.TopadCodeCommune.GetHashCode();
                if (this.TopadCodeDept != null)
                    hashCode = hashCode * 59 + this.TopadCodeDept.GetHashCode();
                // The wrapped sum is returned as is, so negative hash codes are possible.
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
            // Produces an empty sequence, so validating through IValidatableObject always reports
            // success whatever the property values are.
            yield break;
        }
    }
}
