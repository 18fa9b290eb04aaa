using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Objet contenant les critères de filtre
    /// </summary>
    [DataContract]
    public class JsonTypeProduitFilter : IEquatable<JsonTypeProduitFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonTypeProduitFilter" /> class.
        /// </summary>
        /// <param name="Categorie">Categorie.</param>
        /// <param name="CategorieGroupe">CategorieGroupe.</param>
        /// <param name="Domaine">Domaine.</param>
        /// <param name="Chemise">Chemise.</param>
        /// <param name="Numero">Numero.</param>
        /// <param name="Libelle">Libelle.</param>
        /// <param name="NatureId">NatureId.</param>
        /// <param name="Reference">Reference.</param>
        /// <param name="Tri">Tri.</param>
        /// <param name="Perval">Perval.</param>
        /// <param name="Abandonne">Abandonne.</param>
        public JsonTypeProduitFilter(JsonCategorieModel categorie = default(JsonCategorieModel), JsonGroupe categorieGroupe = default(JsonGroupe), JsonDomaine domaine = JsonDomaine.Unknown, JsonChemise chemise = default(JsonChemise), decimal? numero = default(decimal?), string libelle = default(string), decimal? natureId = default(decimal?), string reference = default(string), JsonTri tri = default(JsonTri), JsonPerval perval = default(JsonPerval), JsonAbandonne abandonne = default(JsonAbandonne))
        {
            this.Categorie = categorie;
            this.CategorieGroupe = categorieGroupe;
            // Unlike the other criteria, an omitted domaine is set to JsonDomaine.Unknown rather
            // than the type's default. Because of EmitDefaultValue = false, it reaches the JSON
            // only when it differs from that default. It takes part in Equals like any criterion
            // that has been set.
            this.Domaine = domaine;
            this.Chemise = chemise;
            this.Numero = numero;
            this.Libelle = libelle;
            this.NatureId = natureId;
            this.Reference = reference;
            this.Tri = tri;
            this.Perval = perval;
            this.Abandonne = abandonne;
        }

        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name = "categorie", EmitDefaultValue = false)]
        public JsonCategorieModel Categorie { get; set; }

        /// <summary>
        /// Gets or Sets CategorieGroupe
        /// </summary>
        [DataMember(Name = "categorieGroupe", EmitDefaultValue = false)]
        public JsonGroupe CategorieGroupe { get; set; }

        /// <summary>
        /// Gets or Sets Domaine
        /// </summary>
        [DataMember(Name = "domaine", EmitDefaultValue = false)]
        public JsonDomaine Domaine { get; set; }

        /// <summary>
        /// Gets or Sets Chemise
        /// </summary>
        [DataMember(Name = "chemise", EmitDefaultValue = false)]
        public JsonChemise Chemise { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets NatureId
        /// </summary>
        [DataMember(Name = "natureId", EmitDefaultValue = false)]
        public decimal? NatureId { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets Tri
        /// </summary>
        [DataMember(Name = "tri", EmitDefaultValue = false)]
        public JsonTri Tri { get; set; }

        /// <summary>
        /// Gets or Sets Perval
        /// </summary>
        [DataMember(Name = "perval", EmitDefaultValue = false)]
        public JsonPerval Perval { get; set; }

        /// <summary>
        /// Gets or Sets Abandonne
        /// </summary>
        [DataMember(Name = "abandonne", EmitDefaultValue = false)]
        public JsonAbandonne Abandonne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This text is for debugging only. A null criterion prints nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class JsonTypeProduitFilter {\n");
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  CategorieGroupe: ").Append(CategorieGroupe).Append("\n");
            sb.Append("  Domaine: ").Append(Domaine).Append("\n");
            sb.Append("  Chemise: ").Append(Chemise).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  NatureId: ").Append(NatureId).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  Tri: ").Append(Tri).Append("\n");
            sb.Append("  Perval: ").Append(Perval).Append("\n");
            sb.Append("  Abandonne: ").Append(Abandonne).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataMember names and EmitDefaultValue = false, so
            // criteria left null are omitted from the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null or an object of another type becomes null through the cast, so it compares
            // unequal.
            return this.Equals(input as JsonTypeProduitFilter);
        }

        /// <summary>
        /// Returns true if JsonTypeProduitFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonTypeProduitFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonTypeProduitFilter input)
        {
            if (input == null)
                return false;

            // All eleven criteria must match. Libelle and Reference use string.Equals, which is
            // ordinal and case-sensitive, so "Vente" and "vente" differ. Numero and NatureId
            // compare decimals by value, so 3 and 3.0 match.
            return 
                (
                    this.Categorie == input.Categorie ||
                    (this.Categorie != null &&
                    this.Categorie.Equals(input.Categorie))
                ) && 
                (
                    this.CategorieGroupe == input.CategorieGroupe ||
                    (this.CategorieGroupe != null &&
                    this.CategorieGroupe.Equals(input.CategorieGroupe))
                ) && 
                (
                    this.Domaine == input.Domaine ||
                    (this.Domaine != null &&
                    this.Domaine.Equals(input.Domaine))
                ) && 
                (
                    this.Chemise == input.Chemise ||
                    (this.Chemise != null &&
                    this.Chemise.Equals(input.Chemise))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.NatureId == input.NatureId ||
                    (this.NatureId != null &&
                    this.NatureId.Equals(input.NatureId))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.Tri == input.Tri ||
                    (this.Tri != null &&
                    this.Tri.Equals(input.Tri))
                ) && 
                (
                    this.Perval == input.Perval ||
                    (this.Perval != null &&
                    this.Perval.Equals(input.Perval))
                ) && 
                (
                    this.Abandonne == input.Abandonne ||
                    (this.Abandonne != null &&
                    this.Abandonne.Equals(input.Abandonne))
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
                // Null criteria are skipped, and the rest are folded in field order with seed 41
                // and multiplier 59. With only Libelle set, the result is 41 * 59 + Libelle's
                // hash, which is 2419 + that hash. String hashes may differ between processes, so
                // the value is only good for in-memory lookups.
                int hashCode = 41;
                if (this.Categorie != null)
                    hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.CategorieGroupe != null)
                    hashCode = hashCode * 59 + this.CategorieGroupe.GetHashCode();
                if (this.Domaine != null)
                    hashCode = hashCode * 59 + this.Domaine.GetHashCode();
                if (this.Chemise != null)
                    hashCode = hashCode * 59 + this.Chemise.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.NatureId != null)
                    hashCode = hashCode * 59 + this.NatureId.GetHashCode();
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.Tri != null)
                    hashCode = hashCode * 59 + this.Tri.GetHashCode();
                if (this.Perval != null)
                    hashCode = hashCode * 59 + this.Perval.GetHashCode();
                if (this.Abandonne != null)
                    hashCode = hashCode * 59 + this.Abandonne.GetHashCode();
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
            // No rule is checked here. The sequence is always empty, so any filter passes
            // validation.
            yield break;
        }
    }
}
