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
    /// JsonAvantIntervenantImmeubleFilter
    /// </summary>
    [DataContract]
    public class JsonAvantIntervenantImmeubleFilter :  IEquatable<JsonAvantIntervenantImmeubleFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAvantIntervenantImmeubleFilter" /> class.
        /// </summary>
        /// <param name="produitId">ProduitId.</param>
        /// <param name="traitementType">TraitementType.</param>
        /// <param name="lienType">LienType.</param>
        /// <param name="ficheNumero">FicheNumero.</param>
        /// <param name="intervenantType">IntervenantType.</param>
        /// <param name="personnePhysiqueType">PersonnePhysiqueType.</param>
        /// <param name="immeubleAvecLots">ImmeubleAvecLots.</param>
        public JsonAvantIntervenantImmeubleFilter(decimal? produitId = default(decimal?), JsonTraitementType traitementType = 0, JsonLienType lienType = 0, decimal? ficheNumero = default(decimal?), JsonIntervenantType intervenantType = 0, JsonPersonnePhysiqueType personnePhysiqueType = 0, bool? immeubleAvecLots = default(bool?))
        {
            // Every parameter is optional. A filter built with no arguments has null numbers and
            // flags and each enum at 0. All seven values are stored as given, with no checks.
            this.ProduitId = produitId;
            this.TraitementType = traitementType;
            this.LienType = lienType;
            this.FicheNumero = ficheNumero;
            this.IntervenantType = intervenantType;
            this.PersonnePhysiqueType = personnePhysiqueType;
            this.ImmeubleAvecLots = immeubleAvecLots;
        }
        
        /// <summary>
        /// Gets or Sets ProduitId
        /// </summary>
        [DataMember(Name="produitId", EmitDefaultValue=false)]
        public decimal? ProduitId { get; set; }

        /// <summary>
        /// Gets or Sets TraitementType
        /// </summary>
        [DataMember(Name="traitementType", EmitDefaultValue=false)]
        public JsonTraitementType TraitementType { get; set; }

        /// <summary>
        /// Gets or Sets LienType
        /// </summary>
        [DataMember(Name="lienType", EmitDefaultValue=false)]
        public JsonLienType LienType { get; set; }

        /// <summary>
        /// Gets or Sets FicheNumero
        /// </summary>
        [DataMember(Name="ficheNumero", EmitDefaultValue=false)]
        public decimal? FicheNumero { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantType
        /// </summary>
        [DataMember(Name="intervenantType", EmitDefaultValue=false)]
        public JsonIntervenantType IntervenantType { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueType
        /// </summary>
        [DataMember(Name="personnePhysiqueType", EmitDefaultValue=false)]
        public JsonPersonnePhysiqueType PersonnePhysiqueType { get; set; }

        /// <summary>
        /// Gets or Sets ImmeubleAvecLots
        /// </summary>
        [DataMember(Name="immeubleAvecLots", EmitDefaultValue=false)]
        public bool? ImmeubleAvecLots { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonAvantIntervenantImmeubleFilter {\n");
            // A null value appends nothing, so an unset ProduitId prints as "  ProduitId: " with
            // an empty value. Enum values print through their own ToString.
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  LienType: ").Append(LienType).Append("\n");
            sb.Append("  FicheNumero: ").Append(FicheNumero).Append("\n");
            sb.Append("  IntervenantType: ").Append(IntervenantType).Append("\n");
            sb.Append("  PersonnePhysiqueType: ").Append(PersonnePhysiqueType).Append("\n");
            sb.Append("  ImmeubleAvecLots: ").Append(ImmeubleAvecLots).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JSON names come from the DataMember names. Because EmitDefaultValue is false, a
            // member holding its type's default is left out: a null number or flag, or an enum
            // equal to 0. A false ImmeubleAvecLots is still written, because the default of bool?
            // is null, not false.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not a JsonAvantIntervenantImmeubleFilter becomes null through the
            // cast and compares unequal, and so does a null argument.
            return this.Equals(input as JsonAvantIntervenantImmeubleFilter);
        }

        /// <summary>
        /// Returns true if JsonAvantIntervenantImmeubleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAvantIntervenantImmeubleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAvantIntervenantImmeubleFilter input)
        {
            if (input == null)
                return false;

            // All seven fields must match. The == test also covers two nulls. Decimals compare by
            // value, so a FicheNumero of 5.0 equals one of 5.00.
            return 
                (
                    this.ProduitId == input.ProduitId ||
                    (this.ProduitId != null &&
                    this.ProduitId.Equals(input.ProduitId))
                ) && 
                (
                    this.TraitementType == input.TraitementType ||
                    (this.TraitementType != null &&
                    this.TraitementType.Equals(input.TraitementType))
                ) && 
                (
                    this.LienType == input.LienType ||
                    (this.LienType != null &&
                    this.LienType.Equals(input.LienType))
                ) && 
                (
                    this.FicheNumero == input.FicheNumero ||
                    (this.FicheNumero != null &&
                    this.FicheNumero.Equals(input.FicheNumero))
                ) && 
                (
                    this.IntervenantType == input.IntervenantType ||
                    (this.IntervenantType != null &&
                    this.IntervenantType.Equals(input.IntervenantType))
                ) && 
                (
                    this.PersonnePhysiqueType == input.PersonnePhysiqueType ||
                    (this.PersonnePhysiqueType != null &&
                    this.PersonnePhysiqueType.Equals(input.PersonnePhysiqueType))
                ) && 
                (
                    this.ImmeubleAvecLots == input.ImmeubleAvecLots ||
                    (this.ImmeubleAvecLots != null &&
                    this.ImmeubleAvecLots.Equals(input.ImmeubleAvecLots))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The seed is 41 and the multiplier 59, and null fields are skipped. With only
            // FicheNumero set, to a value hashing to h, the result is 41 * 59 + h = 2419 + h. With
            // nothing set it stays 41. Under default unchecked arithmetic the products wrap on
            // overflow. Every property is settable and feeds the hash, so an instance must not
            // change while it is a key in a dictionary or set.
            int hashCode = 41;
            if (this.ProduitId != null)
                hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
            if (this.TraitementType != null)
                hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
            if (this.LienType != null)
                hashCode = hashCode * 59 + this.LienType.GetHashCode();
            if (this.FicheNumero != null)
                hashCode = hashCode * 59 + this.FicheNumero.GetHashCode();
            if (this.IntervenantType != null)
                hashCode = hashCode * 59 + this.IntervenantType.GetHashCode();
            if (this.PersonnePhysiqueType != null)
                hashCode = hashCode * 59 + this.PersonnePhysiqueType.GetHashCode();
            if (this.ImmeubleAvecLots != null)
                hashCode = hashCode * 59 + this.ImmeubleAvecLots.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so validation reports no errors for any mix of values, nulls
            // included.
            yield break;
        }
    }

}
