/*
 * Holds one client record of the moral kind as a data contract with get/set properties, and gives
 * it value semantics in the same way as the header DTO. The constructor or a JSON serializer fills
 * the properties. ToJson passes the instance to Newtonsoft.Json under the DataMember names, and
 * ToString dumps the listed properties one per line. Equals and GetHashCode walk the same
 * properties in the same order: lists are compared with SequenceEqual and hashed through
 * ListHash.Of, and other values through their own Equals and GetHashCode. Instances share no
 * state, no call order is needed, and validation yields no errors.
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
    /// ClientQueriesClientMoralDto
    /// </summary>
    [DataContract]
    public partial class ClientQueriesClientMoralDto : IEquatable<ClientQueriesClientMoralDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientMoralDto" /> class.
        /// </summary>
        public ClientQueriesClientMoralDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesClientMoralDto" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="actions">actions.</param>
        /// <param name="liens">liens.</param>
        /// <param name="dateDernierAcces">dateDernierAcces.</param>
        /// <param name="numero">numero.</param>
        /// <param name="sigle">sigle.</param>
        /// <param name="raisonSociale">raisonSociale.</param>
        /// <param name="formeSociete">formeSociete.</param>
        /// <param name="siretsiren">siretsiren.</param>
        /// <param name="immatriculationRCS">immatriculationRCS.</param>
        /// <param name="capital">capital.</param>
        /// <param name="registreCommerce">registreCommerce.</param>
        /// <param name="communeRCS">communeRCS.</param>
        /// <param name="paysRCS">paysRCS.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="telephones">telephones.</param>
        public ClientQueriesClientMoralDto(int id = default(int), List<CommonDtoBaseActionDto> actions = default(List<CommonDtoBaseActionDto>), List<CommonDtoBaseLienDto> liens = default(List<CommonDtoBaseLienDto>), DateTime? dateDernierAcces = default(DateTime?), string numero = default(string), string sigle = default(string), string raisonSociale = default(string), CommonDtoBaseValeurMetierDto formeSociete = default(CommonDtoBaseValeurMetierDto), string siretsiren = default(string), CommonDtoBaseValeurMetierDto immatriculationRCS = default(CommonDtoBaseValeurMetierDto), string capital = default(string), string registreCommerce = default(string), CommonDtoAdresseQueriesCommuneDto communeRCS = default(CommonDtoAdresseQueriesCommuneDto), CommonDtoBaseValeurMetierDto paysRCS = default(CommonDtoBaseValeurMetierDto), CommonDtoAdresseQueriesAdresseDto adresse = default(CommonDtoAdresseQueriesAdresseDto), List<ClientQueriesContactTelephoneDto> telephones = default(List<ClientQueriesContactTelephoneDto>))
        {
            // All parameters are optional with null or type-default values, so callers pass only
            // what they know. A call with no arguments, new ClientQueriesClientMoralDto(), binds
            // to the parameterless constructor instead.
            this.Actions = actions;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.Sigle = sigle;
            this.RaisonSociale = raisonSociale;
            this.Siretsiren = siretsiren;
            this.Capital = capital;
            this.RegistreCommerce = registreCommerce;
            this.Telephones = telephones;
            // From here each of the 16 parameters is assigned to its property in declaration
            // order. The lines above write the same values, so after construction each of these
            // properties holds exactly its argument.
            this.Id = id;
            this.Actions = actions;
            this.Liens = liens;
            this.DateDernierAcces = dateDernierAcces;
            this.Numero = numero;
            this.Sigle = sigle;
            this.RaisonSociale = raisonSociale;
            // FormeSociete, ImmatriculationRCS, CommuneRCS, PaysRCS and Adresse are set only in
            // this run. These objects and the lists are stored as references, so this instance and
            // the caller share them and later changes by either side show through both.
            this.FormeSociete = formeSociete;
            this.Siretsiren = siretsiren;
            this.ImmatriculationRCS = immatriculationRCS;
            this.Capital = capital;
            this.RegistreCommerce = registreCommerce;
            this.CommuneRCS = communeRCS;
            this.PaysRCS = paysRCS;
            this.Adresse = adresse;
            this.Telephones = telephones;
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
        /// Gets or Sets DateDernierAcces
        /// </summary>
        [DataMember(Name="dateDernierAcces", EmitDefaultValue=true)]
        public DateTime? DateDernierAcces { get; set; }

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
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=true)]
        public string Numero { get; set; }

        /// <summary>
        /// Gets or Sets Sigle
        /// </summary>
        [DataMember(Name="sigle", EmitDefaultValue=true)]
        public string Sigle { get; set; }

        /// <summary>
        /// Gets or Sets RaisonSociale
        /// </summary>
        [DataMember(Name="raisonSociale", EmitDefaultValue=true)]
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Gets or Sets FormeSociete
        /// </summary>
        [DataMember(Name="formeSociete", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto FormeSociete { get; set; }

        /// <summary>
        /// Gets or Sets Siretsiren
        /// </summary>
        [DataMember(Name="siretsiren", EmitDefaultValue=true)]
        public string Siretsiren { get; set; }

        /// <summary>
        /// Gets or Sets ImmatriculationRCS
        /// </summary>
        [DataMember(Name="immatriculationRCS", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto ImmatriculationRCS { get; set; }

        /// <summary>
        /// Gets or Sets Capital
        /// </summary>
        [DataMember(Name="capital", EmitDefaultValue=true)]
        public string Capital { get; set; }

        /// <summary>
        /// Gets or Sets RegistreCommerce
        /// </summary>
        [DataMember(Name="registreCommerce", EmitDefaultValue=true)]
        public string RegistreCommerce { get; set; }

        /// <summary>
        /// Gets or Sets CommuneRCS
        /// </summary>
        [DataMember(Name="communeRCS", EmitDefaultValue=false)]
        public CommonDtoAdresseQueriesCommuneDto CommuneRCS { get; set; }

        /// <summary>
        /// Gets or Sets PaysRCS
        /// </summary>
        [DataMember(Name="paysRCS", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto PaysRCS { get; set; }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes a header line, then one two-space-indented "Name: value" line per listed
            // property in declaration order, then a closing brace line, each ending in \n whatever
            // the platform's newline is.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ClientQueriesClientMoralDto {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // StringBuilder.Append(object) uses the value's ToString, so a list prints its type
            // name rather than its items, and a null value leaves only the label.
            sb.Append("  Actions: ").Append(Actions).Append("\n");
            sb.Append("  Liens: ").Append(Liens).Append("\n");
            // A null date prints empty; a set one goes through DateTime.ToString under the current
            // culture, so the text depends on the machine's locale.
            sb.Append("  DateDernierAcces: ").Append(DateDernierAcces).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            sb.Append("  RaisonSociale: ").Append(RaisonSociale).Append("\n");
            sb.Append("  FormeSociete: ").Append(FormeSociete).Append("\n");
            sb.Append("  Siretsiren: ").Append(Siretsiren).Append("\n");
            sb.Append("  ImmatriculationRCS: ").Append(ImmatriculationRCS).Append("\n");
            sb.Append("  Capital: ").Append(Capital).Append("\n");
            sb.Append("  RegistreCommerce: ").Append(RegistreCommerce).Append("\n");
            sb.Append("  CommuneRCS: ").Append(CommuneRCS).Append("\n");
            sb.Append("  PaysRCS: ").Append(PaysRCS).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Telephones: ").Append(Telephones).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json follows the DataMember names and writes only marked members. Those
            // marked EmitDefaultValue=false (id, formeSociete, immatriculationRCS, communeRCS,
            // paysRCS, adresse) are omitted while at their default, 0 or null, whereas other null
            // members are written as null. Output is indented, and the method is virtual so a
            // subclass may override it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // as returns null for a null argument or for an object of another type, and the typed
            // overload answers that null with false.
            return this.Equals(input as ClientQueriesClientMoralDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesClientMoralDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesClientMoralDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesClientMoralDto input)
        {
            // A null argument is unequal to any instance, which also covers mismatched types
            // passed through Equals(object).
            if (input == null)
                return false;

            // Compared in declaration order, and && stops at the first mismatch. Non-list values
            // match when both are null or the same reference, or when this side's Equals accepts
            // the other. The three lists must be the same reference, or both non-null with
            // SequenceEqual true, so a null list versus an empty one is a mismatch and element
            // order matters.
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
                    this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle))
                ) && 
                (
                    this.RaisonSociale == input.RaisonSociale ||
                    (this.RaisonSociale != null &&
                    this.RaisonSociale.Equals(input.RaisonSociale))
                ) && 
                (
                    this.FormeSociete == input.FormeSociete ||
                    (this.FormeSociete != null &&
                    this.FormeSociete.Equals(input.FormeSociete))
                ) && 
                (
                    this.Siretsiren == input.Siretsiren ||
                    (this.Siretsiren != null &&
                    this.Siretsiren.Equals(input.Siretsiren))
                ) && 
                (
                    this.ImmatriculationRCS == input.ImmatriculationRCS ||
                    (this.ImmatriculationRCS != null &&
                    this.ImmatriculationRCS.Equals(input.ImmatriculationRCS))
                ) && 
                (
                    this.Capital == input.Capital ||
                    (this.Capital != null &&
                    this.Capital.Equals(input.Capital))
                ) && 
                (
                    this.RegistreCommerce == input.RegistreCommerce ||
                    (this.RegistreCommerce != null &&
                    this.RegistreCommerce.Equals(input.RegistreCommerce))
                ) && 
                (
                    this.CommuneRCS == input.CommuneRCS ||
                    (this.CommuneRCS != null &&
                    this.CommuneRCS.Equals(input.CommuneRCS))
                ) && 
                (
                    this.PaysRCS == input.PaysRCS ||
                    (this.PaysRCS != null &&
                    this.PaysRCS.Equals(input.PaysRCS))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the multiplications wrapping around int even under a checked build,
            // so the fold cannot throw OverflowException however large the field hashes are.
            unchecked // Overflow is fine, just wrap
            {
                // Same fold as the header DTO: start at 41, then hashCode * 59 + fieldHash for
                // each non-null property in declaration order. With Id = 7 and every other
                // property null, the result is 41 * 59 + 7 = 2426.
                int hashCode = 41;
                // Id is an int whose hash is its own value; it is always folded in, because it
                // cannot be null.
                hashCode = (hashCode * 59) + this.Id.GetHashCode();
                // Each list is folded in only when non-null, and its contribution comes from
                // ListHash.Of. A null list adds nothing, matching Equals, where two null lists
                // count as equal.
                if (this.Actions != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Actions);
                if (this.Liens != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Liens);
                // Null properties are skipped. A fixed fold order means the same value stored in a
                // different property generally yields a different hash.
                if (this.DateDernierAcces != null)
                    hashCode = (hashCode * 59) + this.DateDernierAcces.GetHashCode();
                if (this.Numero != null)
                    hashCode = (hashCode * 59) + this.Numero.GetHashCode();
                if (this.Sigle != null)
                    hashCode = (hashCode * 59) + this.Sigle.GetHashCode();
                if (this.RaisonSociale != null)
                    hashCode = (hashCode * 59) + this.RaisonSociale.GetHashCode();
                if (this.FormeSociete != null)
                    hashCode = (hashCode * 59) + this.FormeSociete.GetHashCode();
                if (this.Siretsiren != null)
                    hashCode = (hashCode * 59) + this.Siretsiren.GetHashCode();
                if (this.ImmatriculationRCS != null)
                    hashCode = (hashCode * 59) + this.ImmatriculationRCS.GetHashCode();
                if (this.Capital != null)
                    hashCode = (hashCode * 59) + this.Capital.GetHashCode();
                if (this.RegistreCommerce != null)
                    hashCode = (hashCode * 59) + this.RegistreCommerce.GetHashCode();
                if (this.CommuneRCS != null)
                    hashCode = (hashCode * 59) + this.CommuneRCS.GetHashCode();
                if (this.PaysRCS != null)
                    hashCode = (hashCode * 59) + this.PaysRCS.GetHashCode();
                if (this.Adresse != null)
                    hashCode = (hashCode * 59) + this.Adresse.GetHashCode();
                if (this.Telephones != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Telephones);
                // The hash depends on the listed properties, so an instance kept in a hashed
                // collection must not have them changed while stored, or lookups will miss it.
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
            // yield break makes this an empty iterator, so IValidatableObject validation gets no
            // results and finds every instance valid.
            yield break;
        }
    }

}
