/*
 * Holds one row of a search result as a plain data object with twenty nullable fields: identifiers
 * and amounts as Decimal?, dates kept as unparsed strings, free text as strings, and four
 * tri-state bool? flags. The DataContract and DataMember attributes make serialization opt-in and
 * map each property to a camelCase JSON key. Newtonsoft honours EmitDefaultValue=false, so null
 * properties are left out of ToJson output. Equals and GetHashCode both walk the same twenty
 * properties in the same order, which keeps them consistent for dictionary or set use. Validate
 * always reports success.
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

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonActeSearchLight : IEquatable<JsonActeSearchLight>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeSearchLight" /> class.
        /// </summary>
        public JsonActeSearchLight(Decimal? dossierId = default(Decimal?), Decimal? numeroDossier = default(Decimal?), string libelleDossier = default(string), string libelleActe = default(string), Decimal? acteId = default(Decimal?), string nomNotaire = default(string), Decimal? notaireId = default(Decimal?), string nomClerc = default(string), Decimal? clercId = default(Decimal?), string numeroArchivage = default(string), string archivageDate = default(string), string prevDate = default(string), Decimal? prevHonoraires = default(Decimal?), Decimal? coeffDifficulte = default(Decimal?), string referenceDossier = default(string), bool? perval = default(bool?), bool? teleacte = default(bool?), bool? micen = default(bool?), bool? safer = default(bool?), string signatureDate = default(string))
        {
            // Every parameter defaults to null, so a parameterless call yields an all-null object
            // and callers can name only the fields they have; values are stored as given, with no
            // checks or conversion.
            this.DossierId = dossierId;
            this.NumeroDossier = numeroDossier;
            this.LibelleDossier = libelleDossier;
            this.LibelleActe = libelleActe;
            this.ActeId = acteId;
            this.NomNotaire = nomNotaire;
            this.NotaireId = notaireId;
            this.NomClerc = nomClerc;
            this.ClercId = clercId;
            this.NumeroArchivage = numeroArchivage;
            // Dates stay strings end to end, so no format is enforced here and two dates are equal
            // only if their text matches exactly, case and padding included.
            this.ArchivageDate = archivageDate;
            this.PrevDate = prevDate;
            // Decimal? keeps the scale it was given, but Decimal equality compares value, so 1.0
            // and 1.00 count as equal in Equals below.
            this.PrevHonoraires = prevHonoraires;
            this.CoeffDifficulte = coeffDifficulte;
            this.ReferenceDossier = referenceDossier;
            // The four flags are tri-state: null means the value was never set and is dropped from
            // JSON, which differs from an explicit false that is written out.
            this.Perval = perval;
            this.Teleacte = teleacte;
            this.Micen = micen;
            this.Safer = safer;
            this.SignatureDate = signatureDate;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public Decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets NumeroDossier
        /// </summary>
        [DataMember(Name="numeroDossier", EmitDefaultValue=false)]
        public Decimal? NumeroDossier { get; set; }

        /// <summary>
        /// Gets or Sets LibelleDossier
        /// </summary>
        [DataMember(Name="libelleDossier", EmitDefaultValue=false)]
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Gets or Sets LibelleActe
        /// </summary>
        [DataMember(Name="libelleActe", EmitDefaultValue=false)]
        public string LibelleActe { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public Decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets NomNotaire
        /// </summary>
        [DataMember(Name="nomNotaire", EmitDefaultValue=false)]
        public string NomNotaire { get; set; }

        /// <summary>
        /// Gets or Sets NotaireId
        /// </summary>
        [DataMember(Name="notaireId", EmitDefaultValue=false)]
        public Decimal? NotaireId { get; set; }

        /// <summary>
        /// Gets or Sets NomClerc
        /// </summary>
        [DataMember(Name="nomClerc", EmitDefaultValue=false)]
        public string NomClerc { get; set; }

        /// <summary>
        /// Gets or Sets ClercId
        /// </summary>
        [DataMember(Name="clercId", EmitDefaultValue=false)]
        public Decimal? ClercId { get; set; }

        /// <summary>
        /// Gets or Sets NumeroArchivage
        /// </summary>
        [DataMember(Name="numeroArchivage", EmitDefaultValue=false)]
        public string NumeroArchivage { get; set; }

        /// <summary>
        /// Gets or Sets ArchivageDate
        /// </summary>
        [DataMember(Name="archivageDate", EmitDefaultValue=false)]
        public string ArchivageDate { get; set; }

        /// <summary>
        /// Gets or Sets PrevDate
        /// </summary>
        [DataMember(Name="prevDate", EmitDefaultValue=false)]
        public string PrevDate { get; set; }

        /// <summary>
        /// Gets or Sets PrevHonoraires
        /// </summary>
        [DataMember(Name="prevHonoraires", EmitDefaultValue=false)]
        public Decimal? PrevHonoraires { get; set; }

        /// <summary>
        /// Gets or Sets CoeffDifficulte
        /// </summary>
        [DataMember(Name="coeffDifficulte", EmitDefaultValue=false)]
        public Decimal? CoeffDifficulte { get; set; }

        /// <summary>
        /// Gets or Sets ReferenceDossier
        /// </summary>
        [DataMember(Name="referenceDossier", EmitDefaultValue=false)]
        public string ReferenceDossier { get; set; }

        /// <summary>
        /// Gets or Sets Perval
        /// </summary>
        [DataMember(Name="perval", EmitDefaultValue=false)]
        public bool? Perval { get; set; }

        /// <summary>
        /// Gets or Sets Teleacte
        /// </summary>
        [DataMember(Name="teleacte", EmitDefaultValue=false)]
        public bool? Teleacte { get; set; }

        /// <summary>
        /// Gets or Sets Micen
        /// </summary>
        [DataMember(Name="micen", EmitDefaultValue=false)]
        public bool? Micen { get; set; }

        /// <summary>
        /// Gets or Sets Safer
        /// </summary>
        [DataMember(Name="safer", EmitDefaultValue=false)]
        public bool? Safer { get; set; }

        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one "Name: value" line per property, in
            // declaration order.
            var sb = new StringBuilder();
            sb.Append("class JsonActeSearchLight {\n");
            // A null Decimal? is boxed to null and StringBuilder appends nothing for it, so an
            // unset field prints as "DossierId: " with an empty value; a set decimal is formatted
            // with the current culture, so 1.5 may show as 1,5.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  NumeroDossier: ").Append(NumeroDossier).Append("\n");
            sb.Append("  LibelleDossier: ").Append(LibelleDossier).Append("\n");
            sb.Append("  LibelleActe: ").Append(LibelleActe).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  NomNotaire: ").Append(NomNotaire).Append("\n");
            sb.Append("  NotaireId: ").Append(NotaireId).Append("\n");
            sb.Append("  NomClerc: ").Append(NomClerc).Append("\n");
            sb.Append("  ClercId: ").Append(ClercId).Append("\n");
            sb.Append("  NumeroArchivage: ").Append(NumeroArchivage).Append("\n");
            sb.Append("  ArchivageDate: ").Append(ArchivageDate).Append("\n");
            sb.Append("  PrevDate: ").Append(PrevDate).Append("\n");
            sb.Append("  PrevHonoraires: ").Append(PrevHonoraires).Append("\n");
            sb.Append("  CoeffDifficulte: ").Append(CoeffDifficulte).Append("\n");
            sb.Append("  ReferenceDossier: ").Append(ReferenceDossier).Append("\n");
            // A set flag prints as True or False; an unset one prints as an empty value, just like
            // the numbers above.
            sb.Append("  Perval: ").Append(Perval).Append("\n");
            sb.Append("  Teleacte: ").Append(Teleacte).Append("\n");
            sb.Append("  Micen: ").Append(Micen).Append("\n");
            sb.Append("  Safer: ").Append(Safer).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            // The trailing newline after the closing brace means several dumps can be concatenated
            // without gluing lines together.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialization goes through Newtonsoft using the DataMember names, so keys appear as
            // dossierId and so on rather than the property names, and null properties are omitted;
            // being virtual, a subclass can replace the output format.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null both for a null argument and for an object of another
            // type, and both cases then return false from the typed overload.
            return this.Equals(input as JsonActeSearchLight);
        }

        /// <summary>
        /// Returns true if JsonActeSearchLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeSearchLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeSearchLight input)
        {
            // Guards only the argument; this instance is never null inside an instance method, so
            // no further check is needed for it.
            if (input == null)
                return false;

            // Each property pair is equal if == holds (which covers both-null and, for strings and
            // lifted Decimal?/bool?, equal values) or if this side is non-null and its Equals
            // agrees; when only one side is null, both tests fail and the whole result is false.
            // String comparison here is ordinal and case-sensitive, so "Dupont" and "dupont"
            // differ. The && chain stops at the first mismatch.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.NumeroDossier == input.NumeroDossier ||
                    (this.NumeroDossier != null &&
                    this.NumeroDossier.Equals(input.NumeroDossier))
                ) && 
                (
                    this.LibelleDossier == input.LibelleDossier ||
                    (this.LibelleDossier != null &&
                    this.LibelleDossier.Equals(input.LibelleDossier))
                ) && 
                (
                    this.LibelleActe == input.LibelleActe ||
                    (this.LibelleActe != null &&
                    this.LibelleActe.Equals(input.LibelleActe))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.NomNotaire == input.NomNotaire ||
                    (this.NomNotaire != null &&
                    this.NomNotaire.Equals(input.NomNotaire))
                ) && 
                (
                    this.NotaireId == input.NotaireId ||
                    (this.NotaireId != null &&
                    this.NotaireId.Equals(input.NotaireId))
                ) && 
                (
                    this.NomClerc == input.NomClerc ||
                    (this.NomClerc != null &&
                    this.NomClerc.Equals(input.NomClerc))
                ) && 
                (
                    this.ClercId == input.ClercId ||
                    (this.ClercId != null &&
                    this.ClercId.Equals(input.ClercId))
                ) && 
                (
                    this.NumeroArchivage == input.NumeroArchivage ||
                    (this.NumeroArchivage != null &&
                    this.NumeroArchivage.Equals(input.NumeroArchivage))
                ) && 
                (
                    this.ArchivageDate == input.ArchivageDate ||
                    (this.ArchivageDate != null &&
                    this.ArchivageDate.Equals(input.ArchivageDate))
                ) && 
                (
                    this.PrevDate == input.PrevDate ||
                    (this.PrevDate != null &&
                    this.PrevDate.Equals(input.PrevDate))
                ) && 
                (
                    this.PrevHonoraires == input.PrevHonoraires ||
                    (this.PrevHonoraires != null &&
                    this.PrevHonoraires.Equals(input.PrevHonoraires))
                ) && 
                (
                    this.CoeffDifficulte == input.CoeffDifficulte ||
                    (this.CoeffDifficulte != null &&
                    this.CoeffDifficulte.Equals(input.CoeffDifficulte))
                ) && 
                (
                    this.ReferenceDossier == input.ReferenceDossier ||
                    (this.ReferenceDossier != null &&
                    this.ReferenceDossier.Equals(input.ReferenceDossier))
                ) && 
                (
                    this.Perval == input.Perval ||
                    (this.Perval != null &&
                    this.Perval.Equals(input.Perval))
                ) && 
                (
                    this.Teleacte == input.Teleacte ||
                    (this.Teleacte != null &&
                    this.Teleacte.Equals(input.Teleacte))
                ) && 
                (
                    this.Micen == input.Micen ||
                    (this.Micen != null &&
                    this.Micen.Equals(input.Micen))
                ) && 
                (
                    this.Safer == input.Safer ||
                    (this.Safer != null &&
                    this.Safer.Equals(input.Safer))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add below quickly exceeds int range once several fields are set, so
            // wrapping arithmetic is required to avoid an OverflowException in checked builds.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the seed and 59 the multiplier; with every property null the loop never
                // runs and the hash is 41.
                int hashCode = 41;
                // A null property skips both the multiply and the add, so it leaves the running
                // value unchanged. Example: an object with only DossierId = x hashes to 41 * 59 +
                // hash(x) = 2419 + hash(x), and an object with only NumeroDossier = x gets the
                // same 2419 + hash(x); that is a harmless collision, since Equals still tells them
                // apart.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.NumeroDossier != null)
                    hashCode = hashCode * 59 + this.NumeroDossier.GetHashCode();
                // Strings hash by content, matching the content comparison in Equals, so equal
                // objects always produce equal hashes; string hashes may vary between process
                // runs, so this value should not be persisted.
                if (this.LibelleDossier != null)
                    hashCode = hashCode * 59 + this.LibelleDossier.GetHashCode();
                if (this.LibelleActe != null)
                    hashCode = hashCode * 59 + this.LibelleActe.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.NomNotaire != null)
                    hashCode = hashCode * 59 + this.NomNotaire.GetHashCode();
                if (this.NotaireId != null)
                    hashCode = hashCode * 59 + this.NotaireId.GetHashCode();
                if (this.NomClerc != null)
                    hashCode = hashCode * 59 + this.NomClerc.GetHashCode();
                if (this.ClercId != null)
                    hashCode = hashCode * 59 + this.ClercId.GetHashCode();
                if (this.NumeroArchivage != null)
                    hashCode = hashCode * 59 + this.NumeroArchivage.GetHashCode();
                if (this.ArchivageDate != null)
                    hashCode = hashCode * 59 + this.ArchivageDate.GetHashCode();
                if (this.PrevDate != null)
                    hashCode = hashCode * 59 + this.PrevDate.GetHashCode();
                // Decimal values that compare equal, such as 1.0 and 1.00, hash the same, keeping
                // this step consistent with Equals.
                if (this.PrevHonoraires != null)
                    hashCode = hashCode * 59 + this.PrevHonoraires.GetHashCode();
                if (this.CoeffDifficulte != null)
                    hashCode = hashCode * 59 + this.CoeffDifficulte.GetHashCode();
                if (this.ReferenceDossier != null)
                    hashCode = hashCode * 59 + this.ReferenceDossier.GetHashCode();
                // A set bool? contributes its boolean hash, 1 for true and 0 for false; with only
                // Perval = true set the result is 41 * 59 + 1 = 2420, while Perval = false gives
                // 2419.
                if (this.Perval != null)
                    hashCode = hashCode * 59 + this.Perval.GetHashCode();
                if (this.Teleacte != null)
                    hashCode = hashCode * 59 + this.Teleacte.GetHashCode();
                if (this.Micen != null)
                    hashCode = hashCode * 59 + this.Micen.GetHashCode();
                if (this.Safer != null)
                    hashCode = hashCode * 59 + this.Safer.GetHashCode();
                // Fields are mixed in declaration order, so reordering these steps changes every
                // hash value, though not correctness as long as Equals uses the same fields.
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                // The hash reads mutable properties, so changing a field after the object is
                // stored in a hash-based collection makes it unfindable there.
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
            // Yields an empty sequence, so Validator calls that reach this object always find it
            // valid; no property carries validation attributes either, so any range or format rule
            // must be enforced by the caller.
            yield break;
        }
    }

}
