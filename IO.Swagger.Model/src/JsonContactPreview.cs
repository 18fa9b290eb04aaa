/*
 * Holds one contact preview record as a serializable data contract with fourteen members, each
 * written under its camelCase DataMember name and left out of the output when it holds its default
 * value. The constructor takes every member as an optional argument and stores it unchanged.
 * ToString and ToJson both read the same members to give a plain dump and an indented JSON text.
 * Equals and GetHashCode go through the members in the same declaration order, so two records that
 * compare equal also give the same hash. Validation adds no rules and reports no errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// DataContract means only members marked DataMember take part in data-contract serialization,
    /// and Json.NET also honours the DataMember names; the interfaces give typed value equality and
    /// a hook for DataAnnotations validation.
    /// </summary>
    [DataContract]
    public class JsonContactPreview : IEquatable<JsonContactPreview>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContactPreview" /> class.
        /// </summary>
        /// <param name="contactId">contactId.</param>
        /// <param name="contactIntitule">contactIntitule.</param>
        /// <param name="type">type.</param>
        /// <param name="organismeEtDenomination">organismeEtDenomination.</param>
        /// <param name="adresseNumeroVoie">adresseNumeroVoie.</param>
        /// <param name="adresseExtensionNumeroVoie">adresseExtensionNumeroVoie.</param>
        /// <param name="adresseTypeVoieLong">adresseTypeVoieLong.</param>
        /// <param name="adresseNomVoie">adresseNomVoie.</param>
        /// <param name="adresseComplement">adresseComplement.</param>
        /// <param name="adresseCodePostal">adresseCodePostal.</param>
        /// <param name="adresseVille">adresseVille.</param>
        /// <param name="telephoneFixe">telephoneFixe.</param>
        /// <param name="telephonePortable">telephonePortable.</param>
        /// <param name="mail">mail.</param>
        public JsonContactPreview(decimal? contactId = default(decimal?), string contactIntitule = default(string), JsonContactType type = default(JsonContactType), string organismeEtDenomination = default(string), string adresseNumeroVoie = default(string), string adresseExtensionNumeroVoie = default(string), string adresseTypeVoieLong = default(string), string adresseNomVoie = default(string), string adresseComplement = default(string), string adresseCodePostal = default(string), string adresseVille = default(string), string telephoneFixe = default(string), string telephonePortable = default(string), string mail = default(string))
        {
            // Every argument is stored as given, with no checks or trimming, so an omitted
            // argument leaves its member null (or default for Type) and EmitDefaultValue=false
            // then leaves it out when serialized.
            this.ContactId = contactId;
            this.ContactIntitule = contactIntitule;
            // Type has no null check here; when the argument is omitted it gets
            // default(JsonContactType), whatever that is for that type.
            this.Type = type;
            this.OrganismeEtDenomination = organismeEtDenomination;
            this.AdresseNumeroVoie = adresseNumeroVoie;
            this.AdresseExtensionNumeroVoie = adresseExtensionNumeroVoie;
            this.AdresseTypeVoieLong = adresseTypeVoieLong;
            this.AdresseNomVoie = adresseNomVoie;
            this.AdresseComplement = adresseComplement;
            this.AdresseCodePostal = adresseCodePostal;
            this.AdresseVille = adresseVille;
            this.TelephoneFixe = telephoneFixe;
            this.TelephonePortable = telephonePortable;
            this.Mail = mail;
        }
        
        /// <summary>
        /// Gets or Sets ContactId
        /// </summary>
        [DataMember(Name="contactId", EmitDefaultValue=false)]
        public decimal? ContactId { get; set; }

        /// <summary>
        /// Gets or Sets ContactIntitule
        /// </summary>
        [DataMember(Name="contactIntitule", EmitDefaultValue=false)]
        public string ContactIntitule { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonContactType Type { get; set; }

        /// <summary>
        /// Gets or Sets OrganismeEtDenomination
        /// </summary>
        [DataMember(Name="organismeEtDenomination", EmitDefaultValue=false)]
        public string OrganismeEtDenomination { get; set; }

        /// <summary>
        /// Gets or Sets AdresseNumeroVoie
        /// </summary>
        [DataMember(Name="adresseNumeroVoie", EmitDefaultValue=false)]
        public string AdresseNumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseExtensionNumeroVoie
        /// </summary>
        [DataMember(Name="adresseExtensionNumeroVoie", EmitDefaultValue=false)]
        public string AdresseExtensionNumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseTypeVoieLong
        /// </summary>
        [DataMember(Name="adresseTypeVoieLong", EmitDefaultValue=false)]
        public string AdresseTypeVoieLong { get; set; }

        /// <summary>
        /// Gets or Sets AdresseNomVoie
        /// </summary>
        [DataMember(Name="adresseNomVoie", EmitDefaultValue=false)]
        public string AdresseNomVoie { get; set; }

        /// <summary>
        /// Gets or Sets AdresseComplement
        /// </summary>
        [DataMember(Name="adresseComplement", EmitDefaultValue=false)]
        public string AdresseComplement { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCodePostal
        /// </summary>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Gets or Sets AdresseVille
        /// </summary>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// Gets or Sets TelephoneFixe
        /// </summary>
        [DataMember(Name="telephoneFixe", EmitDefaultValue=false)]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Gets or Sets TelephonePortable
        /// </summary>
        [DataMember(Name="telephonePortable", EmitDefaultValue=false)]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds one "Name: value" line per member in declaration order, wrapped in a "class
            // JsonContactPreview { ... }" block, for logging or debugging rather than parsing.
            var sb = new StringBuilder();
            sb.Append("class JsonContactPreview {\n");
            // A null ContactId appends nothing, giving "  ContactId: " with an empty value; a set
            // value goes through Append(object), so the decimal is formatted with the current
            // culture.
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  ContactIntitule: ").Append(ContactIntitule).Append("\n");
            // Type is printed through its own ToString, so the text shown depends on how
            // JsonContactType formats itself.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  OrganismeEtDenomination: ").Append(OrganismeEtDenomination).Append("\n");
            sb.Append("  AdresseNumeroVoie: ").Append(AdresseNumeroVoie).Append("\n");
            sb.Append("  AdresseExtensionNumeroVoie: ").Append(AdresseExtensionNumeroVoie).Append("\n");
            sb.Append("  AdresseTypeVoieLong: ").Append(AdresseTypeVoieLong).Append("\n");
            sb.Append("  AdresseNomVoie: ").Append(AdresseNomVoie).Append("\n");
            sb.Append("  AdresseComplement: ").Append(AdresseComplement).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  TelephoneFixe: ").Append(TelephoneFixe).Append("\n");
            sb.Append("  TelephonePortable: ").Append(TelephonePortable).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            // The closing brace is followed by a newline, so the whole string always ends in "\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes this instance with Json.NET using indented formatting; being virtual, a
            // subclass can replace the output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast turns any object that is not a JsonContactPreview (including null)
            // into null, which the typed overload below answers with false.
            return this.Equals(input as JsonContactPreview);
        }

        /// <summary>
        /// Returns true if JsonContactPreview instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContactPreview to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContactPreview input)
        {
            // A null argument is never equal, so x.Equals(null) is false.
            if (input == null)
                return false;

            // Each member matches when == holds (both null, the same reference, or equal values
            // for string and decimal?) or when this side is non-null and its Equals accepts the
            // other side; a null here against a non-null there fails. String comparison is ordinal
            // and case-sensitive, so "Paris" and "paris" differ. All fourteen checks must pass,
            // and && stops at the first mismatch.
            return 
                (
                    this.ContactId == input.ContactId ||
                    (this.ContactId != null &&
                    this.ContactId.Equals(input.ContactId))
                ) && 
                (
                    this.ContactIntitule == input.ContactIntitule ||
                    (this.ContactIntitule != null &&
                    this.ContactIntitule.Equals(input.ContactIntitule))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.OrganismeEtDenomination == input.OrganismeEtDenomination ||
                    (this.OrganismeEtDenomination != null &&
                    this.OrganismeEtDenomination.Equals(input.OrganismeEtDenomination))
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
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around on int overflow instead of
            // throwing, even in a build with overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, and each non-null member multiplies the running value by 59 and
                // adds its own hash, in declaration order. With only ContactIntitule set, to a
                // string whose hash is h, the result is 41*59 + h = 2419 + h. With ContactId (hash
                // a) and Mail (hash b) set, it is (2419 + a)*59 + b = 142721 + 59a + b.
                int hashCode = 41;
                // Null members are skipped rather than hashed, which fits Equals, where null
                // matches only null. A record with every member null hashes to 41.
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.ContactIntitule != null)
                    hashCode = hashCode * 59 + this.ContactIntitule.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.OrganismeEtDenomination != null)
                    hashCode = hashCode * 59 + this.OrganismeEtDenomination.GetHashCode();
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
                if (this.TelephoneFixe != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe.GetHashCode();
                if (this.TelephonePortable != null)
                    hashCode = hashCode * 59 + this.TelephonePortable.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                // Order matters: swapping the values of two string members normally changes the
                // result, because earlier members are multiplied by 59 more times.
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
            // Yields an empty sequence, so object-level validation of this class never reports an
            // error, whatever the members hold.
            yield break;
        }
    }
}
