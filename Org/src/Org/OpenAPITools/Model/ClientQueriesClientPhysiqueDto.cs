/*
 * Models a person record as a data contract. A serializer can fill it through the parameterless
 * constructor and the public setters, or code can pass every field as an optional argument to the
 * second constructor. Its members are an int Id, nullable dates, strings, lists of action, link
 * and telephone DTOs, and nested DTOs such as Civilite, DateNaissance, Adresse and EtatMarital.
 * ToString and ToJson turn an instance into text. Equals compares members one by one, and
 * GetHashCode folds the same members into one int with matching null handling. Instances share no
 * state, no call order is required, and IValidatableObject.Validate yields no results.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = Org.OpenAPITools.Client.FileParameter;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// ClientPhysique
    /// </summary>
    [DataContract]
    public class ClientQueriesClientPhysiqueDto : IEquatable<ClientQueriesClientPhysiqueDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientPhysiqueDto" /> class.
        /// </summary>
        public ClientQueriesClientPhysiqueDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientPhysiqueDto" /> class.
        /// </summary>
        /// <param name="id">Identifiant.</param>
        /// <param name="actions">Actions que l&#39;utilisateur sera autorisé à exécuter sur cette ressource.</param>
        /// <param name="liens">Liens de navigation vers des opérations connexes sur cette ressource.</param>
        /// <param name="dateDernierAcces">Date du dernier accès en modification au client.</param>
        /// <param name="numero">Numéro (8 caractères).</param>
        /// <param name="civilite">Civilité.</param>
        /// <param name="nomEtatCivil">Nom d&#39;état civil (24 caractères, requis).</param>
        /// <param name="nomUsage">Nom d&#39;usage (24 caractères).</param>
        /// <param name="prenom">Prénom (24 caractère).</param>
        /// <param name="prenoms">Prénoms (60 caractères).</param>
        /// <param name="dateNaissance">Date de naissance.</param>
        /// <param name="communeNaissance">Commune de naissance.</param>
        /// <param name="paysNaissance">Pays de naissance.</param>
        /// <param name="dateDeces">Date de décès.</param>
        /// <param name="communeDeces">communeDeces.</param>
        /// <param name="paysDeces">paysDeces.</param>
        /// <param name="nationalite">Nationalité (616 caractères).</param>
        /// <param name="profession">Profession (30 caractères).</param>
        /// <param name="categorieSocioProfessionnelle">Catégorie sociopro.</param>
        /// <param name="regimeProtection">Régime de protection.</param>
        /// <param name="telephones">Telephones.</param>
        /// <param name="email">Email (1 caractère minimum).</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="etatMarital">etatMarital.</param>
        public ClientQueriesClientPhysiqueDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), CommonDtoBaseValeurMetierDto civilite = default(CommonDtoBaseValeurMetierDto), string nomEtatCivil = default(string), string nomUsage = default(string), string prenom = default(string), string prenoms = default(string), ClientQueriesDateNaissanceDateNaissanceDto dateNaissance = default(ClientQueriesDateNaissanceDateNaissanceDto), CommonDtoAdresseQueriesCommuneDto communeNaissance = default(CommonDtoAdresseQueriesCommuneDto), CommonDtoBaseValeurMetierDto paysNaissance = default(CommonDtoBaseValeurMetierDto), DateTime? dateDeces = default(DateTime?), CommonDtoAdresseQueriesCommuneDto communeDeces = default(CommonDtoAdresseQueriesCommuneDto), CommonDtoBaseValeurMetierDto paysDeces = default(CommonDtoBaseValeurMetierDto), string nationalite = default(string), string profession = default(string), CommonDtoBaseValeurMetierDto categorieSocioProfessionnelle = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto regimeProtection = default(CommonDtoBaseValeurMetierDto), List<ClientQueriesContactTelephoneDto> telephones = default(List<ClientQueriesContactTelephoneDto>), string email = default(string), CommonDtoAdresseQueriesAdresseDto adresse = default(CommonDtoAdresseQueriesAdresseDto), CommonDtoBaseValeurMetierDto etatMarital = default(CommonDtoBaseValeurMetierDto))
        {
            // Each argument is assigned as given, with no trimming, length check or defensive
            // copy. A list passed in is therefore the same object the caller holds, and later
            // changes the caller makes to it show through this instance.
            this.Actions = actions;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.NomEtatCivil = nomEtatCivil;
            this.NomUsage = nomUsage;
            this.Prenom = prenom;
            this.Prenoms = prenoms;
            this.DateDeces = dateDeces;
            this.Nationalite = nationalite;
            this.Profession = profession;
            this.Telephones = telephones;
            this.Email = email;
            // Id defaults to 0 when omitted. Its DataMember has EmitDefaultValue false, so a 0 Id
            // is left out of the JSON instead of being written as 0.
            this.Id = id;
            this.Actions = actions;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            // Nested DTO arguments such as civilite default to null and are marked
            // EmitDefaultValue false, so a null one is dropped from the JSON. Null strings, dates
            // and lists are marked EmitDefaultValue true and are written out as explicit nulls.
            this.Civilite = civilite;
            this.NomEtatCivil = nomEtatCivil;
            this.NomUsage = nomUsage;
            this.Prenom = prenom;
            this.Prenoms = prenoms;
            // DateNaissance is its own DTO type rather than a DateTime?, so it serializes as a
            // nested object, unlike DateDernierAcces and DateDeces.
            this.DateNaissance = dateNaissance;
            this.CommuneNaissance = communeNaissance;
            this.PaysNaissance = paysNaissance;
            this.DateDeces = dateDeces;
            this.CommuneDeces = communeDeces;
            this.PaysDeces = paysDeces;
            this.Nationalite = nationalite;
            this.Profession = profession;
            this.CategorieSocioProfessionnelle = categorieSocioProfessionnelle;
            this.RegimeProtection = regimeProtection;
            this.Telephones = telephones;
            this.Email = email;
            // DateCreation and DateModification have no constructor parameter. A constructed
            // instance leaves them null, and only a setter or deserialization fills them.
            this.Adresse = adresse;
            this.EtatMarital = etatMarital;
        }
        
        /// <summary>
        /// Identifiant
        /// </summary>
        /// <value>Identifiant</value>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Actions que l&#39;utilisateur sera autorisé à exécuter sur cette ressource
        /// </summary>
        /// <value>Actions que l&#39;utilisateur sera autorisé à exécuter sur cette ressource</value>
        [DataMember(Name = "actions", EmitDefaultValue = true)]
        public List<CommonDtoBaseActionDto> Actions { get; set; }

        /// <summary>
        /// Liens de navigation vers des opérations connexes sur cette ressource
        /// </summary>
        /// <value>Liens de navigation vers des opérations connexes sur cette ressource</value>
        [DataMember(Name = "liens", EmitDefaultValue = true)]
        public List<CommonDtoBaseLienDto> Liens { get; set; }

        /// <summary>
        /// Date du dernier accès en modification au client
        /// </summary>
        /// <value>Date du dernier accès en modification au client</value>
        [DataMember(Name = "dateDernierAcces", EmitDefaultValue = true)]
        public DateTime? DateDernierAcces { get; set; }

        /// <summary>
        /// Date de création
        /// </summary>
        /// <value>Date de création</value>
        [DataMember(Name = "dateCreation", EmitDefaultValue = true)]
        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        /// <value>Date de dernière modification</value>
        [DataMember(Name = "dateModification", EmitDefaultValue = true)]
        public DateTime? DateModification { get; set; }

        /// <summary>
        /// Numéro (8 caractères)
        /// </summary>
        /// <value>Numéro (8 caractères)</value>
        [DataMember(Name = "numero", EmitDefaultValue = true)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name = "civilite", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto Civilite { get; set; }

        /// <summary>
        /// Nom d&#39;état civil (24 caractères, requis)
        /// </summary>
        /// <value>Nom d&#39;état civil (24 caractères, requis)</value>
        [DataMember(Name = "nomEtatCivil", EmitDefaultValue = true)]
        public string NomEtatCivil { get; set; }

        /// <summary>
        /// Nom d&#39;usage (24 caractères)
        /// </summary>
        /// <value>Nom d&#39;usage (24 caractères)</value>
        [DataMember(Name = "nomUsage", EmitDefaultValue = true)]
        public string NomUsage { get; set; }

        /// <summary>
        /// Prénom (24 caractère)
        /// </summary>
        /// <value>Prénom (24 caractère)</value>
        [DataMember(Name = "prenom", EmitDefaultValue = true)]
        public string Prenom { get; set; }

        /// <summary>
        /// Prénoms (60 caractères)
        /// </summary>
        /// <value>Prénoms (60 caractères)</value>
        [DataMember(Name = "prenoms", EmitDefaultValue = true)]
        public string Prenoms { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name = "dateNaissance", EmitDefaultValue = false)]
        public ClientQueriesDateNaissanceDateNaissanceDto DateNaissance { get; set; }

        /// <summary>
        /// Gets or Sets CommuneNaissance
        /// </summary>
        [DataMember(Name = "communeNaissance", EmitDefaultValue = false)]
        public CommonDtoAdresseQueriesCommuneDto CommuneNaissance { get; set; }

        /// <summary>
        /// Gets or Sets PaysNaissance
        /// </summary>
        [DataMember(Name = "paysNaissance", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto PaysNaissance { get; set; }

        /// <summary>
        /// Date de décès
        /// </summary>
        /// <value>Date de décès</value>
        [DataMember(Name = "dateDeces", EmitDefaultValue = true)]
        public DateTime? DateDeces { get; set; }

        /// <summary>
        /// Gets or Sets CommuneDeces
        /// </summary>
        [DataMember(Name = "communeDeces", EmitDefaultValue = false)]
        public CommonDtoAdresseQueriesCommuneDto CommuneDeces { get; set; }

        /// <summary>
        /// Gets or Sets PaysDeces
        /// </summary>
        [DataMember(Name = "paysDeces", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto PaysDeces { get; set; }

        /// <summary>
        /// Nationalité (616 caractères)
        /// </summary>
        /// <value>Nationalité (616 caractères)</value>
        [DataMember(Name = "nationalite", EmitDefaultValue = true)]
        public string Nationalite { get; set; }

        /// <summary>
        /// Profession (30 caractères)
        /// </summary>
        /// <value>Profession (30 caractères)</value>
        [DataMember(Name = "profession", EmitDefaultValue = true)]
        public string Profession { get; set; }

        /// <summary>
        /// Gets or Sets CategorieSocioProfessionnelle
        /// </summary>
        [DataMember(Name = "categorieSocioProfessionnelle", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto CategorieSocioProfessionnelle { get; set; }

        /// <summary>
        /// Gets or Sets RegimeProtection
        /// </summary>
        [DataMember(Name = "regimeProtection", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto RegimeProtection { get; set; }

        /// <summary>
        /// Telephones
        /// </summary>
        /// <value>Telephones</value>
        [DataMember(Name = "telephones", EmitDefaultValue = true)]
        public List<ClientQueriesContactTelephoneDto> Telephones { get; set; }

        /// <summary>
        /// Email (1 caractère minimum)
        /// </summary>
        /// <value>Email (1 caractère minimum)</value>
        [DataMember(Name = "email", EmitDefaultValue = true)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name = "adresse", EmitDefaultValue = false)]
        public CommonDtoAdresseQueriesAdresseDto Adresse { get; set; }

        /// <summary>
        /// Gets or Sets EtatMarital
        /// </summary>
        [DataMember(Name = "etatMarital", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto EtatMarital { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debugging text wrapped in "class ClientQueriesClientPhysiqueDto
            // {" and "}". It writes one "  Name: value" line for each property listed below.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ClientQueriesClientPhysiqueDto {\n");
            // Id always prints a number, 0 included, because an int cannot be null.
            sb.Append("  Id: ").Append(Id).Append("\n");
            // Appending a List calls List's own ToString, which prints the generic type name and
            // not the elements. Actions, Liens and Telephones therefore never show their items
            // here.
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            // StringBuilder.Append(object) writes nothing for null, so a missing date shows as the
            // label with nothing after it. A set date is formatted with the current culture's
            // default DateTime format.
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            // Nested DTOs are rendered by their own ToString, and that text is embedded as is,
            // even if it spans several lines.
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  NomEtatCivil: ").Append(NomEtatCivil).Append("\n");
            sb.Append("  NomUsage: ").Append(NomUsage).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Prenoms: ").Append(Prenoms).Append("\n");
            // DateNaissance prints through its DTO's ToString, while DateDeces is a DateTime?
            // formatted directly.
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  CommuneNaissance: ").Append(CommuneNaissance).Append("\n");
            sb.Append("  PaysNaissance: ").Append(PaysNaissance).Append("\n");
            sb.Append("  DateDeces: ").Append(DateDeces).Append("\n");
            sb.Append("  CommuneDeces: ").Append(CommuneDeces).Append("\n");
            sb.Append("  PaysDeces: ").Append(PaysDeces).Append("\n");
            sb.Append("  Nationalite: ").Append(Nationalite).Append("\n");
            sb.Append("  Profession: ").Append(Profession).Append("\n");
            sb.Append("  CategorieSocioProfessionnelle: ").Append(CategorieSocioProfessionnelle).Append("\n");
            sb.Append("  RegimeProtection: ").Append(RegimeProtection).Append("\n");
            sb.Append("  Telephones: ").Append(Telephones).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  EtatMarital: ").Append(EtatMarital).Append("\n");
            // The closing line also ends with a newline, so the returned text always ends in
            // "}\n".
            sb.Append("}\n");
            // A new string is built on every call and nothing is cached, so the text always
            // reflects the current property values.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Json.NET with indented output. Because the class carries
            // DataContract, only DataMember properties are written, under their Name values such
            // as "nomEtatCivil". Renaming a C# property therefore leaves its JSON key unchanged.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns any object that is not this type or a subclass into null, and the
            // typed overload below answers null with false.
            return this.Equals(input as ClientQueriesClientPhysiqueDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesClientPhysiqueDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesClientPhysiqueDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesClientPhysiqueDto input)
        {
            // A null argument is never equal to an instance, so x.Equals(null) is false even when
            // every property of x is null.
            if (input == null)
                return false;

            // Members are compared in declaration order, and the && chain stops at the first
            // mismatch. For strings and DateTime?, == is true when both sides are null or hold the
            // same value. Otherwise this side's Equals decides, so this side null against a
            // non-null input gives false. Nested DTOs are equal when they are the same reference
            // or their own Equals agrees. Lists are equal only if both are null, both are the same
            // reference, or both are non-null and SequenceEqual matches them element by element in
            // order. So [a, b] against [b, a] is unequal, and a null list never equals an empty
            // one.
            return 
                (
                    this.Id == input.Id ||
                    this.Id.Equals(input.Id)
                ) && 
                (
                    this.Actions == input.Actions ||
                    this.Actions != null &&
                    input.Actions != null &&
                    this.Actions.SequenceEqual(input.Actions)
                ) && 
                (
                    this.Liens == input.Liens ||
                    this.Liens != null &&
                    input.Liens != null &&
                    this.Liens.SequenceEqual(input.Liens)
                ) && 
                (
                    this.DateDernierAcces == input.DateDernierAcces ||
                    (this.DateDernierAcces != null &&
                    this.DateDernierAcces.Equals(input.DateDernierAcces))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Civilite == input.Civilite ||
                    (this.Civilite != null &&
                    this.Civilite.Equals(input.Civilite))
                ) && 
                (
                    this.NomEtatCivil == input.NomEtatCivil ||
                    (this.NomEtatCivil != null &&
                    this.NomEtatCivil.Equals(input.NomEtatCivil))
                ) && 
                (
                    this.NomUsage == input.NomUsage ||
                    (this.NomUsage != null &&
                    this.NomUsage.Equals(input.NomUsage))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.Prenoms == input.Prenoms ||
                    (this.Prenoms != null &&
                    this.Prenoms.Equals(input.Prenoms))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.CommuneNaissance == input.CommuneNaissance ||
                    (this.CommuneNaissance != null &&
                    this.CommuneNaissance.Equals(input.CommuneNaissance))
                ) && 
                (
                    this.PaysNaissance == input.PaysNaissance ||
                    (this.PaysNaissance != null &&
                    this.PaysNaissance.Equals(input.PaysNaissance))
                ) && 
                (
                    this.DateDeces == input.DateDeces ||
                    (this.DateDeces != null &&
                    this.DateDeces.Equals(input.DateDeces))
                ) && 
                (
                    this.CommuneDeces == input.CommuneDeces ||
                    (this.CommuneDeces != null &&
                    this.CommuneDeces.Equals(input.CommuneDeces))
                ) && 
                (
                    this.PaysDeces == input.PaysDeces ||
                    (this.PaysDeces != null &&
                    this.PaysDeces.Equals(input.PaysDeces))
                ) && 
                (
                    this.Nationalite == input.Nationalite ||
                    (this.Nationalite != null &&
                    this.Nationalite.Equals(input.Nationalite))
                ) && 
                (
                    this.Profession == input.Profession ||
                    (this.Profession != null &&
                    this.Profession.Equals(input.Profession))
                ) && 
                (
                    this.CategorieSocioProfessionnelle == input.CategorieSocioProfessionnelle ||
                    (this.CategorieSocioProfessionnelle != null &&
                    this.CategorieSocioProfessionnelle.Equals(input.CategorieSocioProfessionnelle))
                ) && 
                (
                    this.RegimeProtection == input.RegimeProtection ||
                    (this.RegimeProtection != null &&
                    this.RegimeProtection.Equals(input.RegimeProtection))
                ) && 
                (
                    this.Telephones == input.Telephones ||
                    this.Telephones != null &&
                    input.Telephones != null &&
                    this.Telephones.SequenceEqual(input.Telephones)
                ) && 
                (
                    this.Email == input.Email ||
                    (this.Email != null &&
                    this.Email.Equals(input.Email))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.EtatMarital == input.EtatMarital ||
                    (this.EtatMarital != null &&
                    this.EtatMarital.Equals(input.EtatMarital))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-add wrap around modulo 2^32 instead of throwing
            // OverflowException, even in a build with overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Uses seed 41 and multiplier 59. Each included member does hash = hash * 59 +
                // memberHash, so the same values in a different order would give a different
                // result.
                int hashCode = 41;
                // Id is always mixed in, and an int's hash is its own value. An instance with Id 7
                // and every other member null hashes to 41 * 59 + 7 = 2426.
                hashCode = (hashCode * 59) + this.Id.GetHashCode();
                // A null member is skipped entirely rather than adding 0, so the number of
                // multiply steps depends on how many members are set. List members get their hash
                // from ListHash.Of, not from List's own GetHashCode.
                if (this.Actions != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Actions);
                if (this.Liens != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Liens);
                // GetHashCode on a DateTime? that holds a value returns the underlying DateTime's
                // hash. The null check has already excluded the no-value case.
                if (this.DateDernierAcces != null)
                    hashCode = (hashCode * 59) + this.DateDernierAcces.GetHashCode();
                if (this.Numero != null)
                    hashCode = (hashCode * 59) + this.Numero.GetHashCode();
                if (this.Civilite != null)
                    hashCode = (hashCode * 59) + this.Civilite.GetHashCode();
                if (this.NomEtatCivil != null)
                    hashCode = (hashCode * 59) + this.NomEtatCivil.GetHashCode();
                if (this.NomUsage != null)
                    hashCode = (hashCode * 59) + this.NomUsage.GetHashCode();
                if (this.Prenom != null)
                    hashCode = (hashCode * 59) + this.Prenom.GetHashCode();
                if (this.Prenoms != null)
                    hashCode = (hashCode * 59) + this.Prenoms.GetHashCode();
                if (this.DateNaissance != null)
                    hashCode = (hashCode * 59) + this.DateNaissance.GetHashCode();
                if (this.CommuneNaissance != null)
                    hashCode = (hashCode * 59) + this.CommuneNaissance.GetHashCode();
                if (this.PaysNaissance != null)
                    hashCode = (hashCode * 59) + this.PaysNaissance.GetHashCode();
                if (this.DateDeces != null)
                    hashCode = (hashCode * 59) + this.DateDeces.GetHashCode();
                if (this.CommuneDeces != null)
                    hashCode = (hashCode * 59) + this.CommuneDeces.GetHashCode();
                if (this.PaysDeces != null)
                    hashCode = (hashCode * 59) + this.PaysDeces.GetHashCode();
                if (this.Nationalite != null)
                    hashCode = (hashCode * 59) + this.Nationalite.GetHashCode();
                if (this.Profession != null)
                    hashCode = (hashCode * 59) + this.Profession.GetHashCode();
                if (this.CategorieSocioProfessionnelle != null)
                    hashCode = (hashCode * 59) + this.CategorieSocioProfessionnelle.GetHashCode();
                if (this.RegimeProtection != null)
                    hashCode = (hashCode * 59) + this.RegimeProtection.GetHashCode();
                if (this.Telephones != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Telephones);
                if (this.Email != null)
                    hashCode = (hashCode * 59) + this.Email.GetHashCode();
                if (this.Adresse != null)
                    hashCode = (hashCode * 59) + this.Adresse.GetHashCode();
                if (this.EtatMarital != null)
                    hashCode = (hashCode * 59) + this.EtatMarital.GetHashCode();
                // Dictionaries and hash sets rely on equal instances having equal hashes. A member
                // added to the Equals chain above therefore needs a matching step in this chain.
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
            // yield break makes the iterator return an empty sequence, so validating this object
            // never reports an error. Limits quoted in the property comments, such as 24
            // characters for NomEtatCivil or 8 for Numero, are not enforced here.
            yield break;
        }
    }

}
