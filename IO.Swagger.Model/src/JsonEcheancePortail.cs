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
    /// <summary>
    /// Entity representing an alert in portail&#39;s notebook
    /// </summary>
    [DataContract]
    public class JsonEcheancePortail : IEquatable<JsonEcheancePortail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEcheancePortail" /> class.
        /// </summary>
        /// <param name="acteId">Identifier of the act.</param>
        /// <param name="numeroDossier">Number of the record.</param>
        /// <param name="date">Date of the alert.</param>
        /// <param name="sousType">Subtype of the act.</param>
        /// <param name="erreur">Error message.</param>
        /// <param name="libelleTypeAlerte">Label of the type of alert.</param>
        /// <param name="lStrType">Label of the type of act.</param>
        /// <param name="idClerc">Identifier of the clerk.</param>
        /// <param name="libelle">Label of the record.</param>
        /// <param name="dossierId">Identifier of the record.</param>
        /// <param name="typeAlerte">Type of alert.</param>
        public JsonEcheancePortail(decimal? acteId = default(decimal?), string numeroDossier = default(string), decimal? date = default(decimal?), string sousType = default(string), string erreur = default(string), string libelleTypeAlerte = default(string), string lStrType = default(string), string idClerc = default(string), string libelle = default(string), decimal? dossierId = default(decimal?), JsonTypeAlerte typeAlerte = default(JsonTypeAlerte))
        {
            // Every argument is optional and stored as given with no checks, so any field may be
            // null.
            ActeId = acteId;
            NumeroDossier = numeroDossier;
            // The alert date is held as a decimal, not a DateTime, and no conversion happens here.
            Date = date;
            SousType = sousType;
            Erreur = erreur;
            LibelleTypeAlerte = libelleTypeAlerte;
            // The JSON key for this field is "LStrType" with its capitals, unlike the camelCase
            // keys beside it. Renaming the property keeps the key, but changing the DataMember
            // Name stops it matching incoming data.
            LStrType = lStrType;
            IdClerc = idClerc;
            Libelle = libelle;
            DossierId = dossierId;
            TypeAlerte = typeAlerte;
        }
        
        /// <summary>
        /// Identifier of the act
        /// </summary>
        /// <value>Identifier of the act</value>
        [DataMember(Name = "acteId", EmitDefaultValue = false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Number of the record
        /// </summary>
        /// <value>Number of the record</value>
        [DataMember(Name = "numeroDossier", EmitDefaultValue = false)]
        public string NumeroDossier { get; set; }

        /// <summary>
        /// Date of the alert
        /// </summary>
        /// <value>Date of the alert</value>
        [DataMember(Name = "date", EmitDefaultValue = false)]
        public decimal? Date { get; set; }

        /// <summary>
        /// Subtype of the act
        /// </summary>
        /// <value>Subtype of the act</value>
        [DataMember(Name = "sousType", EmitDefaultValue = false)]
        public string SousType { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        /// <value>Error message</value>
        [DataMember(Name = "erreur", EmitDefaultValue = false)]
        public string Erreur { get; set; }

        /// <summary>
        /// Label of the type of alert
        /// </summary>
        /// <value>Label of the type of alert</value>
        [DataMember(Name = "libelleTypeAlerte", EmitDefaultValue = false)]
        public string LibelleTypeAlerte { get; set; }

        /// <summary>
        /// Label of the type of act
        /// </summary>
        /// <value>Label of the type of act</value>
        [DataMember(Name = "LStrType", EmitDefaultValue = false)]
        public string LStrType { get; set; }

        /// <summary>
        /// Identifier of the clerk
        /// </summary>
        /// <value>Identifier of the clerk</value>
        [DataMember(Name = "idClerc", EmitDefaultValue = false)]
        public string IdClerc { get; set; }

        /// <summary>
        /// Label of the record
        /// </summary>
        /// <value>Label of the record</value>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifier of the record
        /// </summary>
        /// <value>Identifier of the record</value>
        [DataMember(Name = "dossierId", EmitDefaultValue = false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Type of alert
        /// </summary>
        /// <value>Type of alert</value>
        [DataMember(Name = "typeAlerte", EmitDefaultValue = false)]
        public JsonTypeAlerte TypeAlerte { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values are appended verbatim. An error text containing newlines breaks the
            // one-field-per-line layout, and a null value appends nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonEcheancePortail {\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  NumeroDossier: ").Append(NumeroDossier).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  SousType: ").Append(SousType).Append("\n");
            sb.Append("  Erreur: ").Append(Erreur).Append("\n");
            sb.Append("  LibelleTypeAlerte: ").Append(LibelleTypeAlerte).Append("\n");
            sb.Append("  LStrType: ").Append(LStrType).Append("\n");
            sb.Append("  IdClerc: ").Append(IdClerc).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  TypeAlerte: ").Append(TypeAlerte).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only DataMember properties are written, and null ones are skipped. A zero ActeId,
            // DossierId or Date is still written, since the default of a nullable decimal is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any other type, so the result is false.
            return this.Equals(input as JsonEcheancePortail);
        }

        /// <summary>
        /// Returns true if JsonEcheancePortail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEcheancePortail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEcheancePortail input)
        {
            // A null argument is never equal, even though two null fields compare equal below.
            if (input == null)
                return false;

            // All eleven fields take part, including the error text, so two alerts that differ
            // only in Erreur are unequal. Decimals compare by value, so 5.0 equals 5. The chain
            // stops at the first mismatch.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.NumeroDossier == input.NumeroDossier ||
                    (this.NumeroDossier != null &&
                    this.NumeroDossier.Equals(input.NumeroDossier))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                ) && 
                (
                    this.SousType == input.SousType ||
                    (this.SousType != null &&
                    this.SousType.Equals(input.SousType))
                ) && 
                (
                    this.Erreur == input.Erreur ||
                    (this.Erreur != null &&
                    this.Erreur.Equals(input.Erreur))
                ) && 
                (
                    this.LibelleTypeAlerte == input.LibelleTypeAlerte ||
                    (this.LibelleTypeAlerte != null &&
                    this.LibelleTypeAlerte.Equals(input.LibelleTypeAlerte))
                ) && 
                (
                    this.LStrType == input.LStrType ||
                    (this.LStrType != null &&
                    this.LStrType.Equals(input.LStrType))
                ) && 
                (
                    this.IdClerc == input.IdClerc ||
                    (this.IdClerc != null &&
                    this.IdClerc.Equals(input.IdClerc))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.TypeAlerte == input.TypeAlerte ||
                    (this.TypeAlerte != null &&
                    this.TypeAlerte.Equals(input.TypeAlerte))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
                // With every field null the hash stays 41. With only ActeId set, whose hash is h,
                // it is 41 * 59 + h = 2419 + h. Each further set field multiplies by 59 again
                // before adding its own hash.
                int hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.NumeroDossier != null)
                    hashCode = hashCode * 59 + this.NumeroDossier.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                if (this.SousType != null)
                    hashCode = hashCode * 59 + this.SousType.GetHashCode();
                if (this.Erreur != null)
                    hashCode = hashCode * 59 + this.Erreur.GetHashCode();
                if (this.LibelleTypeAlerte != null)
                    hashCode = hashCode * 59 + this.LibelleTypeAlerte.GetHashCode();
                if (this.LStrType != null)
                    hashCode = hashCode * 59 + this.LStrType.GetHashCode();
                if (this.IdClerc != null)
                    hashCode = hashCode * 59 + this.IdClerc.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                // The alert type is folded in last. Reordering these steps changes the hash but
                // not equality.
                if (this.TypeAlerte != null)
                    hashCode = hashCode * 59 + this.TypeAlerte.GetHashCode();
                return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No property carries a data-annotation attribute and no cross-field rule is checked,
            // so validation always yields no errors.
            yield break;
        }
    }
}
