/*
 * Holds a JsonSousDossierIntervenant record as a plain mutable model. The constructor copies its
 * nineteen optional arguments into settable properties, and the DataMember names on those
 * properties give the JSON keys. ToString, ToJson, Equals and GetHashCode all work over this same
 * property set, in the same order. No call order is needed: any property can be set at any time,
 * and doing so also changes what Equals and GetHashCode report for the instance. Validation
 * through IValidatableObject adds no checks of its own.
 */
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
    /// DataContract makes contract-aware serializers, including Json.NET, take only the members
    /// marked DataMember and write them under the given Name. Methods such as ToJson never show up
    /// as keys. Implementing IEquatable lets generic collections call the typed Equals directly
    /// without boxing or casting through object.
    /// </summary>
    [DataContract]
    public class JsonSousDossierIntervenant :  IEquatable<JsonSousDossierIntervenant>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierIntervenant" /> class.
        /// </summary>
        /// <param name="sousDossierIntervenantId">sousDossierIntervenantId.</param>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="classeNumero">classeNumero.</param>
        /// <param name="ordreNumero">ordreNumero.</param>
        /// <param name="personnePhysiquePrincipale">personnePhysiquePrincipale.</param>
        /// <param name="personnePhysiqueConjoint">personnePhysiqueConjoint.</param>
        /// <param name="personneMorale">personneMorale.</param>
        /// <param name="interventionCode">interventionCode.</param>
        /// <param name="lienParenteCode">lienParenteCode.</param>
        /// <param name="intervenantIntitule">intervenantIntitule.</param>
        /// <param name="compteComptableNumero">compteComptableNumero.</param>
        /// <param name="contact">contact.</param>
        /// <param name="personnePhysiquePrincipaleTeleacteCode">personnePhysiquePrincipaleTeleacteCode.</param>
        /// <param name="personnePhysiqueConjointTeleacteCode">personnePhysiqueConjointTeleacteCode.</param>
        /// <param name="personneMoraleTeleacteCode">personneMoraleTeleacteCode.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        public JsonSousDossierIntervenant(decimal? sousDossierIntervenantId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? classeNumero = default(decimal?), decimal? ordreNumero = default(decimal?), JsonPersonnePhysique personnePhysiquePrincipale = default(JsonPersonnePhysique), JsonPersonnePhysique personnePhysiqueConjoint = default(JsonPersonnePhysique), JsonPersonneMorale personneMorale = default(JsonPersonneMorale), JsonCodeIntervention interventionCode = default(JsonCodeIntervention), decimal? lienParenteCode = default(decimal?), string intervenantIntitule = default(string), decimal? compteComptableNumero = default(decimal?), JsonContact contact = default(JsonContact), string personnePhysiquePrincipaleTeleacteCode = default(string), string personnePhysiqueConjointTeleacteCode = default(string), string personneMoraleTeleacteCode = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Every parameter defaults to null, so new JsonSousDossierIntervenant() gives an
            // instance whose properties are all null. Callers can then fill it with an object
            // initializer or named arguments. Values are assigned as given, with no range or
            // format checks.
            this.SousDossierIntervenantId = sousDossierIntervenantId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ClasseNumero = classeNumero;
            this.OrdreNumero = ordreNumero;
            // The nested model objects are stored by reference. A later change made through the
            // caller's reference is therefore seen here, and it also changes this object's Equals
            // and GetHashCode results.
            this.PersonnePhysiquePrincipale = personnePhysiquePrincipale;
            this.PersonnePhysiqueConjoint = personnePhysiqueConjoint;
            this.PersonneMorale = personneMorale;
            this.InterventionCode = interventionCode;
            this.LienParenteCode = lienParenteCode;
            this.IntervenantIntitule = intervenantIntitule;
            this.CompteComptableNumero = compteComptableNumero;
            this.Contact = contact;
            this.PersonnePhysiquePrincipaleTeleacteCode = personnePhysiquePrincipaleTeleacteCode;
            this.PersonnePhysiqueConjointTeleacteCode = personnePhysiqueConjointTeleacteCode;
            this.PersonneMoraleTeleacteCode = personneMoraleTeleacteCode;
            // The three reprise values are kept as free strings. Two values that differ only in
            // case or spacing are treated as different by Equals below.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets SousDossierIntervenantId
        /// </summary>
        [DataMember(Name="sousDossierIntervenantId", EmitDefaultValue=false)]
        public decimal? SousDossierIntervenantId { get; set; }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets ClasseNumero
        /// </summary>
        [DataMember(Name="classeNumero", EmitDefaultValue=false)]
        public decimal? ClasseNumero { get; set; }

        /// <summary>
        /// Gets or Sets OrdreNumero
        /// </summary>
        [DataMember(Name="ordreNumero", EmitDefaultValue=false)]
        public decimal? OrdreNumero { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiquePrincipale
        /// </summary>
        [DataMember(Name="personnePhysiquePrincipale", EmitDefaultValue=false)]
        public JsonPersonnePhysique PersonnePhysiquePrincipale { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueConjoint
        /// </summary>
        [DataMember(Name="personnePhysiqueConjoint", EmitDefaultValue=false)]
        public JsonPersonnePhysique PersonnePhysiqueConjoint { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMorale
        /// </summary>
        [DataMember(Name="personneMorale", EmitDefaultValue=false)]
        public JsonPersonneMorale PersonneMorale { get; set; }

        /// <summary>
        /// Gets or Sets InterventionCode
        /// </summary>
        [DataMember(Name="interventionCode", EmitDefaultValue=false)]
        public JsonCodeIntervention InterventionCode { get; set; }

        /// <summary>
        /// Gets or Sets LienParenteCode
        /// </summary>
        [DataMember(Name="lienParenteCode", EmitDefaultValue=false)]
        public decimal? LienParenteCode { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantIntitule
        /// </summary>
        [DataMember(Name="intervenantIntitule", EmitDefaultValue=false)]
        public string IntervenantIntitule { get; set; }

        /// <summary>
        /// Gets or Sets CompteComptableNumero
        /// </summary>
        [DataMember(Name="compteComptableNumero", EmitDefaultValue=false)]
        public decimal? CompteComptableNumero { get; set; }

        /// <summary>
        /// Gets or Sets Contact
        /// </summary>
        [DataMember(Name="contact", EmitDefaultValue=false)]
        public JsonContact Contact { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiquePrincipaleTeleacteCode
        /// </summary>
        [DataMember(Name="personnePhysiquePrincipaleTeleacteCode", EmitDefaultValue=false)]
        public string PersonnePhysiquePrincipaleTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueConjointTeleacteCode
        /// </summary>
        [DataMember(Name="personnePhysiqueConjointTeleacteCode", EmitDefaultValue=false)]
        public string PersonnePhysiqueConjointTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMoraleTeleacteCode
        /// </summary>
        [DataMember(Name="personneMoraleTeleacteCode", EmitDefaultValue=false)]
        public string PersonneMoraleTeleacteCode { get; set; }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output has one "Name: value" line per property, inside a "class
            // JsonSousDossierIntervenant { ... }" wrapper. StringBuilder.Append writes nothing for
            // a null value, so an unset DossierId shows as "  DossierId: " with an empty value
            // rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossierIntervenant {\n");
            sb.Append("  SousDossierIntervenantId: ").Append(SousDossierIntervenantId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ClasseNumero: ").Append(ClasseNumero).Append("\n");
            sb.Append("  OrdreNumero: ").Append(OrdreNumero).Append("\n");
            // The nested objects are printed through their own ToString. Their multi-line text is
            // inserted as-is after the label, so the indentation of the outer lines is not carried
            // into the nested block.
            sb.Append("  PersonnePhysiquePrincipale: ").Append(PersonnePhysiquePrincipale).Append("\n");
            sb.Append("  PersonnePhysiqueConjoint: ").Append(PersonnePhysiqueConjoint).Append("\n");
            sb.Append("  PersonneMorale: ").Append(PersonneMorale).Append("\n");
            sb.Append("  InterventionCode: ").Append(InterventionCode).Append("\n");
            sb.Append("  LienParenteCode: ").Append(LienParenteCode).Append("\n");
            sb.Append("  IntervenantIntitule: ").Append(IntervenantIntitule).Append("\n");
            sb.Append("  CompteComptableNumero: ").Append(CompteComptableNumero).Append("\n");
            sb.Append("  Contact: ").Append(Contact).Append("\n");
            sb.Append("  PersonnePhysiquePrincipaleTeleacteCode: ").Append(PersonnePhysiquePrincipaleTeleacteCode).Append("\n");
            sb.Append("  PersonnePhysiqueConjointTeleacteCode: ").Append(PersonnePhysiqueConjointTeleacteCode).Append("\n");
            sb.Append("  PersonneMoraleTeleacteCode: ").Append(PersonneMoraleTeleacteCode).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            // The result ends with a newline after the closing brace. Callers that concatenate
            // several of these get one block per line group without adding separators.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET writes indented JSON using the DataMember names as keys. Because
            // EmitDefaultValue is false, properties that are null are left out of the output
            // rather than written as null. For example, an instance with only DossierId = 5
            // serializes to an object holding just "dossierId": 5. The method is virtual so a
            // derived model can change the formatting.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for an object of an unrelated
            // type. Either way, the typed overload then returns false. An instance of a class
            // derived from this one passes the cast and is compared on these properties alone.
            return this.Equals(input as JsonSousDossierIntervenant);
        }

        /// <summary>
        /// Returns true if JsonSousDossierIntervenant instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierIntervenant to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierIntervenant input)
        {
            // A null argument is never equal. The receiver itself cannot be null inside an
            // instance method, so no check is needed for this side.
            if (input == null)
                return false;

            // Each property is tested with the same two-part rule. The first comparison is true
            // when both sides are null, and for strings and decimals when the values match.
            // Otherwise the left side must be non-null and its Equals must accept the right side,
            // so null against a value gives false. Decimals compare by value, so 1.0 and 1.00
            // count as equal. The && chain stops at the first mismatch, and objects are equal only
            // when all nineteen properties match.
            return 
                (
                    this.SousDossierIntervenantId == input.SousDossierIntervenantId ||
                    (this.SousDossierIntervenantId != null &&
                    this.SousDossierIntervenantId.Equals(input.SousDossierIntervenantId))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ClasseNumero == input.ClasseNumero ||
                    (this.ClasseNumero != null &&
                    this.ClasseNumero.Equals(input.ClasseNumero))
                ) && 
                (
                    this.OrdreNumero == input.OrdreNumero ||
                    (this.OrdreNumero != null &&
                    this.OrdreNumero.Equals(input.OrdreNumero))
                ) && 
                (
                    this.PersonnePhysiquePrincipale == input.PersonnePhysiquePrincipale ||
                    (this.PersonnePhysiquePrincipale != null &&
                    this.PersonnePhysiquePrincipale.Equals(input.PersonnePhysiquePrincipale))
                ) && 
                (
                    this.PersonnePhysiqueConjoint == input.PersonnePhysiqueConjoint ||
                    (this.PersonnePhysiqueConjoint != null &&
                    this.PersonnePhysiqueConjoint.Equals(input.PersonnePhysiqueConjoint))
                ) && 
                (
                    this.PersonneMorale == input.PersonneMorale ||
                    (this.PersonneMorale != null &&
                    this.PersonneMorale.Equals(input.PersonneMorale))
                ) && 
                (
                    this.InterventionCode == input.InterventionCode ||
                    this.InterventionCode.Equals(input.InterventionCode)
                ) && 
                (
                    this.LienParenteCode == input.LienParenteCode ||
                    (this.LienParenteCode != null &&
                    this.LienParenteCode.Equals(input.LienParenteCode))
                ) && 
                (
                    this.IntervenantIntitule == input.IntervenantIntitule ||
                    (this.IntervenantIntitule != null &&
                    this.IntervenantIntitule.Equals(input.IntervenantIntitule))
                ) && 
                (
                    this.CompteComptableNumero == input.CompteComptableNumero ||
                    (this.CompteComptableNumero != null &&
                    this.CompteComptableNumero.Equals(input.CompteComptableNumero))
                ) && 
                (
                    this.Contact == input.Contact ||
                    (this.Contact != null &&
                    this.Contact.Equals(input.Contact))
                ) && 
                (
                    this.PersonnePhysiquePrincipaleTeleacteCode == input.PersonnePhysiquePrincipaleTeleacteCode ||
                    (this.PersonnePhysiquePrincipaleTeleacteCode != null &&
                    this.PersonnePhysiquePrincipaleTeleacteCode.Equals(input.PersonnePhysiquePrincipaleTeleacteCode))
                ) && 
                (
                    this.PersonnePhysiqueConjointTeleacteCode == input.PersonnePhysiqueConjointTeleacteCode ||
                    (this.PersonnePhysiqueConjointTeleacteCode != null &&
                    this.PersonnePhysiqueConjointTeleacteCode.Equals(input.PersonnePhysiqueConjointTeleacteCode))
                ) && 
                (
                    this.PersonneMoraleTeleacteCode == input.PersonneMoraleTeleacteCode ||
                    (this.PersonneMoraleTeleacteCode != null &&
                    this.PersonneMoraleTeleacteCode.Equals(input.PersonneMoraleTeleacteCode))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block makes the multiply-and-add wrap around on overflow instead of
            // throwing. This holds even if the project is built with checked arithmetic, so large
            // member hashes can never make GetHashCode fail.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each included member multiplies the running value by
                // 59 before adding its own hash. With every property null except DossierId whose
                // hash is h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // Null members are skipped rather than hashed as zero, so they do not advance the
                // multiplier. An instance with all properties null returns the seed 41.
                if (this.SousDossierIntervenantId != null)
                    hashCode = hashCode * 59 + this.SousDossierIntervenantId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ClasseNumero != null)
                    hashCode = hashCode * 59 + this.ClasseNumero.GetHashCode();
                if (this.OrdreNumero != null)
                    hashCode = hashCode * 59 + this.OrdreNumero.GetHashCode();
                // The nested objects contribute through their own GetHashCode. Two instances that
                // Equals accepts only hash alike if those types keep their hash consistent with
                // their Equals.
                if (this.PersonnePhysiquePrincipale != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiquePrincipale.GetHashCode();
                if (this.PersonnePhysiqueConjoint != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueConjoint.GetHashCode();
                if (this.PersonneMorale != null)
                    hashCode = hashCode * 59 + this.PersonneMorale.GetHashCode();
                hashCode = hashCode * 59 + this.InterventionCode.GetHashCode();
                if (this.LienParenteCode != null)
                    hashCode = hashCode * 59 + this.LienParenteCode.GetHashCode();
                if (this.IntervenantIntitule != null)
                    hashCode = hashCode * 59 + this.IntervenantIntitule.GetHashCode();
                if (this.CompteComptableNumero != null)
                    hashCode = hashCode * 59 + this.CompteComptableNumero.GetHashCode();
                // The properties are all settable and all feed the hash. An instance used as a
                // dictionary key or HashSet member must not be changed while stored, or lookups
                // will search under the old hash and miss it.
                if (this.Contact != null)
                    hashCode = hashCode * 59 + this.Contact.GetHashCode();
                if (this.PersonnePhysiquePrincipaleTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiquePrincipaleTeleacteCode.GetHashCode();
                if (this.PersonnePhysiqueConjointTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueConjointTeleacteCode.GetHashCode();
                if (this.PersonneMoraleTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleTeleacteCode.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // Position matters as well as content: each earlier term is multiplied by 59 once
                // more for every later non-null member. Swapping the values of DossierId and
                // SousDossierNumero therefore usually changes the hash.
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
            // The yield break makes this an iterator that produces no results.
            // Validator.TryValidateObject and similar callers get no errors from this method, and
            // since no property carries a validation attribute, an instance passes validation
            // whatever it holds.
            yield break;
        }
    }
}
