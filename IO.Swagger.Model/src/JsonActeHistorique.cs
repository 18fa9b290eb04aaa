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
    /// JsonActeHistorique
    /// </summary>
    [DataContract]
    public partial class JsonActeHistorique : IEquatable<JsonActeHistorique>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeHistorique" /> class.
        /// </summary>
        /// <param name="acteHistoriqueId">acteHistoriqueId.</param>
        /// <param name="date">date.</param>
        /// <param name="versionNumero">versionNumero.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="dateAffichage">dateAffichage.</param>
        public JsonActeHistorique(decimal? acteHistoriqueId = default(decimal?), string date = default(string), decimal? versionNumero = default(decimal?), string libelle = default(string), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), string dateAffichage = default(string))
        {
            // All parameters are optional and default to null, so a record can be built with any
            // subset of fields. Values are assigned as given, with no checks.
            this.ActeHistoriqueId = acteHistoriqueId;
            // Date and DateAffichage are kept as raw strings; nothing here parses them or checks
            // their format.
            this.Date = date;
            this.VersionNumero = versionNumero;
            this.Libelle = libelle;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            this.DateAffichage = dateAffichage;
        }
        
        /// <summary>
        /// Gets or Sets ActeHistoriqueId
        /// </summary>
        [DataMember(Name="acteHistoriqueId", EmitDefaultValue=false)]
        public decimal? ActeHistoriqueId { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }

        /// <summary>
        /// Gets or Sets VersionNumero
        /// </summary>
        [DataMember(Name="versionNumero", EmitDefaultValue=false)]
        public decimal? VersionNumero { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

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
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets DateAffichage
        /// </summary>
        [DataMember(Name="dateAffichage", EmitDefaultValue=false)]
        public string DateAffichage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null field appends nothing, so it shows as an empty value after its label.
            // Decimals are formatted with the current culture, and lines always end with "\n"
            // whatever the platform.
            var sb = new StringBuilder();
            sb.Append("class JsonActeHistorique {\n");
            sb.Append("  ActeHistoriqueId: ").Append(ActeHistoriqueId).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  VersionNumero: ").Append(VersionNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  DateAffichage: ").Append(DateAffichage).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataMember names, so keys come out in camelCase, for
            // example "acteHistoriqueId". EmitDefaultValue=false leaves null fields out instead of
            // writing null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or a different type, and the typed
            // overload then returns false.
            return this.Equals(input as JsonActeHistorique);
        }

        /// <summary>
        /// Returns true if JsonActeHistorique instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeHistorique to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeHistorique input)
        {
            if (input == null)
                return false;

            // A field matches when both sides are null or both hold equal values; null against a
            // value never matches. Decimals compare by value, so 1.0 equals 1.00. Strings compare
            // ordinally and case-sensitively.
            return 
                (
                    this.ActeHistoriqueId == input.ActeHistoriqueId ||
                    (this.ActeHistoriqueId != null &&
                    this.ActeHistoriqueId.Equals(input.ActeHistoriqueId))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
                ) && 
                (
                    this.VersionNumero == input.VersionNumero ||
                    (this.VersionNumero != null &&
                    this.VersionNumero.Equals(input.VersionNumero))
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
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.DateAffichage == input.DateAffichage ||
                    (this.DateAffichage != null &&
                    this.DateAffichage.Equals(input.DateAffichage))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds in each non-null field as hash * 59 + field hash; null
                // fields are skipped. With only DossierId set, the result is 41 * 59 + its hash,
                // that is 2419 + its hash. Equal records hash alike because equal decimals such as
                // 1.0 and 1.00 share a hash. The properties are settable, so changing one changes
                // the hash of a record already used as a dictionary key or set entry. String
                // hashes are not guaranteed to be the same across processes, so the result should
                // not be stored.
                int hashCode = 41;
                if (this.ActeHistoriqueId != null)
                    hashCode = hashCode * 59 + this.ActeHistoriqueId.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                if (this.VersionNumero != null)
                    hashCode = hashCode * 59 + this.VersionNumero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.DateAffichage != null)
                    hashCode = hashCode * 59 + this.DateAffichage.GetHashCode();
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
            // No rules are declared, so validation always succeeds with an empty result.
            yield break;
        }
    }
}
