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
    /// Web link belonging to a user, with an order number. The docs call SiteWeb mandatory and
    /// OrdreNumero at least 1, but the constructor accepts null for every member and nothing here
    /// checks either rule.
    /// </summary>
    [DataContract]
    public class JsonLienInternet : IEquatable<JsonLienInternet>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLienInternet" /> class.
        /// </summary>
        /// <param name="lienInternetId">SiToi/BO-[Numéro Unité]-Auto de 1 à 15.</param>
        /// <param name="type">type.</param>
        /// <param name="utilisateurId">Code MA.</param>
        /// <param name="ordreNumero">SiToi \&gt;&#x3D;1.</param>
        /// <param name="libelle">SiToi, LBornes, LLongueur50.</param>
        /// <param name="siteWeb">Libellé du lien internet. SiToi, Obligatoire, LBornes, LLongueur50.</param>
        public JsonLienInternet(decimal? lienInternetId = default(decimal?), JsonTypeLienInternet type = default(JsonTypeLienInternet), string utilisateurId = default(string), decimal? ordreNumero = default(decimal?), string libelle = default(string), string siteWeb = default(string))
        {
            this.LienInternetId = lienInternetId;
            this.Type = type;
            this.UtilisateurId = utilisateurId;
            this.OrdreNumero = ordreNumero;
            this.Libelle = libelle;
            this.SiteWeb = siteWeb;
        }

        /// <summary>
        /// SiToi/BO-[Numéro Unité]-Auto de 1 à 15
        /// </summary>
        /// <value>SiToi/BO-[Numéro Unité]-Auto de 1 à 15</value>
        [DataMember(Name = "lienInternetId", EmitDefaultValue = false)]
        public decimal? LienInternetId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public JsonTypeLienInternet Type { get; set; }

        /// <summary>
        /// Code MA
        /// </summary>
        /// <value>Code MA</value>
        [DataMember(Name = "utilisateurId", EmitDefaultValue = false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// SiToi &gt;&#x3D;1
        /// </summary>
        /// <value>SiToi &gt;&#x3D;1</value>
        [DataMember(Name = "ordreNumero", EmitDefaultValue = false)]
        public decimal? OrdreNumero { get; set; }

        /// <summary>
        /// SiToi, LBornes, LLongueur50
        /// </summary>
        /// <value>SiToi, LBornes, LLongueur50</value>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Libellé du lien internet. SiToi, Obligatoire, LBornes, LLongueur50
        /// </summary>
        /// <value>Libellé du lien internet. SiToi, Obligatoire, LBornes, LLongueur50</value>
        [DataMember(Name = "siteWeb", EmitDefaultValue = false)]
        public string SiteWeb { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Decimals follow the current culture's formatting. Null members print nothing after
            // their label.
            var sb = new StringBuilder();
            sb.Append("class JsonLienInternet {\n");
            sb.Append("  LienInternetId: ").Append(LienInternetId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  OrdreNumero: ").Append(OrdreNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  SiteWeb: ").Append(SiteWeb).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are left out of the JSON, so an unset UtilisateurId produces no key.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonLienInternet);
        }

        /// <summary>
        /// Returns true if JsonLienInternet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLienInternet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLienInternet input)
        {
            if (input == null)
                return false;

            // OrdreNumero and LienInternetId compare numerically, so 2 equals 2.0. UtilisateurId,
            // Libelle and SiteWeb compare ordinally, so links differing only in letter case are
            // distinct.
            return 
                (
                    this.LienInternetId == input.LienInternetId ||
                    (this.LienInternetId != null &&
                    this.LienInternetId.Equals(input.LienInternetId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.OrdreNumero == input.OrdreNumero ||
                    (this.OrdreNumero != null &&
                    this.OrdreNumero.Equals(input.OrdreNumero))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.SiteWeb == input.SiteWeb ||
                    (this.SiteWeb != null &&
                    this.SiteWeb.Equals(input.SiteWeb))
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
                // Only non-null members are folded in as hash * 59 + member hash. With only
                // OrdreNumero = 1 set, the result is 2419 + (1m).GetHashCode().
                int hashCode = 41;
                if (this.LienInternetId != null)
                    hashCode = hashCode * 59 + this.LienInternetId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.OrdreNumero != null)
                    hashCode = hashCode * 59 + this.OrdreNumero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.SiteWeb != null)
                    hashCode = hashCode * 59 + this.SiteWeb.GetHashCode();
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
            // Always yields no results, so a missing SiteWeb or an OrdreNumero below 1 passes
            // object-level validation.
            yield break;
        }
    }
}
