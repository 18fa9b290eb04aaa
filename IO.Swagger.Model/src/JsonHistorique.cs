using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonHistorique
    /// </summary>
    [DataContract]
    public class JsonHistorique : IEquatable<JsonHistorique>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonHistorique" /> class.
        /// </summary>
        /// <param name="historiqueId">historiqueId.</param>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="type">type.</param>
        /// <param name="sousType">sousType.</param>
        /// <param name="externeId">externeId.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="date">date.</param>
        /// <param name="ordreNumero">ordreNumero.</param>
        public JsonHistorique(decimal? historiqueId = default(decimal?), string utilisateurId = default(string), JsonTypeHistorique type = default(JsonTypeHistorique), JsonSousType sousType = default(JsonSousType), decimal? externeId = default(decimal?), string libelle = default(string), string date = default(string), decimal? ordreNumero = default(decimal?))
        {
            // All eight parameters are optional and default to their type's default, so any subset
            // of fields may be set.
            this.HistoriqueId = historiqueId;
            this.UtilisateurId = utilisateurId;
            this.Type = type;
            this.SousType = sousType;
            this.ExterneId = externeId;
            this.Libelle = libelle;
            // Date is kept as text and never parsed, so its format is whatever the caller or the
            // JSON supplied.
            this.Date = date;
            this.OrdreNumero = ordreNumero;
        }
        
        /// <summary>
        /// Gets or Sets HistoriqueId
        /// </summary>
        [DataMember(Name="historiqueId", EmitDefaultValue=false)]
        public decimal? HistoriqueId { get; set; }
        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeHistorique Type { get; set; }
        /// <summary>
        /// Gets or Sets SousType
        /// </summary>
        [DataMember(Name="sousType", EmitDefaultValue=false)]
        public JsonSousType SousType { get; set; }
        /// <summary>
        /// Gets or Sets ExterneId
        /// </summary>
        [DataMember(Name="externeId", EmitDefaultValue=false)]
        public decimal? ExterneId { get; set; }
        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }
        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public string Date { get; set; }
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
            var sb = new StringBuilder();
            sb.Append("class JsonHistorique {\n");
            // Null members append nothing, which leaves the label with an empty value.
            sb.Append("  HistoriqueId: ").Append(HistoriqueId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  SousType: ").Append(SousType).Append("\n");
            sb.Append("  ExterneId: ").Append(ExterneId).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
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
            // Only members marked [DataMember] are written, under their camel-case names. Null
            // members are omitted, so the output cannot tell an absent field from an explicit
            // null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonHistorique);
        }

        /// <summary>
        /// Returns true if JsonHistorique instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonHistorique to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonHistorique input)
        {
            if (input == null)
                return false;

            // Every member must match. Decimal ids compare by numeric value, so 5m and 5.0m are
            // equal. UtilisateurId, Libelle and Date compare as exact, case-sensitive text, so the
            // same day written in two formats is unequal.
            return 
                (
                    this.HistoriqueId == input.HistoriqueId ||
                    (this.HistoriqueId != null &&
                    this.HistoriqueId.Equals(input.HistoriqueId))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.SousType == input.SousType ||
                    (this.SousType != null &&
                    this.SousType.Equals(input.SousType))
                ) && 
                (
                    this.ExterneId == input.ExterneId ||
                    (this.ExterneId != null &&
                    this.ExterneId.Equals(input.ExterneId))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Date == input.Date ||
                    (this.Date != null &&
                    this.Date.Equals(input.Date))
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
            unchecked // Overflow is fine, just wrap
            {
                // Start from 41, then for each non-null member in declaration order compute hash =
                // hash * 59 + member hash. Example: with only HistoriqueId set, hashing to h, the
                // result is 2419 + h. The properties are mutable and feed this value, so an
                // instance must not change while it is a key in a dictionary or set.
                int hashCode = 41;
                if (this.HistoriqueId != null)
                    hashCode = hashCode * 59 + this.HistoriqueId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.SousType != null)
                    hashCode = hashCode * 59 + this.SousType.GetHashCode();
                if (this.ExterneId != null)
                    hashCode = hashCode * 59 + this.ExterneId.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Date != null)
                    hashCode = hashCode * 59 + this.Date.GetHashCode();
                if (this.OrdreNumero != null)
                    hashCode = hashCode * 59 + this.OrdreNumero.GetHashCode();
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
            // No rules are checked, so validation always succeeds.
            yield break;
        }
    }
}
