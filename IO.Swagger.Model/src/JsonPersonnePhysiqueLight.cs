/*
 * Holds a flat record of a natural person that maps to JSON: id, names, birth and death dates kept
 * as strings, nullable flags, several phone and fax strings, email, postal code, town, a
 * civil-status value and spouse fields. The constructor copies each optional argument into a
 * public read-write property, and each property's DataMember name is the member name
 * Newtonsoft.Json writes in ToJson. Equals and GetHashCode walk the same properties in the same
 * order. Equal instances therefore hash alike, provided JsonEtatCivil's own Equals and GetHashCode
 * agree, and the type can sit in hashed collections if it is not mutated while stored. ToString
 * gives a readable multi-line dump, and validation reports nothing.
 */
using System;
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
    /// With [DataContract], serializers that honour these attributes, Newtonsoft.Json included, map
    /// only the [DataMember] properties below, under the lower-camel names given in each attribute.
    /// EmitDefaultValue=false makes a property that is null drop out of the output instead of being
    /// written as null.
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueLight : IEquatable<JsonPersonnePhysiqueLight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueLight" /> class.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="prenom">Prenom.</param>
        /// <param name="naissanceDate">NaissanceDate.</param>
        /// <param name="decesDate">DecesDate.</param>
        /// <param name="isDead">IsDead.</param>
        /// <param name="telephoneBureauFormat">TelephoneBureauFormat.</param>
        /// <param name="telephoneBureau2Format">TelephoneBureau2Format.</param>
        /// <param name="faxBureauFormat">FaxBureauFormat.</param>
        /// <param name="telephoneFixeFormat">TelephoneFixeFormat.</param>
        /// <param name="telephoneFixe2Format">TelephoneFixe2Format.</param>
        /// <param name="telephonePortableFormat">TelephonePortableFormat.</param>
        /// <param name="telephonePortable2Format">TelephonePortable2Format.</param>
        /// <param name="faxFormat">FaxFormat.</param>
        /// <param name="email">Email.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="etatCivil">EtatCivil.</param>
        /// <param name="conjointId">ConjointId.</param>
        /// <param name="nomConjointComplet">NomConjointComplet.</param>
        /// <param name="_client">Client.</param>
        public JsonPersonnePhysiqueLight(decimal? id = null, string nom = null, string prenom = null, string naissanceDate = null, string decesDate = null, bool? isDead = null, string telephoneBureauFormat = null, string telephoneBureau2Format = null, string faxBureauFormat = null, string telephoneFixeFormat = null, string telephoneFixe2Format = null, string telephonePortableFormat = null, string telephonePortable2Format = null, string faxFormat = null, string email = null, string codePostal = null, string ville = null, JsonEtatCivil etatCivil = default(JsonEtatCivil), decimal? conjointId = null, string nomConjointComplet = null, bool? _client = null)
        {
            // Every argument defaults to null, or to default(JsonEtatCivil) for etatCivil, so a
            // call with no arguments yields an instance whose properties are all unset. Values are
            // stored exactly as passed, with no checks, trimming or formatting.
            this.Id = id;
            this.Nom = nom;
            this.Prenom = prenom;
            // Dates are kept as plain text and are not parsed here, so whatever string is passed
            // in is what ToString, ToJson and Equals see.
            this.NaissanceDate = naissanceDate;
            this.DecesDate = decesDate;
            // IsDead comes from its own argument and is not computed from DecesDate.
            this.IsDead = isDead;
            this.TelephoneBureauFormat = telephoneBureauFormat;
            this.TelephoneBureau2Format = telephoneBureau2Format;
            this.FaxBureauFormat = faxBureauFormat;
            this.TelephoneFixeFormat = telephoneFixeFormat;
            this.TelephoneFixe2Format = telephoneFixe2Format;
            this.TelephonePortableFormat = telephonePortableFormat;
            this.TelephonePortable2Format = telephonePortable2Format;
            this.FaxFormat = faxFormat;
            this.Email = email;
            this.CodePostal = codePostal;
            this.Ville = ville;
            // EtatCivil is the only argument whose default comes from default(JsonEtatCivil)
            // rather than a literal null.
            this.EtatCivil = etatCivil;
            // ConjointId and NomConjointComplet are set independently, and giving one does not
            // fill or clear the other.
            this.ConjointId = conjointId;
            this.NomConjointComplet = nomConjointComplet;
            // The argument is named _client, while the property is Client and its JSON member is
            // "client". Only the property and its attribute decide the serialized name.
            this.Client = _client;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public decimal? Id { get; set; }
        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }
        /// <summary>
        /// Gets or Sets NaissanceDate
        /// </summary>
        [DataMember(Name="naissanceDate", EmitDefaultValue=false)]
        public string NaissanceDate { get; set; }
        /// <summary>
        /// Gets or Sets DecesDate
        /// </summary>
        [DataMember(Name="decesDate", EmitDefaultValue=false)]
        public string DecesDate { get; set; }
        /// <summary>
        /// Gets or Sets IsDead
        /// </summary>
        [DataMember(Name="isDead", EmitDefaultValue=false)]
        public bool? IsDead { get; set; }
        /// <summary>
        /// Gets or Sets TelephoneBureauFormat
        /// </summary>
        [DataMember(Name="telephoneBureauFormat", EmitDefaultValue=false)]
        public string TelephoneBureauFormat { get; set; }
        /// <summary>
        /// Gets or Sets TelephoneBureau2Format
        /// </summary>
        [DataMember(Name="telephoneBureau2Format", EmitDefaultValue=false)]
        public string TelephoneBureau2Format { get; set; }
        /// <summary>
        /// Gets or Sets FaxBureauFormat
        /// </summary>
        [DataMember(Name="faxBureauFormat", EmitDefaultValue=false)]
        public string FaxBureauFormat { get; set; }
        /// <summary>
        /// Gets or Sets TelephoneFixeFormat
        /// </summary>
        [DataMember(Name="telephoneFixeFormat", EmitDefaultValue=false)]
        public string TelephoneFixeFormat { get; set; }
        /// <summary>
        /// Gets or Sets TelephoneFixe2Format
        /// </summary>
        [DataMember(Name="telephoneFixe2Format", EmitDefaultValue=false)]
        public string TelephoneFixe2Format { get; set; }
        /// <summary>
        /// Gets or Sets TelephonePortableFormat
        /// </summary>
        [DataMember(Name="telephonePortableFormat", EmitDefaultValue=false)]
        public string TelephonePortableFormat { get; set; }
        /// <summary>
        /// Gets or Sets TelephonePortable2Format
        /// </summary>
        [DataMember(Name="telephonePortable2Format", EmitDefaultValue=false)]
        public string TelephonePortable2Format { get; set; }
        /// <summary>
        /// Gets or Sets FaxFormat
        /// </summary>
        [DataMember(Name="faxFormat", EmitDefaultValue=false)]
        public string FaxFormat { get; set; }
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="email", EmitDefaultValue=false)]
        public string Email { get; set; }
        /// <summary>
        /// Gets or Sets CodePostal
        /// </summary>
        [DataMember(Name="codePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }
        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }
        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivil EtatCivil { get; set; }
        /// <summary>
        /// Gets or Sets ConjointId
        /// </summary>
        [DataMember(Name="conjointId", EmitDefaultValue=false)]
        public decimal? ConjointId { get; set; }
        /// <summary>
        /// Gets or Sets NomConjointComplet
        /// </summary>
        [DataMember(Name="nomConjointComplet", EmitDefaultValue=false)]
        public string NomConjointComplet { get; set; }
        /// <summary>
        /// Gets or Sets Client
        /// </summary>
        [DataMember(Name="client", EmitDefaultValue=false)]
        public bool? Client { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one line per property in declaration order, each made of two spaces, the
            // name, a colon and the value. StringBuilder.Append of a null value adds nothing, so
            // an unset Nom shows as "  Nom: " with nothing after it.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePhysiqueLight {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
            sb.Append("  DecesDate: ").Append(DecesDate).Append("\n");
            // A set bool? prints as True or False through its ToString, and an unset one prints
            // nothing.
            sb.Append("  IsDead: ").Append(IsDead).Append("\n");
            sb.Append("  TelephoneBureauFormat: ").Append(TelephoneBureauFormat).Append("\n");
            sb.Append("  TelephoneBureau2Format: ").Append(TelephoneBureau2Format).Append("\n");
            sb.Append("  FaxBureauFormat: ").Append(FaxBureauFormat).Append("\n");
            sb.Append("  TelephoneFixeFormat: ").Append(TelephoneFixeFormat).Append("\n");
            sb.Append("  TelephoneFixe2Format: ").Append(TelephoneFixe2Format).Append("\n");
            sb.Append("  TelephonePortableFormat: ").Append(TelephonePortableFormat).Append("\n");
            sb.Append("  TelephonePortable2Format: ").Append(TelephonePortable2Format).Append("\n");
            sb.Append("  FaxFormat: ").Append(FaxFormat).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            // EtatCivil is printed through its own ToString, so how it looks depends on
            // JsonEtatCivil.
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  ConjointId: ").Append(ConjointId).Append("\n");
            sb.Append("  NomConjointComplet: ").Append(NomConjointComplet).Append("\n");
            sb.Append("  Client: ").Append(Client).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Produces indented Newtonsoft.Json output under the DataMember names. Null properties
            // are omitted because of EmitDefaultValue=false, but IsDead holding false or Id
            // holding 0 is still written, since only null is the default for these nullable types.
            // Being virtual, it can be overridden by a derived model.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns a null argument, or an object of an unrelated type, into null, and
            // the typed overload then reports that as unequal.
            return this.Equals(input as JsonPersonnePhysiqueLight);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueLight input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each clause first tries ==, which already gives value equality for strings and
            // nullable values and is true when both sides are null, then falls back to Equals
            // behind a null check on this side. The clauses are joined with &&, so the comparison
            // stops at the first property that differs. Strings compare ordinally and
            // case-sensitively, so Ville "abc" and "ABC" differ, while decimal? compares
            // numerically, so Id 1.0 equals Id 1.00.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.NaissanceDate == input.NaissanceDate ||
                    (this.NaissanceDate != null &&
                    this.NaissanceDate.Equals(input.NaissanceDate))
                ) && 
                (
                    this.DecesDate == input.DecesDate ||
                    (this.DecesDate != null &&
                    this.DecesDate.Equals(input.DecesDate))
                ) && 
                (
                    this.IsDead == input.IsDead ||
                    (this.IsDead != null &&
                    this.IsDead.Equals(input.IsDead))
                ) && 
                (
                    this.TelephoneBureauFormat == input.TelephoneBureauFormat ||
                    (this.TelephoneBureauFormat != null &&
                    this.TelephoneBureauFormat.Equals(input.TelephoneBureauFormat))
                ) && 
                (
                    this.TelephoneBureau2Format == input.TelephoneBureau2Format ||
                    (this.TelephoneBureau2Format != null &&
                    this.TelephoneBureau2Format.Equals(input.TelephoneBureau2Format))
                ) && 
                (
                    this.FaxBureauFormat == input.FaxBureauFormat ||
                    (this.FaxBureauFormat != null &&
                    this.FaxBureauFormat.Equals(input.FaxBureauFormat))
                ) && 
                (
                    this.TelephoneFixeFormat == input.TelephoneFixeFormat ||
                    (this.TelephoneFixeFormat != null &&
                    this.TelephoneFixeFormat.Equals(input.TelephoneFixeFormat))
                ) && 
                (
                    this.TelephoneFixe2Format == input.TelephoneFixe2Format ||
                    (this.TelephoneFixe2Format != null &&
                    this.TelephoneFixe2Format.Equals(input.TelephoneFixe2Format))
                ) && 
                (
                    this.TelephonePortableFormat == input.TelephonePortableFormat ||
                    (this.TelephonePortableFormat != null &&
                    this.TelephonePortableFormat.Equals(input.TelephonePortableFormat))
                ) && 
                (
                    this.TelephonePortable2Format == input.TelephonePortable2Format ||
                    (this.TelephonePortable2Format != null &&
                    this.TelephonePortable2Format.Equals(input.TelephonePortable2Format))
                ) && 
                (
                    this.FaxFormat == input.FaxFormat ||
                    (this.FaxFormat != null &&
                    this.FaxFormat.Equals(input.FaxFormat))
                ) && 
                (
                    this.Email == input.Email ||
                    (this.Email != null &&
                    this.Email.Equals(input.Email))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    this.EtatCivil.Equals(input.EtatCivil)
                ) && 
                (
                    this.ConjointId == input.ConjointId ||
                    (this.ConjointId != null &&
                    this.ConjointId.Equals(input.ConjointId))
                ) && 
                (
                    this.NomConjointComplet == input.NomConjointComplet ||
                    (this.NomConjointComplet != null &&
                    this.NomConjointComplet.Equals(input.NomConjointComplet))
                ) && 
                (
                    this.Client == input.Client ||
                    (this.Client != null &&
                    this.Client.Equals(input.Client))
                )
                ;
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap past the int range rather than
            // throw when the project builds with overflow checking. With a factor of 59 per step,
            // the value leaves the int range after a handful of set properties.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and, for each property, multiplies by 59 and adds that property's
                // hash, so the order of steps matters. With every property null except Nom (hash
                // n), the first step gives 41*59 + n = 2419 + n, and EtatCivil then adds one more
                // step.
                int hashCode = 41;
                // A null property is skipped and adds no step. An instance with only Nom = "x" and
                // one with only Prenom = "x" therefore get the same hash, and Equals still tells
                // them apart.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
                if (this.DecesDate != null)
                    hashCode = hashCode * 59 + this.DecesDate.GetHashCode();
                if (this.IsDead != null)
                    hashCode = hashCode * 59 + this.IsDead.GetHashCode();
                if (this.TelephoneBureauFormat != null)
                    hashCode = hashCode * 59 + this.TelephoneBureauFormat.GetHashCode();
                if (this.TelephoneBureau2Format != null)
                    hashCode = hashCode * 59 + this.TelephoneBureau2Format.GetHashCode();
                if (this.FaxBureauFormat != null)
                    hashCode = hashCode * 59 + this.FaxBureauFormat.GetHashCode();
                if (this.TelephoneFixeFormat != null)
                    hashCode = hashCode * 59 + this.TelephoneFixeFormat.GetHashCode();
                if (this.TelephoneFixe2Format != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe2Format.GetHashCode();
                if (this.TelephonePortableFormat != null)
                    hashCode = hashCode * 59 + this.TelephonePortableFormat.GetHashCode();
                if (this.TelephonePortable2Format != null)
                    hashCode = hashCode * 59 + this.TelephonePortable2Format.GetHashCode();
                if (this.FaxFormat != null)
                    hashCode = hashCode * 59 + this.FaxFormat.GetHashCode();
                if (this.Email != null)
                    hashCode = hashCode * 59 + this.Email.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                // EtatCivil has no null test here, so it always adds one step.
                hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.ConjointId != null)
                    hashCode = hashCode * 59 + this.ConjointId.GetHashCode();
                if (this.NomConjointComplet != null)
                    hashCode = hashCode * 59 + this.NomConjointComplet.GetHashCode();
                if (this.Client != null)
                    hashCode = hashCode * 59 + this.Client.GetHashCode();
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
            // Returns an empty sequence, so object-level validation always passes for this type.
            // No property carries validation attributes either, so nothing about required fields,
            // length or format is enforced.
            yield break;
        }

    }

}
