using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonLienInternetFilter
    /// </summary>
    [DataContract]
    public class JsonLienInternetFilter : IEquatable<JsonLienInternetFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLienInternetFilter" /> class.
        /// </summary>
        /// <param name="liensGlobaux">liensGlobaux.</param>
        /// <param name="lienInternetId">lienInternetId.</param>
        /// <param name="type">type.</param>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="ordreNumero">ordreNumero.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="siteWeb">siteWeb.</param>
        /// <param name="lienFichorga">lienFichorga.</param>
        public JsonLienInternetFilter(bool? liensGlobaux = default(bool?), decimal? lienInternetId = default(decimal?), JsonTypeLienInternet type = default(JsonTypeLienInternet), string utilisateurId = default(string), decimal? ordreNumero = default(decimal?), string libelle = default(string), string siteWeb = default(string), bool? lienFichorga = default(bool?))
        {
            // All arguments are optional. Nullable members left out stay null, and
            // EmitDefaultValue=false keeps null members out of the JSON, so a filter built with no
            // arguments sends none of those fields.
            this.LiensGlobaux = liensGlobaux;
            this.LienInternetId = lienInternetId;
            this.Type = type;
            this.UtilisateurId = utilisateurId;
            this.OrdreNumero = ordreNumero;
            this.Libelle = libelle;
            this.SiteWeb = siteWeb;
            this.LienFichorga = lienFichorga;
        }
        
        /// <summary>
        /// Gets or Sets LiensGlobaux
        /// </summary>
        [DataMember(Name="liensGlobaux", EmitDefaultValue=false)]
        public bool? LiensGlobaux { get; set; }

        /// <summary>
        /// Gets or Sets LienInternetId
        /// </summary>
        [DataMember(Name="lienInternetId", EmitDefaultValue=false)]
        public decimal? LienInternetId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeLienInternet Type { get; set; }

        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets OrdreNumero
        /// </summary>
        [DataMember(Name="ordreNumero", EmitDefaultValue=false)]
        public decimal? OrdreNumero { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets SiteWeb
        /// </summary>
        [DataMember(Name="siteWeb", EmitDefaultValue=false)]
        public string SiteWeb { get; set; }

        /// <summary>
        /// Gets or Sets LienFichorga
        /// </summary>
        [DataMember(Name="lienFichorga", EmitDefaultValue=false)]
        public bool? LienFichorga { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member prints as an empty field, for example "  LiensGlobaux: ", because
            // StringBuilder appends nothing for null. Decimals use the current culture, so an
            // OrdreNumero of 1.5 can print as "1,5"; use ToJson when the text must not depend on
            // culture.
            var sb = new StringBuilder();
            sb.Append("class JsonLienInternetFilter {\n");
            sb.Append("  LiensGlobaux: ").Append(LiensGlobaux).Append("\n");
            sb.Append("  LienInternetId: ").Append(LienInternetId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  OrdreNumero: ").Append(OrdreNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  SiteWeb: ").Append(SiteWeb).Append("\n");
            sb.Append("  LienFichorga: ").Append(LienFichorga).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract attributes: only DataMember properties are
            // written, under the Name each one gives, and members holding null are left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of any other type becomes null through the cast and compares unequal. A
            // derived instance is compared on these fields only.
            return this.Equals(input as JsonLienInternetFilter);
        }

        /// <summary>
        /// Returns true if JsonLienInternetFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLienInternetFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLienInternetFilter input)
        {
            if (input == null)
                return false;

            // Compares member by member. Two nulls match; null never matches a value. Strings
            // compare ordinally and case-sensitively. Decimals compare by value, so 1.0 equals
            // 1.00.
            return 
                (
                    this.LiensGlobaux == input.LiensGlobaux ||
                    (this.LiensGlobaux != null &&
                    this.LiensGlobaux.Equals(input.LiensGlobaux))
                ) && 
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
                ) && 
                (
                    this.LienFichorga == input.LienFichorga ||
                    (this.LienFichorga != null &&
                    this.LienFichorga.Equals(input.LienFichorga))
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
                // Null members are skipped rather than mixed in, so an instance with every member
                // null hashes to 41. With only LiensGlobaux = true the hash is 41 * 59 + 1 = 2420.
                // Every property is settable, so changing one after the object is used as a
                // dictionary key or set entry leaves it under the old hash.
                int hashCode = 41;
                if (this.LiensGlobaux != null)
                    hashCode = hashCode * 59 + this.LiensGlobaux.GetHashCode();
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
                if (this.LienFichorga != null)
                    hashCode = hashCode * 59 + this.LienFichorga.GetHashCode();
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
            // No member is checked. Any combination of values, including all null, produces no
            // validation errors.
            yield break;
        }
    }

}
