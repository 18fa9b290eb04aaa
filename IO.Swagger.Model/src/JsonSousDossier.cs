/*
 * Carries eleven nullable values and a Situation value as a settable data object that Json.NET
 * serializes under the DataMember names, omitting members left at their default. Either
 * constructor may be used; the one with optional parameters copies each argument into its property
 * without checks, and every property can be reassigned afterwards. Equals and GetHashCode walk the
 * same twelve properties in the same order, so two instances holding the same values compare equal
 * and hash alike. ToString and ToJson render the current values for logs and payloads. Validation
 * adds no rules, so any combination of values, including all null, is accepted.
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

namespace IO.Swagger.Model
{
    /// <summary>
    /// Marked as a data contract so serializers map only the members tagged with DataMember, each
    /// under its JSON name, such as dossierId for DossierId.
    /// </summary>
    [DataContract]
    public class JsonSousDossier :  IEquatable<JsonSousDossier>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossier" /> class.
        /// </summary>
        public JsonSousDossier()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossier" /> class.
        /// </summary>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="numero">Numero.</param>
        /// <param name="intitule">Intitule.</param>
        /// <param name="natureCode">NatureCode.</param>
        /// <param name="juridiqueVersionActuelle">JuridiqueVersionActuelle.</param>
        /// <param name="juridiqueVersionOriginale">JuridiqueVersionOriginale.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="comptePrincipal">ComptePrincipal.</param>
        /// <param name="compteSecondaire">CompteSecondaire.</param>
        /// <param name="situation">Situation.</param>
        public JsonSousDossier(decimal? dossierId = null, decimal? numero = null, string intitule = null, decimal? natureCode = null, string juridiqueVersionActuelle = null, string juridiqueVersionOriginale = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, decimal? comptePrincipal = null, decimal? compteSecondaire = null, JsonSituationSousDossier situation = default(JsonSituationSousDossier))
        {
            // Every argument defaults to null, and Situation to its type's default, so a call such
            // as new JsonSousDossier(numero: 3) leaves the other eleven properties at null or
            // default, and serialization then skips them.
            this.DossierId = dossierId;
            this.Numero = numero;
            this.Intitule = intitule;
            this.NatureCode = natureCode;
            this.JuridiqueVersionActuelle = juridiqueVersionActuelle;
            this.JuridiqueVersionOriginale = juridiqueVersionOriginale;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.ComptePrincipal = comptePrincipal;
            this.CompteSecondaire = compteSecondaire;
            // Assignment order carries no meaning; each property is independent and none is
            // derived from another.
            this.Situation = situation;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// Gets or Sets Intitule
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=false)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets NatureCode
        /// </summary>
        [DataMember(Name="natureCode", EmitDefaultValue=false)]
        public decimal? NatureCode { get; set; }

        /// <summary>
        /// Gets or Sets JuridiqueVersionActuelle
        /// </summary>
        [DataMember(Name="juridiqueVersionActuelle", EmitDefaultValue=false)]
        public string JuridiqueVersionActuelle { get; set; }

        /// <summary>
        /// Gets or Sets JuridiqueVersionOriginale
        /// </summary>
        [DataMember(Name="juridiqueVersionOriginale", EmitDefaultValue=false)]
        public string JuridiqueVersionOriginale { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets ComptePrincipal
        /// </summary>
        [DataMember(Name="comptePrincipal", EmitDefaultValue=false)]
        public decimal? ComptePrincipal { get; set; }

        /// <summary>
        /// Gets or Sets CompteSecondaire
        /// </summary>
        [DataMember(Name="compteSecondaire", EmitDefaultValue=false)]
        public decimal? CompteSecondaire { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituationSousDossier Situation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one label per property in declaration order; a null
            // property appends nothing, so it shows as its label followed directly by the line
            // break.
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossier {\n");
            // Labels are fixed text, so renaming a property does not change this output unless the
            // label string is edited too.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  NatureCode: ").Append(NatureCode).Append("\n");
            sb.Append("  JuridiqueVersionActuelle: ").Append(JuridiqueVersionActuelle).Append("\n");
            sb.Append("  JuridiqueVersionOriginale: ").Append(JuridiqueVersionOriginale).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // Decimal values go through their own ToString, so the output follows the current
            // culture's decimal separator.
            sb.Append("  ComptePrincipal: ").Append(ComptePrincipal).Append("\n");
            sb.Append("  CompteSecondaire: ").Append(CompteSecondaire).Append("\n");
            // Situation contributes whatever its own ToString returns.
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented formatting gives human-readable JSON; because of EmitDefaultValue=false, a
            // null property produces no key at all rather than a null value.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or an object of an unrelated type into null, which the typed
            // overload rejects, so comparing against a string or a different model class returns
            // false.
            return this.Equals(input as JsonSousDossier);
        }

        /// <summary>
        /// Returns true if JsonSousDossier instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossier to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossier input)
        {
            // A null argument is never equal to an existing instance.
            if (input == null)
                return false;

            // Each clause accepts a pair when == already holds, which covers both sides null and
            // equal values; otherwise it falls back to Equals only when this side is non-null, so
            // null here against a value there fails. Strings compare ordinally and
            // case-sensitively, so "A" and "a" differ. The && chain stops at the first mismatching
            // property.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.NatureCode == input.NatureCode ||
                    (this.NatureCode != null &&
                    this.NatureCode.Equals(input.NatureCode))
                ) && 
                (
                    this.JuridiqueVersionActuelle == input.JuridiqueVersionActuelle ||
                    (this.JuridiqueVersionActuelle != null &&
                    this.JuridiqueVersionActuelle.Equals(input.JuridiqueVersionActuelle))
                ) && 
                (
                    this.JuridiqueVersionOriginale == input.JuridiqueVersionOriginale ||
                    (this.JuridiqueVersionOriginale != null &&
                    this.JuridiqueVersionOriginale.Equals(input.JuridiqueVersionOriginale))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.ComptePrincipal == input.ComptePrincipal ||
                    (this.ComptePrincipal != null &&
                    this.ComptePrincipal.Equals(input.ComptePrincipal))
                ) && 
                (
                    this.CompteSecondaire == input.CompteSecondaire ||
                    (this.CompteSecondaire != null &&
                    this.CompteSecondaire.Equals(input.CompteSecondaire))
                ) && 
                (
                    this.Situation == input.Situation ||
                    this.Situation.Equals(input.Situation)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Combines property hashes with a multiply-and-add scheme; unchecked lets the product
            // wrap past int.MaxValue instead of throwing when the project is compiled with
            // overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: with only Numero set, hashing to 7, and Situation hashing to 3,
                // the value becomes 41*59+7 = 2426 after Numero, then 2426*59+3 = 143137 after
                // Situation.
                int hashCode = 41;
                // Null properties are skipped rather than mixed in as zero, so they leave the
                // running value unchanged; the order of the remaining properties still shapes the
                // result because each step multiplies by 59.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.NatureCode != null)
                    hashCode = hashCode * 59 + this.NatureCode.GetHashCode();
                if (this.JuridiqueVersionActuelle != null)
                    hashCode = hashCode * 59 + this.JuridiqueVersionActuelle.GetHashCode();
                if (this.JuridiqueVersionOriginale != null)
                    hashCode = hashCode * 59 + this.JuridiqueVersionOriginale.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.ComptePrincipal != null)
                    hashCode = hashCode * 59 + this.ComptePrincipal.GetHashCode();
                if (this.CompteSecondaire != null)
                    hashCode = hashCode * 59 + this.CompteSecondaire.GetHashCode();
                // Situation is always folded in, matching Equals, where it is the one property
                // compared without a null test.
                hashCode = hashCode * 59 + this.Situation.GetHashCode();
                // Equal instances give equal hashes as long as each property type's Equals and
                // GetHashCode agree, because this method reads exactly the properties Equals
                // compares.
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
            // Yields no results, so DataAnnotations validation reports nothing for this type
            // whichever properties are set.
            yield break;
        }
    }

}
