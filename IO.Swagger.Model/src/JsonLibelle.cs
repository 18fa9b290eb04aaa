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
    /// Label for a company or a legal act. Every member is optional and nullable. The
    /// confidentiality range of 1 to 5 and the lengths of 100 and 300 named in the docs are not
    /// checked by this class.
    /// </summary>
    [DataContract]
    public class JsonLibelle : IEquatable<JsonLibelle>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLibelle" /> class.
        /// </summary>
        /// <param name="libelleId">SiToi&#x2F;BO-[Numéro Unité]-Auto 1 à 10 let 22-[Numéro Enregistrement].</param>
        /// <param name="type">type.</param>
        /// <param name="libelleAbrege">SiToi, LBornes, LLongueur100.</param>
        /// <param name="libelleComplet">SiToi, LBornes, LLongueur300.</param>
        /// <param name="confidentialiteNiveau">SiToi&#x3D;1 à 5.</param>
        /// <param name="societeDenominationSociale">Le libellé de la Dénomination sociale de la Société.</param>
        /// <param name="societeNumero">Le numéro de la Société.</param>
        /// <param name="acteLibelle">Le libellé complet saisi pour l&#39;acte rattaché.</param>
        public JsonLibelle(decimal? libelleId = default(decimal?), JsonTypeLibelle type = default(JsonTypeLibelle), string libelleAbrege = default(string), string libelleComplet = default(string), decimal? confidentialiteNiveau = default(decimal?), string societeDenominationSociale = default(string), decimal? societeNumero = default(decimal?), string acteLibelle = default(string))
        {
            this.LibelleId = libelleId;
            this.Type = type;
            this.LibelleAbrege = libelleAbrege;
            this.LibelleComplet = libelleComplet;
            this.ConfidentialiteNiveau = confidentialiteNiveau;
            this.SocieteDenominationSociale = societeDenominationSociale;
            this.SocieteNumero = societeNumero;
            this.ActeLibelle = acteLibelle;
        }

        /// <summary>
        /// SiToi/BO-[Numéro Unité]-Auto 1 à 10 let 22-[Numéro Enregistrement]
        /// </summary>
        /// <value>SiToi/BO-[Numéro Unité]-Auto 1 à 10 let 22-[Numéro Enregistrement]</value>
        [DataMember(Name = "libelleId", EmitDefaultValue = false)]
        public decimal? LibelleId { get; set; }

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
            // A decimal is appended through its own ToString, which uses the current culture, so
            // the decimal separator can be a comma. A null member prints nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonLibelle {\n");
            sb.Append("  LibelleId: ").Append(LibelleId).Append("\n");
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
            // Null members are dropped, so an instance with only libelleComplet set serializes to
            // a single-key object. Decimals are written as JSON numbers whatever the culture.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or an object of another type, becomes null through the cast and is reported
            // unequal.
            return this.Equals(input as JsonLibelle);
        }

        /// <summary>
        /// Returns true if JsonLibelle instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLibelle to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLibelle input)
        {
            if (input == null)
                return false;

            // The nullable decimals use lifted ==, so two nulls match and 1.0 equals 1.00. The
            // strings compare ordinally and case-sensitively. Type is matched by == first, then by
            // JsonTypeLibelle's Equals.
            return 
                (
                    this.LibelleId == input.LibelleId ||
                    (this.LibelleId != null &&
                    this.LibelleId.Equals(input.LibelleId))
                ) && 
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
                // Worked case: with only ConfidentialiteNiveau = 3 set, the hash is 41 * 59 +
                // (3m).GetHashCode(). Decimal hashing ignores trailing zeros, so 3 and 3.0 hash
                // alike.
                int hashCode = 41;
                if (this.LibelleId != null)
                    hashCode = hashCode * 59 + this.LibelleId.GetHashCode();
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
            // Always yields no results, so values outside the documented ranges still pass
            // object-level validation.
            yield break;
        }
    }
}
