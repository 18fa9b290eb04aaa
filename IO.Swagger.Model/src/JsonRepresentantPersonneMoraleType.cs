using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Legal-entity representant made of a name, a legal category and an address. They are written
    /// under hyphenated keys such as "raison-sociale" and "categorie-juridique", and each is
    /// omitted while null.
    /// </summary>
    [DataContract]
    public class JsonRepresentantPersonneMoraleType : IEquatable<JsonRepresentantPersonneMoraleType>, IValidatableObject
    {   
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRepresentantPersonneMoraleType" /> class.
        /// </summary>
        /// <param name="raisonSociale">RaisonSociale.</param>
        /// <param name="categorieJuridique">CategorieJuridique.</param>
        /// <param name="adresse">Adresse.</param>
        public JsonRepresentantPersonneMoraleType(string raisonSociale = default(string), JsonEnumCategorieJuridique categorieJuridique = default(JsonEnumCategorieJuridique), JsonAdresseTypeImm2048 adresse = default(JsonAdresseTypeImm2048))
        {
            // Adresse is kept by reference, so later changes to the caller's address object show
            // up here.
            this.RaisonSociale = raisonSociale;
            this.CategorieJuridique = categorieJuridique;
            this.Adresse = adresse;
        }
        
        /// <summary>
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="raison-sociale", EmitDefaultValue=false)]
        public string RaisonSociale { get; set; }
        /// <summary>
        /// Gets or Sets CategorieJuridique
        /// </summary>
        [DataMember(Name="categorie-juridique", EmitDefaultValue=false)]
        public JsonEnumCategorieJuridique CategorieJuridique { get; set; }
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeImm2048 Adresse { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonRepresentantPersonneMoraleType {\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            sb.Append("  CategorieJuridique: ").Append(CategorieJuridique).Append("\n");
            // Adresse appends its own ToString output, which may span several lines.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonRepresentantPersonneMoraleType);
        }

        /// <summary>
        /// Returns true if JsonRepresentantPersonneMoraleType instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonRepresentantPersonneMoraleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRepresentantPersonneMoraleType other)
        {
            if (other == null)
                return false;

            // RaisonSociale uses ordinal, case-sensitive comparison. Adresse falls back to its own
            // Equals when the references differ.
            return 
                (
                    this.RaisonSociale == other.RaisonSociale ||
                    this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(other.RaisonSociale)
                ) && 
                (
                    this.CategorieJuridique == other.CategorieJuridique ||
                    this.CategorieJuridique.Equals(other.CategorieJuridique)
                ) && 
                (
                    this.Adresse == other.Adresse ||
                    this.Adresse != null &&
                    this.Adresse.Equals(other.Adresse)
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
                // With no RaisonSociale, no Adresse and a category hashing to c, the result is 41
                // * 59 + c = 2419 + c.
                int hash = 41;
                if (this.RaisonSociale != null)
                    hash = hash * 59 + this.RaisonSociale.GetHashCode();
                // CategorieJuridique is mixed in on every call, while the other two members are
                // skipped when null.
                hash = hash * 59 + this.CategorieJuridique.GetHashCode();
                if (this.Adresse != null)
                    hash = hash * 59 + this.Adresse.GetHashCode();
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
            // No validation rules, so every instance passes.
            yield break;
        }
    }
}
