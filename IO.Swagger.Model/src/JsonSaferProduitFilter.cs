/*
 * Carries a set of optional criteria (numeric ids, texts, date strings, a three-state flag and a
 * list of JsonEtatSafer) that Newtonsoft.Json reads and writes under the [DataMember] names,
 * leaving out null members. The constructor only stores its arguments, and the list is kept by
 * reference. Equals compares each member, comparing the list item by item in order, and
 * GetHashCode mixes the non-null members in the same order, passing the list through ListHash.Of.
 * ToString and ToJson render the criteria, and Validate reports nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferProduitFilter
    /// </summary>
    [DataContract]
    public class JsonSaferProduitFilter : IEquatable<JsonSaferProduitFilter>, IValidatableObject
    {
        /// <summary>
        /// All fifteen parameters are optional and default to null, so new JsonSaferProduitFilter()
        /// gives a filter with every criterion unset. Nothing is checked or converted.
        /// </summary>
        public JsonSaferProduitFilter(decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), string dossierNumero = default(string), string dossierLibelle = default(string), string sousDossierLibelle = default(string), string safer = default(string), string minimumSignatureDate = default(string), string maximumSignatureDate = default(string), decimal? notaireId = default(decimal?), decimal? clercId = default(decimal?), bool? cloture = default(bool?), decimal? acteId = default(decimal?), string dateDelai = default(string), List<JsonEtatSafer> etatsSafers = default(List<JsonEtatSafer>), decimal? elementId = default(decimal?))
        {
            DossierId = dossierId;
            SousDossierNumero = sousDossierNumero;
            DossierNumero = dossierNumero;
            DossierLibelle = dossierLibelle;
            SousDossierLibelle = sousDossierLibelle;
            Safer = safer;
            // Both signature bounds are plain strings; nothing here parses them or checks that the
            // minimum comes before the maximum.
            MinimumSignatureDate = minimumSignatureDate;
            MaximumSignatureDate = maximumSignatureDate;
            NotaireId = notaireId;
            ClercId = clercId;
            // Cloture has three states: null, false and true. In JSON a null is left out, but
            // false is still written, because the default of a bool? is null, not false.
            Cloture = cloture;
            ActeId = acteId;
            DateDelai = dateDelai;
            // The list itself is stored, not copied, so a caller that adds to or removes from it
            // afterwards changes this filter's JSON, its equality and its hash.
            EtatsSafers = etatsSafers;
            ElementId = elementId;
        }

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
        /// Gets or Sets DossierNumero
        /// </summary>
        [DataMember(Name="dossierNumero", EmitDefaultValue=false)]
        public string DossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets DossierLibelle
        /// </summary>
        [DataMember(Name="dossierLibelle", EmitDefaultValue=false)]
        public string DossierLibelle { get; set; }
        /// <summary>
        /// Gets or Sets SousDossierLibelle
        /// </summary>
        [DataMember(Name="sousDossierLibelle", EmitDefaultValue=false)]
        public string SousDossierLibelle { get; set; }
        /// <summary>
        /// Gets or Sets Safer
        /// </summary>
        [DataMember(Name="safer", EmitDefaultValue=false)]
        public string Safer { get; set; }
        /// <summary>
        /// Gets or Sets MinimumSignatureDate
        /// </summary>
        [DataMember(Name="minimumSignatureDate", EmitDefaultValue=false)]
        public string MinimumSignatureDate { get; set; }
        /// <summary>
        /// Gets or Sets MaximumSignatureDate
        /// </summary>
        [DataMember(Name="maximumSignatureDate", EmitDefaultValue=false)]
        public string MaximumSignatureDate { get; set; }
        /// <summary>
        /// Gets or Sets NotaireId
        /// </summary>
        [DataMember(Name="notaireId", EmitDefaultValue=false)]
        public decimal? NotaireId { get; set; }
        /// <summary>
        /// Gets or Sets ClercId
        /// </summary>
        [DataMember(Name="clercId", EmitDefaultValue=false)]
        public decimal? ClercId { get; set; }
        /// <summary>
        /// Gets or Sets Cloture
        /// </summary>
        [DataMember(Name="cloture", EmitDefaultValue=false)]
        public bool? Cloture { get; set; }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets DateDelai
        /// </summary>
        [DataMember(Name="dateDelai", EmitDefaultValue=false)]
        public string DateDelai { get; set; }
        /// <summary>
        /// Gets or Sets EtatsSafers
        /// </summary>
        [DataMember(Name="etatsSafers", EmitDefaultValue=false)]
        public List<JsonEtatSafer> EtatsSafers { get; set; }
        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members print nothing after their label, and decimals use the current culture,
            // so 3.5 can appear as "3,5".
            var sb = new StringBuilder();
            sb.Append("class JsonSaferProduitFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  DossierNumero: ").Append(DossierNumero).Append("\n");
            sb.Append("  DossierLibelle: ").Append(DossierLibelle).Append("\n");
            sb.Append("  SousDossierLibelle: ").Append(SousDossierLibelle).Append("\n");
            sb.Append("  Safer: ").Append(Safer).Append("\n");
            sb.Append("  MinimumSignatureDate: ").Append(MinimumSignatureDate).Append("\n");
            sb.Append("  MaximumSignatureDate: ").Append(MaximumSignatureDate).Append("\n");
            sb.Append("  NotaireId: ").Append(NotaireId).Append("\n");
            sb.Append("  ClercId: ").Append(ClercId).Append("\n");
            // A bool? prints "True" or "False", and nothing when it is null.
            sb.Append("  Cloture: ").Append(Cloture).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DateDelai: ").Append(DateDelai).Append("\n");
            // A List<T> does not override ToString, so this line shows the list's type name rather
            // than its states; the items themselves are not printed.
            sb.Append("  EtatsSafers: ").Append(EtatsSafers).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EtatsSafers is written as a JSON array, with each item serialized under its own
            // contract. An empty list is written as [], because only null counts as the default
            // that EmitDefaultValue=false drops.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Both a null argument and an object of another type become null through the cast, so
            // the typed overload returns false for them.
            return this.Equals(input as JsonSaferProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonSaferProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferProduitFilter input)
        {
            // The early return on null keeps input from being dereferenced below.
            if (input == null)
                return false;

            // Scalar pairs match as in the other models: both null, equal by ==, or a non-null
            // left side whose Equals accepts the right. Strings compare ordinally and
            // case-sensitively, and decimals compare by value. The list clause has no inner
            // parentheses, but && binds tighter than ||, so it groups the same way. Two null lists
            // are equal, and a null list never equals an empty one. Otherwise SequenceEqual walks
            // both lists in order using JsonEtatSafer's Equals, so [A, B] and [B, A] differ, while
            // two separate empty lists are equal.
            return 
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
                    this.DossierNumero == input.DossierNumero ||
                    (this.DossierNumero != null &&
                    this.DossierNumero.Equals(input.DossierNumero))
                ) && 
                (
                    this.DossierLibelle == input.DossierLibelle ||
                    (this.DossierLibelle != null &&
                    this.DossierLibelle.Equals(input.DossierLibelle))
                ) && 
                (
                    this.SousDossierLibelle == input.SousDossierLibelle ||
                    (this.SousDossierLibelle != null &&
                    this.SousDossierLibelle.Equals(input.SousDossierLibelle))
                ) && 
                (
                    this.Safer == input.Safer ||
                    (this.Safer != null &&
                    this.Safer.Equals(input.Safer))
                ) && 
                (
                    this.MinimumSignatureDate == input.MinimumSignatureDate ||
                    (this.MinimumSignatureDate != null &&
                    this.MinimumSignatureDate.Equals(input.MinimumSignatureDate))
                ) && 
                (
                    this.MaximumSignatureDate == input.MaximumSignatureDate ||
                    (this.MaximumSignatureDate != null &&
                    this.MaximumSignatureDate.Equals(input.MaximumSignatureDate))
                ) && 
                (
                    this.NotaireId == input.NotaireId ||
                    (this.NotaireId != null &&
                    this.NotaireId.Equals(input.NotaireId))
                ) && 
                (
                    this.ClercId == input.ClercId ||
                    (this.ClercId != null &&
                    this.ClercId.Equals(input.ClercId))
                ) && 
                (
                    this.Cloture == input.Cloture ||
                    (this.Cloture != null &&
                    this.Cloture.Equals(input.Cloture))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.DateDelai == input.DateDelai ||
                    (this.DateDelai != null &&
                    this.DateDelai.Equals(input.DateDelai))
                ) && 
                (
                    this.EtatsSafers == input.EtatsSafers ||
                    this.EtatsSafers != null &&
                    input.EtatsSafers != null &&
                    this.EtatsSafers.SequenceEqual(input.EtatsSafers)
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Fifteen multiply steps by 59 leave the int range after about five non-null members.
            // unchecked lets the value wrap instead of throwing, even under checked builds.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41, then for each non-null member multiply by 59 and add that member's
                // hash, or for EtatsSafers do so for each state in turn. A false flag adds 0, so a
                // filter with only Cloture = false hashes to 41 *
                // 59 + 0 = 2419, while Cloture null leaves 41.
                int hashCode = 41;
                // Because null members are skipped, a filter with only DossierId = 7 and one with
                // only NotaireId = 7 both hash to 2419 + hash(7), although Equals tells them
                // apart; such collisions are allowed.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.DossierNumero != null)
                    hashCode = hashCode * 59 + this.DossierNumero.GetHashCode();
                if (this.DossierLibelle != null)
                    hashCode = hashCode * 59 + this.DossierLibelle.GetHashCode();
                if (this.SousDossierLibelle != null)
                    hashCode = hashCode * 59 + this.SousDossierLibelle.GetHashCode();
                if (this.Safer != null)
                    hashCode = hashCode * 59 + this.Safer.GetHashCode();
                if (this.MinimumSignatureDate != null)
                    hashCode = hashCode * 59 + this.MinimumSignatureDate.GetHashCode();
                if (this.MaximumSignatureDate != null)
                    hashCode = hashCode * 59 + this.MaximumSignatureDate.GetHashCode();
                if (this.NotaireId != null)
                    hashCode = hashCode * 59 + this.NotaireId.GetHashCode();
                if (this.ClercId != null)
                    hashCode = hashCode * 59 + this.ClercId.GetHashCode();
                // true hashes to 1, so a filter whose only set member is Cloture = true hashes to
                // 41 × 59 + 1 = 2420.
                if (this.Cloture != null)
                    hashCode = hashCode * 59 + this.Cloture.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.DateDelai != null)
                    hashCode = hashCode * 59 + this.DateDelai.GetHashCode();
                // A null list is skipped, but an empty list still takes a multiply step. For the
                // hash to agree with the SequenceEqual test in Equals, ListHash.Of must return the
                // same value for lists whose items are equal and in the same order. Changing the
                // list after storing the filter in a hash-based collection changes this value.
                if (this.EtatsSafers != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.EtatsSafers);
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // Every setter is public, so the hash holds only as long as no member, list
                // contents included, is changed after the filter is used as a key.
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
            // Validate yields no results, so Validator.TryValidateObject accepts any combination
            // of criteria, including reversed date bounds. Being an explicit interface member, it
            // can only be called through IValidatableObject.
            yield break;
        }
    }
}
