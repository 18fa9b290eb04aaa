/*
 * Holds one record of twelve nullable fields (integers, text and a flag) that travels as JSON
 * under the camel-case names set by the DataMember attributes. The constructor copies its optional
 * arguments into settable properties without checking or converting them, so any field may be
 * null. ToString and ToJson render the current values, and Equals compares every field by value.
 * GetHashCode folds the non-null fields into one number so that equal instances hash alike, and
 * validation through IValidatableObject reports nothing.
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
    /// JsonPortailActe
    /// </summary>
    [DataContract]
    public class JsonPortailActe : IEquatable<JsonPortailActe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPortailActe" /> class.
        /// </summary>
        /// <param name="acteId">ActeId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="signatureDate">SignatureDate.</param>
        /// <param name="reference">Reference.</param>
        /// <param name="repertoireId">RepertoireId.</param>
        /// <param name="numeroRepertoire">NumeroRepertoire.</param>
        /// <param name="dossierNumero">DossierNumero.</param>
        /// <param name="lettreBureau">LettreBureau.</param>
        /// <param name="dateDepot">DateDepot.</param>
        /// <param name="isActe">IsActe.</param>
        public JsonPortailActe(int? acteId = null, int? dossierId = null, int? sousDossierNumero = null, string libelle = null, string signatureDate = null, string reference = null, int? repertoireId = null, int? numeroRepertoire = null, int? dossierNumero = null, string lettreBureau = null, string dateDepot = null, bool? isActe = null)
        {
            // Each argument is stored as given, and signatureDate and dateDepot stay plain
            // strings, so no date format is parsed or enforced; calling the constructor with no
            // arguments yields an instance whose twelve properties are all null.
            this.ActeId = acteId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.Libelle = libelle;
            this.SignatureDate = signatureDate;
            this.Reference = reference;
            this.RepertoireId = repertoireId;
            this.NumeroRepertoire = numeroRepertoire;
            this.DossierNumero = dossierNumero;
            this.LettreBureau = lettreBureau;
            this.DateDepot = dateDepot;
            this.IsActe = isActe;
        }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public int? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public int? DossierId { get; set; }
        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public int? SousDossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }
        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }
        /// <summary>
        /// Gets or Sets RepertoireId
        /// </summary>
        [DataMember(Name="repertoireId", EmitDefaultValue=false)]
        public int? RepertoireId { get; set; }
        /// <summary>
        /// Gets or Sets NumeroRepertoire
        /// </summary>
        [DataMember(Name="numeroRepertoire", EmitDefaultValue=false)]
        public int? NumeroRepertoire { get; set; }
        /// <summary>
        /// Gets or Sets DossierNumero
        /// </summary>
        [DataMember(Name="dossierNumero", EmitDefaultValue=false)]
        public int? DossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets LettreBureau
        /// </summary>
        [DataMember(Name="lettreBureau", EmitDefaultValue=false)]
        public string LettreBureau { get; set; }
        /// <summary>
        /// Gets or Sets DateDepot
        /// </summary>
        [DataMember(Name="dateDepot", EmitDefaultValue=false)]
        public string DateDepot { get; set; }
        /// <summary>
        /// Gets or Sets IsActe
        /// </summary>
        [DataMember(Name="isActe", EmitDefaultValue=false)]
        public bool? IsActe { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump with one labelled line per property, which is not
            // JSON; ToJson gives the JSON form.
            var sb = new StringBuilder();
            sb.Append("class JsonPortailActe {\n");
            // A null int? boxes to a null object and StringBuilder.Append adds nothing for it, so
            // an absent ActeId shows as an empty value after its label rather than the word null.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  RepertoireId: ").Append(RepertoireId).Append("\n");
            sb.Append("  NumeroRepertoire: ").Append(NumeroRepertoire).Append("\n");
            sb.Append("  DossierNumero: ").Append(DossierNumero).Append("\n");
            sb.Append("  LettreBureau: ").Append(LettreBureau).Append("\n");
            sb.Append("  DateDepot: ").Append(DateDepot).Append("\n");
            // IsActe prints through bool.ToString, so it shows True or False, or nothing at all
            // when it is null.
            sb.Append("  IsActe: ").Append(IsActe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so keys use the
            // camel-case names above, and because EmitDefaultValue is false, null properties are
            // left out; 0 or false is still written, since the default of these nullable types is
            // null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // The as cast turns null, or an object of another type, into null, and the typed
            // overload answers that with false.
            return this.Equals(obj as JsonPortailActe);
        }

        /// <summary>
        /// Returns true if JsonPortailActe instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonPortailActe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPortailActe other)
        {
            // The class does not overload ==, so this is a plain reference check against null.
            if (other == null)
                return false;

            // Fields are compared in declaration order, and the && chain stops at the first
            // mismatch. For each field, two nulls count as equal, while one null against a value
            // does not; the lifted == on int? and bool? and the value == on string already settle
            // most cases, with Equals as a second test. String comparison is exact and
            // case-sensitive, so the same date written as text in two formats makes two instances
            // unequal.
            return 
                (
                    this.ActeId == other.ActeId ||
                    this.ActeId != null &&
                    this.ActeId.Equals(other.ActeId)
                ) && 
                (
                    this.DossierId == other.DossierId ||
                    this.DossierId != null &&
                    this.DossierId.Equals(other.DossierId)
                ) && 
                (
                    this.SousDossierNumero == other.SousDossierNumero ||
                    this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(other.SousDossierNumero)
                ) && 
                (
                    this.Libelle == other.Libelle ||
                    this.Libelle != null &&
                    this.Libelle.Equals(other.Libelle)
                ) && 
                (
                    this.SignatureDate == other.SignatureDate ||
                    this.SignatureDate != null &&
                    this.SignatureDate.Equals(other.SignatureDate)
                ) && 
                (
                    this.Reference == other.Reference ||
                    this.Reference != null &&
                    this.Reference.Equals(other.Reference)
                ) && 
                (
                    this.RepertoireId == other.RepertoireId ||
                    this.RepertoireId != null &&
                    this.RepertoireId.Equals(other.RepertoireId)
                ) && 
                (
                    this.NumeroRepertoire == other.NumeroRepertoire ||
                    this.NumeroRepertoire != null &&
                    this.NumeroRepertoire.Equals(other.NumeroRepertoire)
                ) && 
                (
                    this.DossierNumero == other.DossierNumero ||
                    this.DossierNumero != null &&
                    this.DossierNumero.Equals(other.DossierNumero)
                ) && 
                (
                    this.LettreBureau == other.LettreBureau ||
                    this.LettreBureau != null &&
                    this.LettreBureau.Equals(other.LettreBureau)
                ) && 
                (
                    this.DateDepot == other.DateDepot ||
                    this.DateDepot != null &&
                    this.DateDepot.Equals(other.DateDepot)
                ) && 
                (
                    this.IsActe == other.IsActe ||
                    this.IsActe != null &&
                    this.IsActe.Equals(other.IsActe)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without this, a build with overflow checking enabled would throw OverflowException
            // once the running product passes int.MaxValue.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41 and is multiplied by 59 before each non-null field is
                // added. With every field null the result is 41; with only ActeId = 3 it is 41 *
                // 59 + 3 = 2422, since an int hashes to itself.
                int hash = 41;
                // Null fields are skipped rather than mixed in as zero, so ActeId = 3 with
                // DossierId null and ActeId null with DossierId = 3 both give 2422; Equals still
                // tells them apart, which is allowed.
                if (this.ActeId != null)
                    hash = hash * 59 + this.ActeId.GetHashCode();
                if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hash = hash * 59 + this.SousDossierNumero.GetHashCode();
                if (this.Libelle != null)
                    hash = hash * 59 + this.Libelle.GetHashCode();
                if (this.SignatureDate != null)
                    hash = hash * 59 + this.SignatureDate.GetHashCode();
                if (this.Reference != null)
                    hash = hash * 59 + this.Reference.GetHashCode();
                if (this.RepertoireId != null)
                    hash = hash * 59 + this.RepertoireId.GetHashCode();
                if (this.NumeroRepertoire != null)
                    hash = hash * 59 + this.NumeroRepertoire.GetHashCode();
                if (this.DossierNumero != null)
                    hash = hash * 59 + this.DossierNumero.GetHashCode();
                if (this.LettreBureau != null)
                    hash = hash * 59 + this.LettreBureau.GetHashCode();
                if (this.DateDepot != null)
                    hash = hash * 59 + this.DateDepot.GetHashCode();
                if (this.IsActe != null)
                    hash = hash * 59 + this.IsActe.GetHashCode();
                // Every field used here is also compared in Equals, so equal instances give equal
                // hashes. Because the properties are settable, changing one after the instance is
                // stored as a key in a hash-based collection hides it from lookups.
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
            // Yields an empty sequence, so DataAnnotations validation always finds this object
            // valid, whatever its field values.
            yield break;
        }
    }

}
