/*
 * Holds thirteen optional values (two nested model objects, four decimal? numbers, five strings
 * and two values of JsonEnum* types) and converts them to debug text or indented JSON. Unlike the
 * camelCase models, the [DataMember] names here are hyphenated, so ToJson writes keys such as
 * raison-sociale, and EmitDefaultValue=false omits null properties. Equals and GetHashCode cover
 * the same thirteen properties in order and hand Associes and Adresse to those types' own Equals
 * and GetHashCode, so the results for those two rest on those types.
 */
using System;
using System.Text;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;




namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPersonneMoraleType
    /// </summary>
    [DataContract]
    public class JsonPersonneMoraleType : IEquatable<JsonPersonneMoraleType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMoraleType" /> class.
        /// </summary>
        /// <param name="associes">Associes.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="associeSiren">AssocieSiren.</param>
        /// <param name="villeSiegeSocial">VilleSiegeSocial.</param>
        /// <param name="categorieJuridique">CategorieJuridique.</param>
        /// <param name="sigle">Sigle.</param>
        /// <param name="situationRcs">SituationRcs.</param>
        /// <param name="raisonSociale">RaisonSociale.</param>
        /// <param name="lieuExistence">LieuExistence.</param>
        /// <param name="immatriculation">Immatriculation.</param>
        /// <param name="villeDeclarationRcs">VilleDeclarationRcs.</param>
        /// <param name="dateDepotStatuts">DateDepotStatuts.</param>
        /// <param name="dateDissolution">DateDissolution.</param>
        public JsonPersonneMoraleType(JsonAssociesPersonneMoraleType associes = null, JsonAdresseTypeImm2048 adresse = null, decimal? associeSiren = null, string villeSiegeSocial = null, JsonEnumCategorieJuridique categorieJuridique = default(JsonEnumCategorieJuridique), string sigle = null, JsonEnumSituationRCS situationRcs = default(JsonEnumSituationRCS), string raisonSociale = null, string lieuExistence = null, decimal? immatriculation = null, string villeDeclarationRcs = null, decimal? dateDepotStatuts = null, decimal? dateDissolution = null)
        {
            // All thirteen arguments are optional. The nested Associes and Adresse objects, the
            // decimal? numbers and the strings are all stored as passed, with no range or format
            // checks.
            this.Associes = associes;
            this.Adresse = adresse;
            // AssocieSiren, Immatriculation, DateDepotStatuts and DateDissolution are decimal?, so
            // the model keeps them as numbers, not text; a value such as 012 is held as 12.
            this.AssocieSiren = associeSiren;
            this.VilleSiegeSocial = villeSiegeSocial;
            // CategorieJuridique and SituationRcs take default(...) rather than null, so their
            // starting value is whatever the default of those types is.
            this.CategorieJuridique = categorieJuridique;
            this.Sigle = sigle;
            this.SituationRcs = situationRcs;
            this.RaisonSociale = raisonSociale;
            this.LieuExistence = lieuExistence;
            this.Immatriculation = immatriculation;
            this.VilleDeclarationRcs = villeDeclarationRcs;
            this.DateDepotStatuts = dateDepotStatuts;
            this.DateDissolution = dateDissolution;
        }
        
        /// <summary>
        /// Gets or Sets Associes
        /// </summary>
        [DataMember(Name="associes", EmitDefaultValue=false)]
        public JsonAssociesPersonneMoraleType Associes { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeImm2048 Adresse { get; set; }

        /// <summary>
        /// Gets or Sets AssocieSiren
        /// </summary>
        [DataMember(Name="associe-siren", EmitDefaultValue=false)]
        public decimal? AssocieSiren { get; set; }

        /// <summary>
        /// Gets or Sets VilleSiegeSocial
        /// </summary>
        [DataMember(Name="ville-siege-social", EmitDefaultValue=false)]
        public string VilleSiegeSocial { get; set; }

        /// <summary>
        /// Gets or Sets CategorieJuridique
        /// </summary>
        [DataMember(Name="categorie-juridique", EmitDefaultValue=false)]
        public JsonEnumCategorieJuridique CategorieJuridique { get; set; }

        /// <summary>
        /// Gets or Sets Sigle
        /// </summary>
        [DataMember(Name="sigle", EmitDefaultValue=false)]
        public string Sigle { get; set; }

        /// <summary>
        /// Gets or Sets SituationRcs
        /// </summary>
        [DataMember(Name="situation-rcs", EmitDefaultValue=false)]
        public JsonEnumSituationRCS SituationRcs { get; set; }

        /// <summary>
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="raison-sociale", EmitDefaultValue=false)]
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Gets or Sets LieuExistence
        /// </summary>
        [DataMember(Name="lieu-existence", EmitDefaultValue=false)]
        public string LieuExistence { get; set; }

        /// <summary>
        /// Gets or Sets Immatriculation
        /// </summary>
        [DataMember(Name="immatriculation", EmitDefaultValue=false)]
        public decimal? Immatriculation { get; set; }

        /// <summary>
        /// Gets or Sets VilleDeclarationRcs
        /// </summary>
        [DataMember(Name="ville-declaration-rcs", EmitDefaultValue=false)]
        public string VilleDeclarationRcs { get; set; }

        /// <summary>
        /// Gets or Sets DateDepotStatuts
        /// </summary>
        [DataMember(Name="date-depot-statuts", EmitDefaultValue=false)]
        public decimal? DateDepotStatuts { get; set; }

        /// <summary>
        /// Gets or Sets DateDissolution
        /// </summary>
        [DataMember(Name="date-dissolution", EmitDefaultValue=false)]
        public decimal? DateDissolution { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one line per property in declaration order, labelled with the C# name rather
            // than the hyphenated JSON name. Associes and Adresse are written through their own
            // ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMoraleType {\n");
            sb.Append("  Associes: ").Append(Associes).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            // Decimal values print with the current culture, so 1234.5 can appear as 1234,5. The
            // date fields below are decimals too and print as plain numbers the same way.
            sb.Append("  AssocieSiren: ").Append(AssocieSiren).Append("\n");
            sb.Append("  VilleSiegeSocial: ").Append(VilleSiegeSocial).Append("\n");
            sb.Append("  CategorieJuridique: ").Append(CategorieJuridique).Append("\n");
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            // SituationRcs is printed through its own ToString, so its text follows that type.
            sb.Append("  SituationRcs: ").Append(SituationRcs).Append("\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            sb.Append("  LieuExistence: ").Append(LieuExistence).Append("\n");
            sb.Append("  Immatriculation: ").Append(Immatriculation).Append("\n");
            sb.Append("  VilleDeclarationRcs: ").Append(VilleDeclarationRcs).Append("\n");
            sb.Append("  DateDepotStatuts: ").Append(DateDepotStatuts).Append("\n");
            sb.Append("  DateDissolution: ").Append(DateDissolution).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses the DataMember names, so the output keys are hyphenated, for example
            // associe-siren, ville-siege-social and date-dissolution. Null properties are left
            // out, so an instance with only Sigle set gives a single sigle key.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is null or not of this type yields false through the typed
            // overload.
            return this.Equals(input as JsonPersonneMoraleType);
        }

        /// <summary>
        /// Returns true if JsonPersonneMoraleType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMoraleType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMoraleType input)
        {
            // Null input is unequal. The same instance is not short-cut and still goes through
            // every property.
            if (input == null)
                return false;

            // Associes and Adresse are compared with == first and, when that fails and the left
            // side is set, with their own Equals, so nested objects count as equal only as far as
            // those types' Equals says. For the string and decimal? fields, a value present on one
            // side and null on the other is unequal in either direction.
            return 
                (
                    this.Associes == input.Associes ||
                    (this.Associes != null &&
                    this.Associes.Equals(input.Associes))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.AssocieSiren == input.AssocieSiren ||
                    (this.AssocieSiren != null &&
                    this.AssocieSiren.Equals(input.AssocieSiren))
                ) && 
                (
                    this.VilleSiegeSocial == input.VilleSiegeSocial ||
                    (this.VilleSiegeSocial != null &&
                    this.VilleSiegeSocial.Equals(input.VilleSiegeSocial))
                ) && 
                (
                    this.CategorieJuridique == input.CategorieJuridique ||
                    (this.CategorieJuridique != null &&
                    this.CategorieJuridique.Equals(input.CategorieJuridique))
                ) && 
                (
                    this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle))
                ) && 
                (
                    this.SituationRcs == input.SituationRcs ||
                    (this.SituationRcs != null &&
                    this.SituationRcs.Equals(input.SituationRcs))
                ) && 
                (
                    this.RaisonSociale == input.RaisonSociale ||
                    (this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(input.RaisonSociale))
                ) && 
                (
                    this.LieuExistence == input.LieuExistence ||
                    (this.LieuExistence != null &&
                    this.LieuExistence.Equals(input.LieuExistence))
                ) && 
                (
                    this.Immatriculation == input.Immatriculation ||
                    (this.Immatriculation != null &&
                    this.Immatriculation.Equals(input.Immatriculation))
                ) && 
                (
                    this.VilleDeclarationRcs == input.VilleDeclarationRcs ||
                    (this.VilleDeclarationRcs != null &&
                    this.VilleDeclarationRcs.Equals(input.VilleDeclarationRcs))
                ) && 
                (
                    this.DateDepotStatuts == input.DateDepotStatuts ||
                    (this.DateDepotStatuts != null &&
                    this.DateDepotStatuts.Equals(input.DateDepotStatuts))
                ) && 
                (
                    this.DateDissolution == input.DateDissolution ||
                    (this.DateDissolution != null &&
                    this.DateDissolution.Equals(input.DateDissolution))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Thirteen rounds of multiplying by 59 can exceed int range. Unchecked makes the
            // arithmetic wrap instead of throwing in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, then sets hashCode = hashCode * 59 + field hash for each non-null
                // property in declaration order. With only Sigle set, to a string whose hash is 5,
                // the result is 41 * 59 + 5 = 2424.
                int hashCode = 41;
                // Associes and Adresse contribute their own GetHashCode, so this hash agrees with
                // Equals only if those types hash equal instances alike.
                if (this.Associes != null)
                    hashCode = hashCode * 59 + this.Associes.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.AssocieSiren != null)
                    hashCode = hashCode * 59 + this.AssocieSiren.GetHashCode();
                if (this.VilleSiegeSocial != null)
                    hashCode = hashCode * 59 + this.VilleSiegeSocial.GetHashCode();
                // CategorieJuridique and SituationRcs are guarded by a null check like the rest,
                // and their hash comes from their own types.
                if (this.CategorieJuridique != null)
                    hashCode = hashCode * 59 + this.CategorieJuridique.GetHashCode();
                if (this.Sigle != null)
                    hashCode = hashCode * 59 + this.Sigle.GetHashCode();
                if (this.SituationRcs != null)
                    hashCode = hashCode * 59 + this.SituationRcs.GetHashCode();
                if (this.RaisonSociale != null)
                    hashCode = hashCode * 59 + this.RaisonSociale.GetHashCode();
                if (this.LieuExistence != null)
                    hashCode = hashCode * 59 + this.LieuExistence.GetHashCode();
                if (this.Immatriculation != null)
                    hashCode = hashCode * 59 + this.Immatriculation.GetHashCode();
                if (this.VilleDeclarationRcs != null)
                    hashCode = hashCode * 59 + this.VilleDeclarationRcs.GetHashCode();
                // The date fields are hashed like any decimal?. With only Immatriculation set
                // (hash h) and DateDissolution set (hash d), the result is (2419 + h) * 59 + d.
                if (this.DateDepotStatuts != null)
                    hashCode = hashCode * 59 + this.DateDepotStatuts.GetHashCode();
                if (this.DateDissolution != null)
                    hashCode = hashCode * 59 + this.DateDissolution.GetHashCode();
                // The properties are settable, so changing any of them after using the instance as
                // a hash key changes this value and breaks lookups.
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
            // Always yields an empty sequence, so no value is rejected here, including a missing
            // RaisonSociale or Adresse.
            yield break;
        }
    }
}
