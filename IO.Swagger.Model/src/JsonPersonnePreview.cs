using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Dénomination d’une personne pour FEI
    /// </summary>
    [DataContract]
    public class JsonPersonnePreview : IEquatable<JsonPersonnePreview>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePreview" /> class.
        /// </summary>
        /// <param name="personneId">Identifiant unique de la personne.</param>
        /// <param name="nom">Nom de la personne.</param>
        /// <param name="adresseNumeroVoie">Numéro de voie de l&#39;adresse.</param>
        /// <param name="adresseExtensionNumeroVoie">Extension du numéro de voie de l&#39;adresse.</param>
        /// <param name="adresseTypeVoieLong">Type de voie libellé de l&#39;adresse.</param>
        /// <param name="adresseNomVoie">Nom de voie de l&#39;adresse.</param>
        /// <param name="adresseComplement">Complément d&#39;adresse.</param>
        /// <param name="adresseCodePostal">Code postal de l&#39;adresse.</param>
        /// <param name="adresseVille">Ville de l&#39;adresse.</param>
        /// <param name="isPersonnePhysique">Quel est le type de la personne ? (Personne physique &#x3D; true / Personne morale &#x3D; false).</param>
        /// <param name="mail">Mail.</param>
        /// <param name="telephoneFixe">Téléphone fixe.</param>
        /// <param name="telephonePortable">Téléphone portable.</param>
        /// <param name="isDecede">Est ce que la personne est décédé ? (Oui &#x3D; true / Non &#x3D; false).</param>
        /// <param name="titre">Titre.</param>
        /// <param name="naissanceDate">Naissance date.</param>
        /// <param name="prenom">Prénom.</param>
        /// <param name="autrePrenom">Autre prénom.</param>
        /// <param name="naissanceVille">Ville de naissance.</param>
        /// <param name="naissanceCodePostal">Code postal de naissance.</param>
        /// <param name="etatCivil">Etat civil.</param>
        /// <param name="situationComplementaire">Situation complémentaire.</param>
        /// <param name="nomCompletConjoint">Nom complet du conjoint.</param>
        /// <param name="categorie">Catégorie.</param>
        public JsonPersonnePreview(decimal? personneId = null, string nom = null, string adresseNumeroVoie = null, string adresseExtensionNumeroVoie = null, string adresseTypeVoieLong = null, string adresseNomVoie = null, string adresseComplement = null, string adresseCodePostal = null, string adresseVille = null, bool? isPersonnePhysique = null, string mail = null, string telephoneFixe = null, string telephonePortable = null, bool? isDecede = null, JsonTitre titre = default(JsonTitre), string naissanceDate = null, string prenom = null, string autrePrenom = null, string naissanceVille = null, string naissanceCodePostal = null, string etatCivil = null, string situationComplementaire = null, string nomCompletConjoint = null, JsonCategorie categorie = default(JsonCategorie))
        {
            // Values are stored as given, with no checks or trimming. Every field may be null, and
            // the address stays split into its separate parts.
            this.PersonneId = personneId;
            this.Nom = nom;
            this.AdresseNumeroVoie = adresseNumeroVoie;
            this.AdresseExtensionNumeroVoie = adresseExtensionNumeroVoie;
            this.AdresseTypeVoieLong = adresseTypeVoieLong;
            this.AdresseNomVoie = adresseNomVoie;
            this.AdresseComplement = adresseComplement;
            // The postal codes are strings, so leading zeros survive and values are never checked
            // for length or digits.
            this.AdresseCodePostal = adresseCodePostal;
            this.AdresseVille = adresseVille;
            // Null is a third state, distinct from false. It is treated that way by Equals,
            // GetHashCode and JSON output alike.
            this.IsPersonnePhysique = isPersonnePhysique;
            this.Mail = mail;
            this.TelephoneFixe = telephoneFixe;
            this.TelephonePortable = telephonePortable;
            this.IsDecede = isDecede;
            this.Titre = titre;
            // The birth date is kept as text with no parsing. Two spellings of the same day, such
            // as "01/02/1990" and "1990-02-01", count as different values.
            this.NaissanceDate = naissanceDate;
            this.Prenom = prenom;
            this.AutrePrenom = autrePrenom;
            this.NaissanceVille = naissanceVille;
            this.NaissanceCodePostal = naissanceCodePostal;
            this.EtatCivil = etatCivil;
            this.SituationComplementaire = situationComplementaire;
            this.NomCompletConjoint = nomCompletConjoint;
            this.Categorie = categorie;
        }
        
        /// <summary>
        /// Identifiant unique de la personne
        /// </summary>
        /// <value>Identifiant unique de la personne</value>
        [DataMember(Name="personneId", EmitDefaultValue=false)]
        public decimal? PersonneId { get; set; }

        /// <summary>
        /// Nom de la personne
        /// </summary>
        /// <value>Nom de la personne</value>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Numéro de voie de l&#39;adresse
        /// </summary>
        /// <value>Numéro de voie de l&#39;adresse</value>
        [DataMember(Name="adresseNumeroVoie", EmitDefaultValue=false)]
        public string AdresseNumeroVoie { get; set; }

        /// <summary>
        /// Extension du numéro de voie de l&#39;adresse
        /// </summary>
        /// <value>Extension du numéro de voie de l&#39;adresse</value>
        [DataMember(Name="adresseExtensionNumeroVoie", EmitDefaultValue=false)]
        public string AdresseExtensionNumeroVoie { get; set; }

        /// <summary>
        /// Type de voie libellé de l&#39;adresse
        /// </summary>
        /// <value>Type de voie libellé de l&#39;adresse</value>
        [DataMember(Name="adresseTypeVoieLong", EmitDefaultValue=false)]
        public string AdresseTypeVoieLong { get; set; }

        /// <summary>
        /// Nom de voie de l&#39;adresse
        /// </summary>
        /// <value>Nom de voie de l&#39;adresse</value>
        [DataMember(Name="adresseNomVoie", EmitDefaultValue=false)]
        public string AdresseNomVoie { get; set; }

        /// <summary>
        /// Complément d&#39;adresse
        /// </summary>
        /// <value>Complément d&#39;adresse</value>
        [DataMember(Name="adresseComplement", EmitDefaultValue=false)]
        public string AdresseComplement { get; set; }

        /// <summary>
        /// Code postal de l&#39;adresse
        /// </summary>
        /// <value>Code postal de l&#39;adresse</value>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Ville de l&#39;adresse
        /// </summary>
        /// <value>Ville de l&#39;adresse</value>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// Quel est le type de la personne ? (Personne physique &#x3D; true / Personne morale &#x3D; false)
        /// </summary>
        /// <value>Quel est le type de la personne ? (Personne physique &#x3D; true / Personne morale &#x3D; false)</value>
        [DataMember(Name="isPersonnePhysique", EmitDefaultValue=false)]
        public bool? IsPersonnePhysique { get; set; }

        /// <summary>
        /// Mail
        /// </summary>
        /// <value>Mail</value>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Téléphone fixe
        /// </summary>
        /// <value>Téléphone fixe</value>
        [DataMember(Name="telephoneFixe", EmitDefaultValue=false)]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Téléphone portable
        /// </summary>
        /// <value>Téléphone portable</value>
        [DataMember(Name="telephonePortable", EmitDefaultValue=false)]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Est ce que la personne est décédé ? (Oui &#x3D; true / Non &#x3D; false)
        /// </summary>
        /// <value>Est ce que la personne est décédé ? (Oui &#x3D; true / Non &#x3D; false)</value>
        [DataMember(Name="isDecede", EmitDefaultValue=false)]
        public bool? IsDecede { get; set; }

        /// <summary>
        /// Titre
        /// </summary>
        /// <value>Titre</value>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public JsonTitre Titre { get; set; }

        /// <summary>
        /// Naissance date
        /// </summary>
        /// <value>Naissance date</value>
        [DataMember(Name="naissanceDate", EmitDefaultValue=false)]
        public string NaissanceDate { get; set; }

        /// <summary>
        /// Prénom
        /// </summary>
        /// <value>Prénom</value>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }

        /// <summary>
        /// Autre prénom
        /// </summary>
        /// <value>Autre prénom</value>
        [DataMember(Name="autrePrenom", EmitDefaultValue=false)]
        public string AutrePrenom { get; set; }

        /// <summary>
        /// Ville de naissance
        /// </summary>
        /// <value>Ville de naissance</value>
        [DataMember(Name="naissanceVille", EmitDefaultValue=false)]
        public string NaissanceVille { get; set; }

        /// <summary>
        /// Code postal de naissance
        /// </summary>
        /// <value>Code postal de naissance</value>
        [DataMember(Name="naissanceCodePostal", EmitDefaultValue=false)]
        public string NaissanceCodePostal { get; set; }

        /// <summary>
        /// Etat civil
        /// </summary>
        /// <value>Etat civil</value>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public string EtatCivil { get; set; }

        /// <summary>
        /// Situation complémentaire
        /// </summary>
        /// <value>Situation complémentaire</value>
        [DataMember(Name="situationComplementaire", EmitDefaultValue=false)]
        public string SituationComplementaire { get; set; }

        /// <summary>
        /// Nom complet du conjoint
        /// </summary>
        /// <value>Nom complet du conjoint</value>
        [DataMember(Name="nomCompletConjoint", EmitDefaultValue=false)]
        public string NomCompletConjoint { get; set; }

        /// <summary>
        /// Catégorie
        /// </summary>
        /// <value>Catégorie</value>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePreview {\n");
            // StringBuilder.Append(object) formats the decimal with the current culture, so 12.5
            // prints as "12,5" under a French culture. A null value prints nothing.
            sb.Append("  PersonneId: ").Append(PersonneId).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  AdresseNumeroVoie: ").Append(AdresseNumeroVoie).Append("\n");
            sb.Append("  AdresseExtensionNumeroVoie: ").Append(AdresseExtensionNumeroVoie).Append("\n");
            sb.Append("  AdresseTypeVoieLong: ").Append(AdresseTypeVoieLong).Append("\n");
            sb.Append("  AdresseNomVoie: ").Append(AdresseNomVoie).Append("\n");
            sb.Append("  AdresseComplement: ").Append(AdresseComplement).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            // The nullable flags print as "True" or "False", and a null flag prints an empty
            // value.
            sb.Append("  IsPersonnePhysique: ").Append(IsPersonnePhysique).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("  TelephoneFixe: ").Append(TelephoneFixe).Append("\n");
            sb.Append("  TelephonePortable: ").Append(TelephonePortable).Append("\n");
            sb.Append("  IsDecede: ").Append(IsDecede).Append("\n");
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  AutrePrenom: ").Append(AutrePrenom).Append("\n");
            sb.Append("  NaissanceVille: ").Append(NaissanceVille).Append("\n");
            sb.Append("  NaissanceCodePostal: ").Append(NaissanceCodePostal).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  SituationComplementaire: ").Append(SituationComplementaire).Append("\n");
            sb.Append("  NomCompletConjoint: ").Append(NomCompletConjoint).Append("\n");
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With EmitDefaultValue false, a member is left out only when it equals the default of
            // its own type. For bool? that default is null, so an IsDecede of false is still
            // written as "isDecede": false, while null is omitted. PersonneId is written as a JSON
            // number.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type casts to null, and the typed overload
            // then returns false.
            return this.Equals(input as JsonPersonnePreview);
        }

        /// <summary>
        /// Returns true if JsonPersonnePreview instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePreview to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePreview input)
        {
            if (input == null)
                return false;

            // PersonneId compares decimal values, so 12.0 and 12 are equal. Strings compare
            // ordinally and case-sensitively, so "Paris" and "PARIS" differ. For the nullable
            // flags, null matches only null, never false. Every one of the fields must match.
            return 
                (
                    this.PersonneId == input.PersonneId ||
                    (this.PersonneId != null &&
                    this.PersonneId.Equals(input.PersonneId))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.AdresseNumeroVoie == input.AdresseNumeroVoie ||
                    (this.AdresseNumeroVoie != null &&
                    this.AdresseNumeroVoie.Equals(input.AdresseNumeroVoie))
                ) && 
                (
                    this.AdresseExtensionNumeroVoie == input.AdresseExtensionNumeroVoie ||
                    (this.AdresseExtensionNumeroVoie != null &&
                    this.AdresseExtensionNumeroVoie.Equals(input.AdresseExtensionNumeroVoie))
                ) && 
                (
                    this.AdresseTypeVoieLong == input.AdresseTypeVoieLong ||
                    (this.AdresseTypeVoieLong != null &&
                    this.AdresseTypeVoieLong.Equals(input.AdresseTypeVoieLong))
                ) && 
                (
                    this.AdresseNomVoie == input.AdresseNomVoie ||
                    (this.AdresseNomVoie != null &&
                    this.AdresseNomVoie.Equals(input.AdresseNomVoie))
                ) && 
                (
                    this.AdresseComplement == input.AdresseComplement ||
                    (this.AdresseComplement != null &&
                    this.AdresseComplement.Equals(input.AdresseComplement))
                ) && 
                (
                    this.AdresseCodePostal == input.AdresseCodePostal ||
                    (this.AdresseCodePostal != null &&
                    this.AdresseCodePostal.Equals(input.AdresseCodePostal))
                ) && 
                (
                    this.AdresseVille == input.AdresseVille ||
                    (this.AdresseVille != null &&
                    this.AdresseVille.Equals(input.AdresseVille))
                ) && 
                (
                    this.IsPersonnePhysique == input.IsPersonnePhysique ||
                    (this.IsPersonnePhysique != null &&
                    this.IsPersonnePhysique.Equals(input.IsPersonnePhysique))
                ) && 
                (
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                ) && 
                (
                    this.TelephoneFixe == input.TelephoneFixe ||
                    (this.TelephoneFixe != null &&
                    this.TelephoneFixe.Equals(input.TelephoneFixe))
                ) && 
                (
                    this.TelephonePortable == input.TelephonePortable ||
                    (this.TelephonePortable != null &&
                    this.TelephonePortable.Equals(input.TelephonePortable))
                ) && 
                (
                    this.IsDecede == input.IsDecede ||
                    (this.IsDecede != null &&
                    this.IsDecede.Equals(input.IsDecede))
                ) && 
                (
                    this.Titre == input.Titre ||
                    this.Titre.Equals(input.Titre)
                ) && 
                (
                    this.NaissanceDate == input.NaissanceDate ||
                    (this.NaissanceDate != null &&
                    this.NaissanceDate.Equals(input.NaissanceDate))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.AutrePrenom == input.AutrePrenom ||
                    (this.AutrePrenom != null &&
                    this.AutrePrenom.Equals(input.AutrePrenom))
                ) && 
                (
                    this.NaissanceVille == input.NaissanceVille ||
                    (this.NaissanceVille != null &&
                    this.NaissanceVille.Equals(input.NaissanceVille))
                ) && 
                (
                    this.NaissanceCodePostal == input.NaissanceCodePostal ||
                    (this.NaissanceCodePostal != null &&
                    this.NaissanceCodePostal.Equals(input.NaissanceCodePostal))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    this.SituationComplementaire == input.SituationComplementaire ||
                    (this.SituationComplementaire != null &&
                    this.SituationComplementaire.Equals(input.SituationComplementaire))
                ) && 
                (
                    this.NomCompletConjoint == input.NomCompletConjoint ||
                    (this.NomCompletConjoint != null &&
                    this.NomCompletConjoint.Equals(input.NomCompletConjoint))
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    this.Categorie.Equals(input.Categorie)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The repeated multiply-and-add soon exceeds int range, and unchecked makes it wrap
            // instead of throwing under overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null field folds in as hash * 59 + field hash, starting from 41. When
                // all nullable fields are null, the result is (41 * 59 + Titre hash) * 59 +
                // Categorie hash.
                int hashCode = 41;
                if (this.PersonneId != null)
                    hashCode = hashCode * 59 + this.PersonneId.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.AdresseNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNumeroVoie.GetHashCode();
                if (this.AdresseExtensionNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseExtensionNumeroVoie.GetHashCode();
                if (this.AdresseTypeVoieLong != null)
                    hashCode = hashCode * 59 + this.AdresseTypeVoieLong.GetHashCode();
                if (this.AdresseNomVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNomVoie.GetHashCode();
                if (this.AdresseComplement != null)
                    hashCode = hashCode * 59 + this.AdresseComplement.GetHashCode();
                if (this.AdresseCodePostal != null)
                    hashCode = hashCode * 59 + this.AdresseCodePostal.GetHashCode();
                if (this.AdresseVille != null)
                    hashCode = hashCode * 59 + this.AdresseVille.GetHashCode();
                // Null leaves the running value h unchanged, while false gives h * 59 because its
                // hash is 0, and true gives h * 59 + 1. That keeps the three states apart.
                if (this.IsPersonnePhysique != null)
                    hashCode = hashCode * 59 + this.IsPersonnePhysique.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                if (this.TelephoneFixe != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe.GetHashCode();
                if (this.TelephonePortable != null)
                    hashCode = hashCode * 59 + this.TelephonePortable.GetHashCode();
                if (this.IsDecede != null)
                    hashCode = hashCode * 59 + this.IsDecede.GetHashCode();
                // Titre is folded in with no null guard, so it always takes part in the hash, even
                // at its default value.
                hashCode = hashCode * 59 + this.Titre.GetHashCode();
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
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
                hashCode = hashCode * 59 + this.Categorie.GetHashCode();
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
            // No rules are checked here, so every instance passes validation whatever its content.
            yield break;
        }
    }
}
