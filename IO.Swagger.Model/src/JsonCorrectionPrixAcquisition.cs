/*
 * Holds one set of acquisition-price correction values (a price or value, a number of years,
 * rates, a correction amount and a reintegration amount) as a serializable data object with
 * value-based equality. The constructor only copies its optional arguments into the properties.
 * ToJson hands the object to Json.NET, which takes member names from the DataMember attributes and
 * leaves null properties out. Equals and GetHashCode compare and hash the same nine properties in
 * the same order, so two instances that compare equal also hash equal. Validate reports nothing,
 * so the object passes any DataAnnotations validation run over it.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCorrectionPrixAcquisition
    /// </summary>
    [DataContract]
        public class JsonCorrectionPrixAcquisition : IEquatable<JsonCorrectionPrixAcquisition>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCorrectionPrixAcquisition" /> class.
        /// </summary>
        /// <param name="tAUXPARANNEE">TAUXPARANNEE.</param>
        /// <param name="tAUXPARANNEECALCUL">TAUXPARANNEECALCUL.</param>
        /// <param name="natureImmeuble">NatureImmeuble.</param>
        /// <param name="prixOuValeurA">PrixOuValeurA.</param>
        /// <param name="nombreAnneesB">NombreAnneesB.</param>
        /// <param name="tauxParAnneeC">TauxParAnneeC.</param>
        /// <param name="tauxGlobalD">TauxGlobalD.</param>
        /// <param name="montantDeLaCorrectionE">MontantDeLaCorrectionE.</param>
        /// <param name="reintegrationDesAmortissementsF">ReintegrationDesAmortissementsF.</param>
        public JsonCorrectionPrixAcquisition(string tAUXPARANNEE = default(string), decimal? tAUXPARANNEECALCUL = default(decimal?), string natureImmeuble = default(string), decimal? prixOuValeurA = default(decimal?), decimal? nombreAnneesB = default(decimal?), string tauxParAnneeC = default(string), decimal? tauxGlobalD = default(decimal?), decimal? montantDeLaCorrectionE = default(decimal?), decimal? reintegrationDesAmortissementsF = default(decimal?))
        {
            // Every argument defaults to null, so `new JsonCorrectionPrixAcquisition()` gives an
            // all-null object. No argument is checked or converted here, and the rates come in two
            // kinds: TAUXPARANNEE and TauxParAnneeC are kept as raw text, while TAUXPARANNEECALCUL
            // and TauxGlobalD are decimals.
            this.TAUXPARANNEE = tAUXPARANNEE;
            this.TAUXPARANNEECALCUL = tAUXPARANNEECALCUL;
            this.NatureImmeuble = natureImmeuble;
            this.PrixOuValeurA = prixOuValeurA;
            this.NombreAnneesB = nombreAnneesB;
            this.TauxParAnneeC = tauxParAnneeC;
            this.TauxGlobalD = tauxGlobalD;
            this.MontantDeLaCorrectionE = montantDeLaCorrectionE;
            this.ReintegrationDesAmortissementsF = reintegrationDesAmortissementsF;
        }
        
        /// <summary>
        /// Gets or Sets TAUXPARANNEE
        /// </summary>
        [DataMember(Name="TAUXPARANNEE", EmitDefaultValue=false)]
        public string TAUXPARANNEE { get; set; }

        /// <summary>
        /// Gets or Sets TAUXPARANNEECALCUL
        /// </summary>
        [DataMember(Name="TAUXPARANNEECALCUL", EmitDefaultValue=false)]
        public decimal? TAUXPARANNEECALCUL { get; set; }

        /// <summary>
        /// Gets or Sets NatureImmeuble
        /// </summary>
        [DataMember(Name="natureImmeuble", EmitDefaultValue=false)]
        public string NatureImmeuble { get; set; }

        /// <summary>
        /// Gets or Sets PrixOuValeurA
        /// </summary>
        [DataMember(Name="prixOuValeurA", EmitDefaultValue=false)]
        public decimal? PrixOuValeurA { get; set; }

        /// <summary>
        /// Gets or Sets NombreAnneesB
        /// </summary>
        [DataMember(Name="nombreAnneesB", EmitDefaultValue=false)]
        public decimal? NombreAnneesB { get; set; }

        /// <summary>
        /// Gets or Sets TauxParAnneeC
        /// </summary>
        [DataMember(Name="tauxParAnneeC", EmitDefaultValue=false)]
        public string TauxParAnneeC { get; set; }

        /// <summary>
        /// Gets or Sets TauxGlobalD
        /// </summary>
        [DataMember(Name="tauxGlobalD", EmitDefaultValue=false)]
        public decimal? TauxGlobalD { get; set; }

        /// <summary>
        /// Gets or Sets MontantDeLaCorrectionE
        /// </summary>
        [DataMember(Name="montantDeLaCorrectionE", EmitDefaultValue=false)]
        public decimal? MontantDeLaCorrectionE { get; set; }

        /// <summary>
        /// Gets or Sets ReintegrationDesAmortissementsF
        /// </summary>
        [DataMember(Name="reintegrationDesAmortissementsF", EmitDefaultValue=false)]
        public decimal? ReintegrationDesAmortissementsF { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one "Name: value" line per property. A null value makes StringBuilder.Append
            // add nothing, so a missing value shows as "PrixOuValeurA: " with nothing after it.
            // Decimals are formatted with the current culture, so 1.5 can print as "1,5".
            var sb = new StringBuilder();
            sb.Append("class JsonCorrectionPrixAcquisition {\n");
            sb.Append("  TAUXPARANNEE: ").Append(TAUXPARANNEE).Append("\n");
            sb.Append("  TAUXPARANNEECALCUL: ").Append(TAUXPARANNEECALCUL).Append("\n");
            sb.Append("  NatureImmeuble: ").Append(NatureImmeuble).Append("\n");
            sb.Append("  PrixOuValeurA: ").Append(PrixOuValeurA).Append("\n");
            sb.Append("  NombreAnneesB: ").Append(NombreAnneesB).Append("\n");
            sb.Append("  TauxParAnneeC: ").Append(TauxParAnneeC).Append("\n");
            sb.Append("  TauxGlobalD: ").Append(TauxGlobalD).Append("\n");
            sb.Append("  MontantDeLaCorrectionE: ").Append(MontantDeLaCorrectionE).Append("\n");
            sb.Append("  ReintegrationDesAmortissementsF: ").Append(ReintegrationDesAmortissementsF).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented output. Json.NET uses the DataMember names, such as "prixOuValeurA" and
            // "TAUXPARANNEE". Because every member has EmitDefaultValue=false, a property left
            // null is omitted from the JSON, so an all-null instance serializes to an empty
            // object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // `as` yields null when the argument is null or of another type, and the typed
            // overload returns false for null. So comparing with a string, or with null, gives
            // false rather than throwing.
            return this.Equals(input as JsonCorrectionPrixAcquisition);
        }

        /// <summary>
        /// Returns true if JsonCorrectionPrixAcquisition instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCorrectionPrixAcquisition to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCorrectionPrixAcquisition input)
        {
            // Null is never equal to an instance; this check also keeps the property reads below
            // from dereferencing null.
            if (input == null)
                return false;

            // For each property, the `==` test is true when both sides are null. The Equals call
            // then settles non-null values, and null on the right gives false. Strings compare by
            // exact ordinal text, so "2%" and "2 %" differ. Decimals compare by value, so 1.0
            // equals 1.00. All nine tests must hold, and the first mismatch stops the chain.
            return 
                (
                    this.TAUXPARANNEE == input.TAUXPARANNEE ||
                    (this.TAUXPARANNEE != null &&
                    this.TAUXPARANNEE.Equals(input.TAUXPARANNEE))
                ) && 
                (
                    this.TAUXPARANNEECALCUL == input.TAUXPARANNEECALCUL ||
                    (this.TAUXPARANNEECALCUL != null &&
                    this.TAUXPARANNEECALCUL.Equals(input.TAUXPARANNEECALCUL))
                ) && 
                (
                    this.NatureImmeuble == input.NatureImmeuble ||
                    (this.NatureImmeuble != null &&
                    this.NatureImmeuble.Equals(input.NatureImmeuble))
                ) && 
                (
                    this.PrixOuValeurA == input.PrixOuValeurA ||
                    (this.PrixOuValeurA != null &&
                    this.PrixOuValeurA.Equals(input.PrixOuValeurA))
                ) && 
                (
                    this.NombreAnneesB == input.NombreAnneesB ||
                    (this.NombreAnneesB != null &&
                    this.NombreAnneesB.Equals(input.NombreAnneesB))
                ) && 
                (
                    this.TauxParAnneeC == input.TauxParAnneeC ||
                    (this.TauxParAnneeC != null &&
                    this.TauxParAnneeC.Equals(input.TauxParAnneeC))
                ) && 
                (
                    this.TauxGlobalD == input.TauxGlobalD ||
                    (this.TauxGlobalD != null &&
                    this.TauxGlobalD.Equals(input.TauxGlobalD))
                ) && 
                (
                    this.MontantDeLaCorrectionE == input.MontantDeLaCorrectionE ||
                    (this.MontantDeLaCorrectionE != null &&
                    this.MontantDeLaCorrectionE.Equals(input.MontantDeLaCorrectionE))
                ) && 
                (
                    this.ReintegrationDesAmortissementsF == input.ReintegrationDesAmortissementsF ||
                    (this.ReintegrationDesAmortissementsF != null &&
                    this.ReintegrationDesAmortissementsF.Equals(input.ReintegrationDesAmortissementsF))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add below can exceed int range with large member hashes.
            // `unchecked` lets it wrap around instead of throwing OverflowException in a checked
            // build.
            unchecked // Overflow is fine, just wrap
            {
                // A null property is skipped entirely, with no multiplication by 59. An all-null
                // instance therefore hashes to 41. With only PrixOuValeurA set to a value whose
                // hash is h, the result is 41 * 59 + h = 2419 + h. The properties are settable, so
                // changing one while the instance is a key in a dictionary or set makes it
                // unfindable there.
                int hashCode = 41;
                if (this.TAUXPARANNEE != null)
                    hashCode = hashCode * 59 + this.TAUXPARANNEE.GetHashCode();
                if (this.TAUXPARANNEECALCUL != null)
                    hashCode = hashCode * 59 + this.TAUXPARANNEECALCUL.GetHashCode();
                if (this.NatureImmeuble != null)
                    hashCode = hashCode * 59 + this.NatureImmeuble.GetHashCode();
                if (this.PrixOuValeurA != null)
                    hashCode = hashCode * 59 + this.PrixOuValeurA.GetHashCode();
                if (this.NombreAnneesB != null)
                    hashCode = hashCode * 59 + this.NombreAnneesB.GetHashCode();
                if (this.TauxParAnneeC != null)
                    hashCode = hashCode * 59 + this.TauxParAnneeC.GetHashCode();
                if (this.TauxGlobalD != null)
                    hashCode = hashCode * 59 + this.TauxGlobalD.GetHashCode();
                if (this.MontantDeLaCorrectionE != null)
                    hashCode = hashCode * 59 + this.MontantDeLaCorrectionE.GetHashCode();
                if (this.ReintegrationDesAmortissementsF != null)
                    hashCode = hashCode * 59 + this.ReintegrationDesAmortissementsF.GetHashCode();
                // Equal instances have the same non-null properties in the same order, so they
                // produce the same value here, which keeps the result consistent with Equals.
                return hashCode;
            }
        }
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Yields no results, so validation through IValidatableObject always succeeds. The
            // properties carry no DataAnnotations attributes, so nothing else is checked either.
            yield break;
        }
    }
}
