/*
 * Holds ten optional values describing an intervenant record, with three numeric ids and numbers,
 * a lots flag and four nested typed objects. The values travel as JSON under the camel-case names
 * set in each DataMember attribute. EmitDefaultValue=false makes the serializer leave out members
 * that are null, so an empty instance serializes to an empty object. Equals and GetHashCode both
 * run over the same ten properties in the same order, so equal instances hash alike; keep the two
 * methods in step when adding or removing a property. Validate reports nothing, so any combination
 * of values passes validation.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonAvantIntervenantImmeuble
    /// </summary>
    [DataContract]
    public class JsonAvantIntervenantImmeuble : IEquatable<JsonAvantIntervenantImmeuble>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAvantIntervenantImmeuble" /> class.
        /// </summary>
        /// <param name="AvantIntervenantImmeubleId">AvantIntervenantImmeubleId.</param>
        /// <param name="ProduitId">ProduitId.</param>
        /// <param name="TraitementType">TraitementType.</param>
        /// <param name="LienType">LienType.</param>
        /// <param name="ClasseNumero">ClasseNumero.</param>
        /// <param name="FicheNumero">FicheNumero.</param>
        /// <param name="IntervenantType">IntervenantType.</param>
        /// <param name="PersonnePhysiqueType">PersonnePhysiqueType.</param>
        /// <param name="ImmeubleAvecLots">ImmeubleAvecLots - lots existants ou non.</param>
        /// <param name="OrdreNumero">OrdreNumero.</param>
        public JsonAvantIntervenantImmeuble(decimal? avantIntervenantImmeubleId = default(decimal?), decimal? produitId = default(decimal?), JsonTraitementType traitementType = default(JsonTraitementType), JsonLienType lienType = default(JsonLienType), decimal? classeNumero = default(decimal?), decimal? ficheNumero = default(decimal?), JsonIntervenantType intervenantType = default(JsonIntervenantType), JsonPersonnePhysiqueType personnePhysiqueType = default(JsonPersonnePhysiqueType), bool? immeubleAvecLots = default(bool?), decimal? ordreNumero = default(decimal?))
        {
            // Every parameter defaults to null, so a parameterless call builds an instance with
            // all members unset; the nested objects are stored as passed, not copied, so later
            // changes through the caller's reference show up here.
            this.AvantIntervenantImmeubleId = avantIntervenantImmeubleId;
            this.ProduitId = produitId;
            this.TraitementType = traitementType;
            this.LienType = lienType;
            this.ClasseNumero = classeNumero;
            this.FicheNumero = ficheNumero;
            this.IntervenantType = intervenantType;
            this.PersonnePhysiqueType = personnePhysiqueType;
            this.ImmeubleAvecLots = immeubleAvecLots;
            this.OrdreNumero = ordreNumero;
        }

        /// <summary>
        /// Gets or Sets AvantIntervenantImmeubleId
        /// </summary>
        [DataMember(Name="avantIntervenantImmeubleId", EmitDefaultValue=false)]
        public decimal? AvantIntervenantImmeubleId { get; set; }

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
        /// Gets or Sets ClasseNumero
        /// </summary>
        [DataMember(Name="classeNumero", EmitDefaultValue=false)]
        public decimal? ClasseNumero { get; set; }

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
        /// ImmeubleAvecLots - lots existants ou non
        /// </summary>
        /// <value>ImmeubleAvecLots - lots existants ou non</value>
        [DataMember(Name="immeubleAvecLots", EmitDefaultValue=false)]
        public bool? ImmeubleAvecLots { get; set; }

        /// <summary>
        /// Gets or Sets OrdreNumero
        /// </summary>
        [DataMember(Name="ordreNumero", EmitDefaultValue=false)]
        public decimal? OrdreNumero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one indented "Name: value" line per property; a
            // null member is written as nothing after the colon, and nested objects are written
            // with their own ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonAvantIntervenantImmeuble {\n");
            sb.Append("  AvantIntervenantImmeubleId: ").Append(AvantIntervenantImmeubleId).Append("\n");
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  LienType: ").Append(LienType).Append("\n");
            sb.Append("  ClasseNumero: ").Append(ClasseNumero).Append("\n");
            sb.Append("  FicheNumero: ").Append(FicheNumero).Append("\n");
            sb.Append("  IntervenantType: ").Append(IntervenantType).Append("\n");
            sb.Append("  PersonnePhysiqueType: ").Append(PersonnePhysiqueType).Append("\n");
            sb.Append("  ImmeubleAvecLots: ").Append(ImmeubleAvecLots).Append("\n");
            sb.Append("  OrdreNumero: ").Append(OrdreNumero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET, so the DataMember names and the rule that null members are
            // left out apply here too; the output is indented, which makes it larger than a
            // compact form.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast turns an object of any other type, or null, into null, which the typed
            // overload then treats as not equal.
            return this.Equals(input as JsonAvantIntervenantImmeuble);
        }

        /// <summary>
        /// Returns true if JsonAvantIntervenantImmeuble instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAvantIntervenantImmeuble to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAvantIntervenantImmeuble input)
        {
            // A null argument is never equal, even though two instances whose properties are all
            // null do compare equal to each other.
            if (input == null)
                return false;

            // Each property matches when == holds or when this side is non-null and its Equals
            // accepts the other side; for the nullable numeric and bool members the lifted ==
            // already treats two nulls as equal, and the Equals branch lets the nested types use
            // their own equality; all ten checks must pass.
            return 
                (
                    this.AvantIntervenantImmeubleId == input.AvantIntervenantImmeubleId ||
                    (this.AvantIntervenantImmeubleId != null &&
                    this.AvantIntervenantImmeubleId.Equals(input.AvantIntervenantImmeubleId))
                ) && 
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
                    this.ClasseNumero == input.ClasseNumero ||
                    (this.ClasseNumero != null &&
                    this.ClasseNumero.Equals(input.ClasseNumero))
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
                ) && 
                (
                    this.OrdreNumero == input.OrdreNumero ||
                    (this.OrdreNumero != null &&
                    this.OrdreNumero.Equals(input.OrdreNumero))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add steps may exceed int range; unchecked lets them wrap silently
            // instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the seed for an instance whose members are all null, which then hashes to
                // exactly 41.
                int hashCode = 41;
                // Each non-null member folds in as hash * 59 + member hash; null members are
                // skipped rather than adding zero.
                if (this.AvantIntervenantImmeubleId != null)
                    hashCode = hashCode * 59 + this.AvantIntervenantImmeubleId.GetHashCode();
                // Because the fold multiplies before adding, the same values in different members
                // give different results; for example a lone ProduitId of 5 and a lone OrdreNumero
                // of 5 each reach 41 * 59 + h, but combined they give (41 * 59 + h) * 59 + h.
                if (this.ProduitId != null)
                    hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
                // The nested TraitementType contributes through its own GetHashCode, so that type
                // must keep its hash consistent with its Equals for this hash to stay consistent
                // with this class's Equals.
                if (this.TraitementType != null)
                    hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
                if (this.LienType != null)
                    hashCode = hashCode * 59 + this.LienType.GetHashCode();
                // Decimal values that compare equal, such as 1.0 and 1.00, also share a hash code,
                // so ClasseNumero values written with different scale still hash alike, matching
                // the Equals above.
                if (this.ClasseNumero != null)
                    hashCode = hashCode * 59 + this.ClasseNumero.GetHashCode();
                if (this.FicheNumero != null)
                    hashCode = hashCode * 59 + this.FicheNumero.GetHashCode();
                if (this.IntervenantType != null)
                    hashCode = hashCode * 59 + this.IntervenantType.GetHashCode();
                // Like the other nested members, PersonnePhysiqueType's hash is read on every
                // call, so changing that object after this instance sits in a dictionary or set
                // makes it unfindable there.
                if (this.PersonnePhysiqueType != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueType.GetHashCode();
                // Worked example: with only ImmeubleAvecLots set to true, whose hash is 1, the
                // result is 41 * 59 + 1 = 2420; set to false, whose hash is 0, it is 2419.
                if (this.ImmeubleAvecLots != null)
                    hashCode = hashCode * 59 + this.ImmeubleAvecLots.GetHashCode();
                if (this.OrdreNumero != null)
                    hashCode = hashCode * 59 + this.OrdreNumero.GetHashCode();
                // The value depends on the mutable properties, so an instance should not be
                // changed while it is used as a key.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is checked, so validation through IValidatableObject always returns an empty
            // result set, whatever the members hold.
            yield break;
        }
    }
}
