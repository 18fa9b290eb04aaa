/*
 * Defines a serializable model of a person record (identity, birth details, civil status, spouse
 * name, category and residence city and postal code), which adds these fields to those of
 * JsonGenericLightModel. Every field is a nullable property that the constructor sets and that can
 * be changed later through public setters. ToString and ToJson render the current values as
 * readable text and as indented JSON. Equals and GetHashCode combine the base class comparison and
 * hash with each field's value, in the same fixed field order, so that instances can be compared
 * or used as keys.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Under DataContract, JSON serializers that honour these attributes write only members marked
    /// DataMember, using the Name given there. EmitDefaultValue=false makes them leave out any
    /// property that is null, so a person with only Id and Nom set serializes to just those two
    /// keys plus whatever the base class emits.
    /// </summary>
    [DataContract]
    public class JsonPersonneLight :  JsonGenericLightModel, IEquatable<JsonPersonneLight>, IValidatableObject
    {
        /// <summary>
        /// Every parameter is optional and defaults to null, so new JsonPersonneLight() gives an
        /// object with all sixteen fields null. Callers can also name only the fields they know,
        /// for example (id: 5, nom: "Dupont"). No argument is checked or normalized here; each
        /// value is stored as given.
        /// </summary>
        public JsonPersonneLight(decimal? id = default(decimal?), string libelle = default(string), bool? isPersonnePhysique = default(bool?), bool? isDecede = default(bool?), string naissanceDate = default(string), string nom = default(string), string prenom = default(string), string autrePrenom = default(string), string naissanceVille = default(string), string naissanceCodePostal = default(string), string etatCivil = default(string), string situationComplementaire = default(string), string nomCompletConjoint = default(string), JsonCategorie categorie = default(JsonCategorie), string adresseVille = default(string), string adresseCodePostal = default(string))
        {
            this.Id = id;
            this.Libelle = libelle;
            this.IsPersonnePhysique = isPersonnePhysique;
            this.IsDecede = isDecede;
            this.NaissanceDate = naissanceDate;
            this.Nom = nom;
            this.Prenom = prenom;
            this.AutrePrenom = autrePrenom;
            this.NaissanceVille = naissanceVille;
            this.NaissanceCodePostal = naissanceCodePostal;
            this.EtatCivil = etatCivil;
            this.SituationComplementaire = situationComplementaire;
            this.NomCompletConjoint = nomCompletConjoint;
            // The JsonCategorie instance is stored by reference, not copied, so later changes made
            // to that object through another reference are visible through this person's Categorie
            // as well.
            this.Categorie = categorie;
            this.AdresseVille = adresseVille;
            this.AdresseCodePostal = adresseCodePostal;
            
        }
        
        /// <summary>
        /// Id de la personne a fetch
        /// </summary>
        /// <value>Id de la personne a fetch</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public decimal? Id { get; set; }

        /// <summary>
        /// Libellé de la personne
        /// </summary>
        /// <value>Libellé de la personne</value>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Boolean de type de personne
        /// </summary>
        /// <value>Boolean de type de personne</value>
        [DataMember(Name="isPersonnePhysique", EmitDefaultValue=false)]
        public bool? IsPersonnePhysique { get; set; }

        /// <summary>
        /// Si la personne est decede
        /// </summary>
        /// <value>Si la personne est decede</value>
        [DataMember(Name="isDecede", EmitDefaultValue=false)]
        public bool? IsDecede { get; set; }

        /// <summary>
        /// Date de naissance de la personne
        /// </summary>
        /// <value>Date de naissance de la personne</value>
        [DataMember(Name="naissanceDate", EmitDefaultValue=false)]
        public string NaissanceDate { get; set; }

        /// <summary>
        /// Nom de la personne
        /// </summary>
        /// <value>Nom de la personne</value>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Prenom de la personne
        /// </summary>
        /// <value>Prenom de la personne</value>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }

        /// <summary>
        /// Autres Prenoms de la personne
        /// </summary>
        /// <value>Autres Prenoms de la personne</value>
        [DataMember(Name="autrePrenom", EmitDefaultValue=false)]
        public string AutrePrenom { get; set; }

        /// <summary>
        /// Ville de naissance de la personne
        /// </summary>
        /// <value>Ville de naissance de la personne</value>
        [DataMember(Name="naissanceVille", EmitDefaultValue=false)]
        public string NaissanceVille { get; set; }

        /// <summary>
        /// Code postal de la ville la naissance de la personne
        /// </summary>
        /// <value>Code postal de la ville la naissance de la personne</value>
        [DataMember(Name="naissanceCodePostal", EmitDefaultValue=false)]
        public string NaissanceCodePostal { get; set; }

        /// <summary>
        /// Etat civil de la personne
        /// </summary>
        /// <value>Etat civil de la personne</value>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public string EtatCivil { get; set; }

        /// <summary>
        /// Situation complémentaire de la personne
        /// </summary>
        /// <value>Situation complémentaire de la personne</value>
        [DataMember(Name="situationComplementaire", EmitDefaultValue=false)]
        public string SituationComplementaire { get; set; }

        /// <summary>
        /// Nom Complet du conjoint de la personne
        /// </summary>
        /// <value>Nom Complet du conjoint de la personne</value>
        [DataMember(Name="nomCompletConjoint", EmitDefaultValue=false)]
        public string NomCompletConjoint { get; set; }

        /// <summary>
        /// Get or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Ville de residence de la personne
        /// </summary>
        /// <value>Ville de residence de la personne</value>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// Code postal de la ville de residence de la personne
        /// </summary>
        /// <value>Code postal de la ville de residence de la personne</value>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable dump with one "  Name: value" line per field, in
            // declaration order. A null field, nullable value or Categorie appends nothing after
            // the colon, so it shows as an empty value rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneLight {\n");
            // Indents the base class text by two spaces on each of its lines so it nests inside
            // this block. For example, if the base returns "A\nB", the replacement gives "A\n  B",
            // and the leading "  " and trailing "\n" turn that into "  A\n  B\n".
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  IsPersonnePhysique: ").Append(IsPersonnePhysique).Append("\n");
            sb.Append("  IsDecede: ").Append(IsDecede).Append("\n");
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  AutrePrenom: ").Append(AutrePrenom).Append("\n");
            sb.Append("  NaissanceVille: ").Append(NaissanceVille).Append("\n");
            sb.Append("  NaissanceCodePostal: ").Append(NaissanceCodePostal).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  SituationComplementaire: ").Append(SituationComplementaire).Append("\n");
            sb.Append("  NomCompletConjoint: ").Append(NomCompletConjoint).Append("\n");
            // Categorie is rendered through its own ToString and, unlike the base block, its lines
            // are not re-indented, so a multi-line category string will break the two-space
            // layout.
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Serializes this instance through Newtonsoft.Json with indentation. Key names and the
            // omission of nulls follow the DataMember attributes above, so the output differs from
            // ToString, which lists every field including empty ones.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for a null argument or for an object that is not a
            // JsonPersonneLight, and the typed overload then returns false. An instance of a
            // subclass does cast, so it is compared on these fields only.
            return this.Equals(input as JsonPersonneLight);
        }

        /// <summary>
        /// Returns true if JsonPersonneLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneLight input)
        {
            // Handles a null argument before any field of input is read, which avoids a
            // NullReferenceException in the comparisons below.
            if (input == null)
                return false;

            // The result is a chain of && terms, so evaluation stops at the first term that is
            // false; the base class comparison is evaluated ahead of each field term. Each field
            // term is true when both values are equal under ==, which covers both being null, or
            // when this side is non-null and Equals the other. Traced for Nom: null and null gives
            // true; "Dupont" and null gives false, because == is false and "Dupont".Equals(null)
            // is false; null and "Dupont" gives false, because == is false and the null check
            // stops the second clause. String fields compare ordinally and are case-sensitive, so
            // "dupont" and "Dupont" differ.
            return 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.IsPersonnePhysique == input.IsPersonnePhysique ||
                    (this.IsPersonnePhysique != null &&
                    this.IsPersonnePhysique.Equals(input.IsPersonnePhysique))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.IsDecede == input.IsDecede ||
                    (this.IsDecede != null &&
                    this.IsDecede.Equals(input.IsDecede))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.NaissanceDate == input.NaissanceDate ||
                    (this.NaissanceDate != null &&
                    this.NaissanceDate.Equals(input.NaissanceDate))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.AutrePrenom == input.AutrePrenom ||
                    (this.AutrePrenom != null &&
                    this.AutrePrenom.Equals(input.AutrePrenom))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.NaissanceVille == input.NaissanceVille ||
                    (this.NaissanceVille != null &&
                    this.NaissanceVille.Equals(input.NaissanceVille))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.NaissanceCodePostal == input.NaissanceCodePostal ||
                    (this.NaissanceCodePostal != null &&
                    this.NaissanceCodePostal.Equals(input.NaissanceCodePostal))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.SituationComplementaire == input.SituationComplementaire ||
                    (this.SituationComplementaire != null &&
                    this.SituationComplementaire.Equals(input.SituationComplementaire))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.NomCompletConjoint == input.NomCompletConjoint ||
                    (this.NomCompletConjoint != null &&
                    this.NomCompletConjoint.Equals(input.NomCompletConjoint))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    (this.Categorie != null &&
                    this.Categorie.Equals(input.Categorie))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.AdresseVille == input.AdresseVille ||
                    (this.AdresseVille != null &&
                    this.AdresseVille.Equals(input.AdresseVille))
                ) && 
                (
                    base.Equals((JsonGenericLightModel)input)
                ) && 
                (
                    this.AdresseCodePostal == input.AdresseCodePostal ||
                    (this.AdresseCodePostal != null &&
                    this.AdresseCodePostal.Equals(input.AdresseCodePostal))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from the base class hash and folds in each non-null field in declaration
            // order, using the same field order as Equals. Because each step multiplies the
            // running value by 59 before adding, the result depends on position: swapping the
            // values of Nom and Prenom normally changes the hash.
            unchecked // Overflow is fine, just wrap
            {
                // Seeding with the base hash lets fields declared in JsonGenericLightModel take
                // part in the hash, matching the base.Equals check that Equals also applies.
                int hashCode = base.GetHashCode();
                // A null field skips its step entirely. Worked example: base hash 2, Id hashing to
                // 7 and Nom hashing to 3 with every other field null gives 2*59+7 = 125, then
                // 125*59+3 = 7378.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.IsPersonnePhysique != null)
                    hashCode = hashCode * 59 + this.IsPersonnePhysique.GetHashCode();
                if (this.IsDecede != null)
                    hashCode = hashCode * 59 + this.IsDecede.GetHashCode();
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.AutrePrenom != null)
                    hashCode = hashCode * 59 + this.AutrePrenom.GetHashCode();
                if (this.NaissanceVille != null)
                    hashCode = hashCode * 59 + this.NaissanceVille.GetHashCode();
                if (this.NaissanceCodePostal != null)
                    hashCode = hashCode * 59 + this.NaissanceCodePostal.GetHashCode();
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.SituationComplementaire != null)
                    hashCode = hashCode * 59 + this.SituationComplementaire.GetHashCode();
                if (this.NomCompletConjoint != null)
                    hashCode = hashCode * 59 + this.NomCompletConjoint.GetHashCode();
                // Categorie contributes through its own GetHashCode, so a category that has the
                // same values as another should also produce the same hash for two persons that
                // Equals treats as equal to hash alike.
                if (this.Categorie != null)
                    hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.AdresseVille != null)
                    hashCode = hashCode * 59 + this.AdresseVille.GetHashCode();
                if (this.AdresseCodePostal != null)
                    hashCode = hashCode * 59 + this.AdresseCodePostal.GetHashCode();
                // Returns the accumulated value, which may be negative once the multiplications
                // have wrapped past int.MaxValue; that is expected under unchecked and still a
                // valid hash code.
                return hashCode;
            }
        }
    }
}
