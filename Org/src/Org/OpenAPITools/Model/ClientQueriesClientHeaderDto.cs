/*
 * Holds one client header record as a data contract whose properties are plain get/set storage,
 * filled either by the constructor or by a JSON serializer, and gives it value semantics. ToJson
 * hands the instance to Newtonsoft.Json, which uses the DataMember names and emit rules, while
 * ToString builds a readable line-per-property dump. Equals compares all 19 properties field by
 * field, and lists element by element with SequenceEqual. GetHashCode folds the same properties in
 * the same order, hashing lists through the private SequenceHashCode helper, so the two agree on
 * what counts as equal. No state is shared between instances, no call order is required, and
 * IValidatableObject validation yields no errors.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// ClientQueriesClientHeaderDto
    /// </summary>
    [DataContract]
    public partial class ClientQueriesClientHeaderDto : IEquatable<ClientQueriesClientHeaderDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientHeaderDto" /> class.
        /// </summary>
        public ClientQueriesClientHeaderDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientHeaderDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="actions">actions.</param>
        /// <param name="liens">liens.</param>
        /// <param name="dateCreation">dateCreation.</param>
        /// <param name="dateModification">dateModification.</param>
        /// <param name="dateDernierAcces">dateDernierAcces.</param>
        /// <param name="numero">numero.</param>
        /// <param name="denomination">denomination.</param>
        /// <param name="typeClient">typeClient.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="telephones">telephones.</param>
        /// <param name="email">email.</param>
        /// <param name="civilite">civilite.</param>
        /// <param name="dateNaissance">dateNaissance.</param>
        /// <param name="dateDeces">dateDeces.</param>
        /// <param name="etatMarital">etatMarital.</param>
        /// <param name="formeSociete">formeSociete.</param>
        /// <param name="siren">siren.</param>
        /// <param name="registreCommerce">registreCommerce.</param>
        public ClientQueriesClientHeaderDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateCreation = default(DateTime?), DateTime? dateModification = default(DateTime?), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), string denomination = default(string), ClientQueriesEnumsTypeClient typeClient = default(ClientQueriesEnumsTypeClient), CommonDtoAdresseQueriesAdresseDto adresse = default(CommonDtoAdresseQueriesAdresseDto), List<ClientQueriesContactTelephoneDto> telephones = default(List<ClientQueriesContactTelephoneDto>), string email = default(string), CommonDtoBaseValeurMetierDto civilite = default(CommonDtoBaseValeurMetierDto), ClientQueriesDateNaissanceDateNaissanceDto dateNaissance = default(ClientQueriesDateNaissanceDateNaissanceDto), DateTime? dateDeces = default(DateTime?), CommonDtoBaseValeurMetierDto etatMarital = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto formeSociete = default(CommonDtoBaseValeurMetierDto), string siren = default(string), string registreCommerce = default(string))
        {
            // Every parameter is optional and defaults to null or to its type's default, so
            // callers name only the fields they have. A call with no arguments, new
            // ClientQueriesClientHeaderDto(), binds to the parameterless constructor instead,
            // which also leaves every property at its default.
            this.Actions = actions;
            this.Liens = liens;
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.Denomination = denomination;
            this.Telephones = telephones;
            this.Email = email;
            this.DateDeces = dateDeces;
            this.Siren = siren;
            this.RegistreCommerce = registreCommerce;
            // From here each of the 19 parameters is assigned to its property in declaration
            // order. The assignments above write the same argument values, so after construction
            // every property holds exactly the argument passed for it.
            this.Id = id;
            this.Actions = actions;
            this.Liens = liens;
            this.DateCreation = dateCreation;
            this.DateModification = dateModification;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.Denomination = denomination;
            // TypeClient, Adresse, Civilite, DateNaissance, EtatMarital and FormeSociete are set
            // only in this run. Lists and other reference-type arguments are stored as references,
            // so changes the caller later makes to those objects are visible through this
            // instance.
            this.TypeClient = typeClient;
            this.Adresse = adresse;
            this.Telephones = telephones;
            this.Email = email;
            this.Civilite = civilite;
            this.DateNaissance = dateNaissance;
            this.DateDeces = dateDeces;
            this.EtatMarital = etatMarital;
            this.FormeSociete = formeSociete;
            this.Siren = siren;
            this.RegistreCommerce = registreCommerce;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Actions
        /// </summary>
        [DataMember(Name="actions", EmitDefaultValue=true)]
        public List<CommonDtoBaseActionDto> Actions { get; set; }

        /// <summary>
        /// Gets or Sets Liens
        /// </summary>
        [DataMember(Name="liens", EmitDefaultValue=true)]
        public List<CommonDtoBaseLienDto> Liens { get; set; }

        /// <summary>
        /// Gets or Sets DateCreation
        /// </summary>
        [DataMember(Name="dateCreation", EmitDefaultValue=true)]
        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// Gets or Sets DateModification
        /// </summary>
        [DataMember(Name="dateModification", EmitDefaultValue=true)]
        public DateTime? DateModification { get; set; }

        /// <summary>
        /// Gets or Sets DateDernierAcces
        /// </summary>
        [DataMember(Name="dateDernierAcces", EmitDefaultValue=true)]
        public DateTime? DateDernierAcces { get; set; }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=true)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Denomination
        /// </summary>
        [DataMember(Name="denomination", EmitDefaultValue=true)]
        public string Denomination { get; set; }

        /// <summary>
        /// Gets or Sets TypeClient
        /// </summary>
        [DataMember(Name="typeClient", EmitDefaultValue=false)]
        public ClientQueriesEnumsTypeClient TypeClient { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public CommonDtoAdresseQueriesAdresseDto Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Telephones
        /// </summary>
        [DataMember(Name="telephones", EmitDefaultValue=true)]
        public List<ClientQueriesContactTelephoneDto> Telephones { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="email", EmitDefaultValue=true)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name="civilite", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Civilite { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="dateNaissance", EmitDefaultValue=false)]
        public ClientQueriesDateNaissanceDateNaissanceDto DateNaissance { get; set; }

        /// <summary>
        /// Gets or Sets DateDeces
        /// </summary>
        [DataMember(Name="dateDeces", EmitDefaultValue=true)]
        public DateTime? DateDeces { get; set; }

        /// <summary>
        /// Gets or Sets EtatMarital
        /// </summary>
        [DataMember(Name="etatMarital", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto EtatMarital { get; set; }

        /// <summary>
        /// Gets or Sets FormeSociete
        /// </summary>
        [DataMember(Name="formeSociete", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto FormeSociete { get; set; }

        /// <summary>
        /// Gets or Sets Siren
        /// </summary>
        [DataMember(Name="siren", EmitDefaultValue=true)]
        public string Siren { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCommerce
        /// </summary>
        [DataMember(Name="registreCommerce", EmitDefaultValue=true)]
        public string RegistreCommerce { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Output is a header line, then one two-space-indented "Name: value" line per property
            // in declaration order, then a closing brace line. Every line ends in \n whatever the
            // platform's newline is.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ClientQueriesClientHeaderDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // StringBuilder.Append(object) calls the value's ToString, so a list prints what
            // List<T>.ToString returns, its type name, and not its elements. A null property
            // appends nothing, leaving only the label.
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            // A set date is formatted by DateTime.ToString under the current culture, so the text
            // differs between machines and locales; a null date leaves the value empty.
            sb.Append("  DateCreation: ").Append(DateCreation).Append("\n");
            sb.Append("  DateModification: ").Append(DateModification).Append("\n");
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Denomination: ").Append(Denomination).Append("\n");
            sb.Append("  TypeClient: ").Append(TypeClient).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Telephones: ").Append(Telephones).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  DateDeces: ").Append(DateDeces).Append("\n");
            sb.Append("  EtatMarital: ").Append(EtatMarital).Append("\n");
            sb.Append("  FormeSociete: ").Append(FormeSociete).Append("\n");
            sb.Append("  Siren: ").Append(Siren).Append("\n");
            sb.Append("  RegistreCommerce: ").Append(RegistreCommerce).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract and DataMember attributes: only marked
            // members are written, under their Name keys. Members marked EmitDefaultValue=false
            // (id, typeClient, adresse, civilite, dateNaissance, etatMarital, formeSociete) are
            // left out while they hold their type's default, so an Id of 0 or a null Adresse does
            // not appear. Other null strings, lists and dates are written as null. The output is
            // indented, and because the method is virtual a subclass may replace it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for any object that is not this
            // type or a subclass of it. The typed overload turns that null into false.
            return this.Equals(input as ClientQueriesClientHeaderDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesClientHeaderDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesClientHeaderDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesClientHeaderDto input)
        {
            // A null argument is never equal to an instance; this is also the route by which a
            // mismatched type coming from Equals(object) ends in false.
            if (input == null)
                return false;

            // Properties are tested in declaration order, and && stops at the first mismatch.
            // Non-list values match when both are null or the same reference, or when this side is
            // non-null and its Equals accepts the other, so this side null and the other set is a
            // mismatch. Lists must be the same reference, or both non-null with SequenceEqual
            // true, meaning the same length and pairwise Equals in order. So a null list differs
            // from an empty one, and [a, b] differs from [b, a].
            return 
                (
                    this.Id == input.Id ||
                    (this.Id.Equals(input.Id))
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
                    this.DateCreation == input.DateCreation ||
                    (this.DateCreation != null &&
                    this.DateCreation.Equals(input.DateCreation))
                ) && 
                (
                    this.DateModification == input.DateModification ||
                    (this.DateModification != null &&
                    this.DateModification.Equals(input.DateModification))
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
                    this.Denomination == input.Denomination ||
                    (this.Denomination != null &&
                    this.Denomination.Equals(input.Denomination))
                ) && 
                (
                    this.TypeClient == input.TypeClient ||
                    (this.TypeClient.Equals(input.TypeClient))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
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
                    this.Civilite == input.Civilite ||
                    (this.Civilite != null &&
                    this.Civilite.Equals(input.Civilite))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.DateDeces == input.DateDeces ||
                    (this.DateDeces != null &&
                    this.DateDeces.Equals(input.DateDeces))
                ) && 
                (
                    this.EtatMarital == input.EtatMarital ||
                    (this.EtatMarital != null &&
                    this.EtatMarital.Equals(input.EtatMarital))
                ) && 
                (
                    this.FormeSociete == input.FormeSociete ||
                    (this.FormeSociete != null &&
                    this.FormeSociete.Equals(input.FormeSociete))
                ) && 
                (
                    this.Siren == input.Siren ||
                    (this.Siren != null &&
                    this.Siren.Equals(input.Siren))
                ) && 
                (
                    this.RegistreCommerce == input.RegistreCommerce ||
                    (this.RegistreCommerce != null &&
                    this.RegistreCommerce.Equals(input.RegistreCommerce))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the multiply-and-add steps wrapping around int even in a build that
            // turns on checked arithmetic, so large field hashes never raise OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds each property in as hashCode = hashCode * 59 + fieldHash.
                // With Id = 5 the next line gives 41 * 59 + 5 = 2424, and TypeClient then makes it
                // 2424 * 59 + its hash = 143016 + its hash.
                int hashCode = 41;
                // An int hashes to its own value, and Id is folded in unconditionally because it
                // cannot be null.
                hashCode = (hashCode * 59) + this.Id.GetHashCode();
                // A null list is skipped and adds nothing. A non-null list goes through
                // SequenceHashCode, so its contribution follows the element values in order, in
                // step with the SequenceEqual test in Equals, as long as the element type's
                // GetHashCode agrees with its Equals.
                if (this.Actions != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.Actions);
                if (this.Liens != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.Liens);
                // Nullable<DateTime>.GetHashCode returns the wrapped DateTime's hash; the null
                // check skips absent dates, matching Equals, where two null dates count as equal.
                if (this.DateCreation != null)
                    hashCode = (hashCode * 59) + this.DateCreation.GetHashCode();
                if (this.DateModification != null)
                    hashCode = (hashCode * 59) + this.DateModification.GetHashCode();
                if (this.DateDernierAcces != null)
                    hashCode = (hashCode * 59) + this.DateDernierAcces.GetHashCode();
                if (this.Numero != null)
                    hashCode = (hashCode * 59) + this.Numero.GetHashCode();
                if (this.Denomination != null)
                    hashCode = (hashCode * 59) + this.Denomination.GetHashCode();
                // TypeClient is folded in without a null check, just as Equals calls
                // TypeClient.Equals without one.
                hashCode = (hashCode * 59) + this.TypeClient.GetHashCode();
                if (this.Adresse != null)
                    hashCode = (hashCode * 59) + this.Adresse.GetHashCode();
                if (this.Telephones != null)
                    hashCode = (hashCode * 59) + SequenceHashCode(this.Telephones);
                if (this.Email != null)
                    hashCode = (hashCode * 59) + this.Email.GetHashCode();
                if (this.Civilite != null)
                    hashCode = (hashCode * 59) + this.Civilite.GetHashCode();
                if (this.DateNaissance != null)
                    hashCode = (hashCode * 59) + this.DateNaissance.GetHashCode();
                if (this.DateDeces != null)
                    hashCode = (hashCode * 59) + this.DateDeces.GetHashCode();
                if (this.EtatMarital != null)
                    hashCode = (hashCode * 59) + this.EtatMarital.GetHashCode();
                if (this.FormeSociete != null)
                    hashCode = (hashCode * 59) + this.FormeSociete.GetHashCode();
                if (this.Siren != null)
                    hashCode = (hashCode * 59) + this.Siren.GetHashCode();
                if (this.RegistreCommerce != null)
                    hashCode = (hashCode * 59) + this.RegistreCommerce.GetHashCode();
                // The result depends on every property, so an instance used as a dictionary key or
                // set member must not be changed while stored, or it will be looked up under the
                // wrong hash.
                return hashCode;
            }
        }

        /// <summary>
        /// Combines the hash codes of the elements of a sequence, in order
        /// </summary>
        /// <param name="items">Sequence to hash</param>
        /// <returns>Hash code</returns>
        private static int SequenceHashCode<T>(IEnumerable<T> items)
        {
            // Combines element hashes in sequence order: start at 17, then hash = hash * 59 +
            // itemHash for each item. An empty list gives 17. Items hashing 3 then 4 give (17 * 59
            // + 3) * 59 + 4 = 1006 * 59 + 4 = 59358, while 4 then 3 give 1007 * 59 + 3 = 59416, so
            // element order changes the result.
            unchecked
            {
                int hash = 17;
                // Enumerates the sequence once. A null element is hashed as 0 rather than
                // dereferenced; the callers check the list itself for null before calling.
                foreach (T item in items)
                    hash = (hash * 59) + (item == null ? 0 : item.GetHashCode());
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
            // yield break makes this an iterator that returns an empty sequence rather than null,
            // so IValidatableObject validation reports no errors for any instance.
            yield break;
        }
    }

}
