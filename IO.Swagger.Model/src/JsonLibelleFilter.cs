using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Search criteria for labels, with the same fields as JsonLibelle except libelleId. Null
    /// members are dropped from the JSON, so only criteria actually set appear there. An empty
    /// string is not null and is still written.
    /// </summary>
    [DataContract]
    public class JsonLibelleFilter : IEquatable<JsonLibelleFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLibelleFilter" /> class.
        /// </summary>
        /// <param name="type">type.</param>
        /// <param name="libelleAbrege">SiToi, LBornes, LLongueur100.</param>
        /// <param name="libelleComplet">SiToi, LBornes, LLongueur300.</param>
        /// <param name="confidentialiteNiveau">SiToi&#x3D;1 à 5.</param>
        /// <param name="societeDenominationSociale">Le libellé de la Dénomination sociale de la Société.</param>
        /// <param name="societeNumero">Le numéro de la Société.</param>
        /// <param name="acteLibelle">Le libellé complet saisi pour l&#39;acte rattaché.</param>
        public JsonLibelleFilter(JsonTypeLibelle type = default(JsonTypeLibelle), string libelleAbrege = default(string), string libelleComplet = default(string), decimal? confidentialiteNiveau = default(decimal?), string societeDenominationSociale = default(string), decimal? societeNumero = default(decimal?), string acteLibelle = default(string))
        {
            // Every parameter defaults to null. A filter built with no arguments serializes to an
            // empty JSON object.
            this.Type = type;
            this.LibelleAbrege = libelleAbrege;
            this.LibelleComplet = libelleComplet;
            this.ConfidentialiteNiveau = confidentialiteNiveau;
            this.SocieteDenominationSociale = societeDenominationSociale;
            this.SocieteNumero = societeNumero;
            this.ActeLibelle = acteLibelle;
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public JsonTypeLibelle Type { get; set; }

        /// <summary>
        /// SiToi, LBornes, LLongueur100
        /// </summary>
        /// <value>SiToi, LBornes, LLongueur100</value>
        [DataMember(Name = "libelleAbrege", EmitDefaultValue = false)]
        public string LibelleAbrege { get; set; }

        /// <summary>
        /// SiToi, LBornes, LLongueur300
        /// </summary>
        /// <value>SiToi, LBornes, LLongueur300</value>
        [DataMember(Name = "libelleComplet", EmitDefaultValue = false)]
        public string LibelleComplet { get; set; }

        /// <summary>
        /// SiToi&#x3D;1 à 5
        /// </summary>
        /// <value>SiToi&#x3D;1 à 5</value>
        [DataMember(Name = "confidentialiteNiveau", EmitDefaultValue = false)]
        public decimal? ConfidentialiteNiveau { get; set; }

        /// <summary>
        /// Le libellé de la Dénomination sociale de la Société
        /// </summary>
        /// <value>Le libellé de la Dénomination sociale de la Société</value>
        [DataMember(Name = "societeDenominationSociale", EmitDefaultValue = false)]
        public string SocieteDenominationSociale { get; set; }

        /// <summary>
        /// Le numéro de la Société
        /// </summary>
        /// <value>Le numéro de la Société</value>
        [DataMember(Name = "societeNumero", EmitDefaultValue = false)]
        public decimal? SocieteNumero { get; set; }

        /// <summary>
        /// Le libellé complet saisi pour l&#39;acte rattaché
        /// </summary>
        /// <value>Le libellé complet saisi pour l&#39;acte rattaché</value>
        [DataMember(Name = "acteLibelle", EmitDefaultValue = false)]
        public string ActeLibelle { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Decimals print through the current culture's formatting. Null criteria print nothing
            // after their label.
            var sb = new StringBuilder();
            sb.Append("class JsonLibelleFilter {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  LibelleAbrege: ").Append(LibelleAbrege).Append("\n");
            sb.Append("  LibelleComplet: ").Append(LibelleComplet).Append("\n");
            sb.Append("  ConfidentialiteNiveau: ").Append(ConfidentialiteNiveau).Append("\n");
            sb.Append("  SocieteDenominationSociale: ").Append(SocieteDenominationSociale).Append("\n");
            sb.Append("  SocieteNumero: ").Append(SocieteNumero).Append("\n");
            sb.Append("  ActeLibelle: ").Append(ActeLibelle).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are the DataMember names, and unset criteria are omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or anything other than a JsonLibelleFilter, is reported unequal.
            return this.Equals(input as JsonLibelleFilter);
        }

        /// <summary>
        /// Returns true if JsonLibelleFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLibelleFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLibelleFilter input)
        {
            if (input == null)
                return false;

            // Two filters match only when every criterion matches, with null matching only null.
            // The strings compare ordinally and case-sensitively, so "Acte" and "acte" differ. The
            // decimals compare by value, so 2 equals 2.00.
            return 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.LibelleAbrege == input.LibelleAbrege ||
                    (this.LibelleAbrege != null &&
                    this.LibelleAbrege.Equals(input.LibelleAbrege))
                ) && 
                (
                    this.LibelleComplet == input.LibelleComplet ||
                    (this.LibelleComplet != null &&
                    this.LibelleComplet.Equals(input.LibelleComplet))
                ) && 
                (
                    this.ConfidentialiteNiveau == input.ConfidentialiteNiveau ||
                    (this.ConfidentialiteNiveau != null &&
                    this.ConfidentialiteNiveau.Equals(input.ConfidentialiteNiveau))
                ) && 
                (
                    this.SocieteDenominationSociale == input.SocieteDenominationSociale ||
                    (this.SocieteDenominationSociale != null &&
                    this.SocieteDenominationSociale.Equals(input.SocieteDenominationSociale))
                ) && 
                (
                    this.SocieteNumero == input.SocieteNumero ||
                    (this.SocieteNumero != null &&
                    this.SocieteNumero.Equals(input.SocieteNumero))
                ) && 
                (
                    this.ActeLibelle == input.ActeLibelle ||
                    (this.ActeLibelle != null &&
                    this.ActeLibelle.Equals(input.ActeLibelle))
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
                // Starts at 41 and skips unset criteria. Setting only SocieteNumero = 7 gives 2419
                // + (7m).GetHashCode().
                int hashCode = 41;
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.LibelleAbrege != null)
                    hashCode = hashCode * 59 + this.LibelleAbrege.GetHashCode();
                if (this.LibelleComplet != null)
                    hashCode = hashCode * 59 + this.LibelleComplet.GetHashCode();
                if (this.ConfidentialiteNiveau != null)
                    hashCode = hashCode * 59 + this.ConfidentialiteNiveau.GetHashCode();
                if (this.SocieteDenominationSociale != null)
                    hashCode = hashCode * 59 + this.SocieteDenominationSociale.GetHashCode();
                if (this.SocieteNumero != null)
                    hashCode = hashCode * 59 + this.SocieteNumero.GetHashCode();
                if (this.ActeLibelle != null)
                    hashCode = hashCode * 59 + this.ActeLibelle.GetHashCode();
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
            // Always yields no results, so any combination of criteria passes object-level
            // validation.
            yield break;
        }
    }
}
