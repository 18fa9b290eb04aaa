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
    /// Contact summary with eight of the JsonContactPreview members. It has no organisation name
    /// and no street parts, only the postal code and the town. Serialization, equality and hashing
    /// follow the same rules: null members are omitted from the JSON, and every member must match
    /// for equality.
    /// </summary>
    [DataContract]
    public class JsonContactPreviewCollaborateur : IEquatable<JsonContactPreviewCollaborateur>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContactPreviewCollaborateur" /> class.
        /// </summary>
        /// <param name="contactId">contactId.</param>
        /// <param name="contactIntitule">contactIntitule.</param>
        /// <param name="type">type.</param>
        /// <param name="adresseCodePostal">adresseCodePostal.</param>
        /// <param name="adresseVille">adresseVille.</param>
        /// <param name="telephoneFixe">telephoneFixe.</param>
        /// <param name="telephonePortable">telephonePortable.</param>
        /// <param name="mail">mail.</param>
        public JsonContactPreviewCollaborateur(decimal? contactId = default(decimal?), string contactIntitule = default(string), JsonContactType type = default(JsonContactType), string adresseCodePostal = default(string), string adresseVille = default(string), string telephoneFixe = default(string), string telephonePortable = default(string), string mail = default(string))
        {
            // Parameters are stored as given with no checks. Any argument left out stays null and
            // is skipped by ToJson.
            this.ContactId = contactId;
            this.ContactIntitule = contactIntitule;
            this.Type = type;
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
            // A null member appends nothing, so it prints as its label followed by an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonContactPreviewCollaborateur {\n");
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  ContactIntitule: ").Append(ContactIntitule).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  TelephoneFixe: ").Append(TelephoneFixe).Append("\n");
            sb.Append("  TelephonePortable: ").Append(TelephonePortable).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys come from the DataMember names, and null members are left out.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type becomes null through as, which makes the
            // result false.
            return this.Equals(input as JsonContactPreviewCollaborateur);
        }

        /// <summary>
        /// Returns true if JsonContactPreviewCollaborateur instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContactPreviewCollaborateur to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContactPreviewCollaborateur input)
        {
            if (input == null)
                return false;

            // Strings compare ordinally and case-sensitively. ContactId compares by decimal value,
            // so 5 and 5.0 match. All eight members must match, and comparison stops at the first
            // difference.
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
            // Wrapping is forced here so the hash never throws in a build with overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is multiplied by 59 and the member's hash is added for each non-null member,
                // in declaration order. With only Mail set, to a string whose hash is h, the
                // result is 2419 + h. Null members add nothing, so different members holding the
                // same value can collide.
                int hashCode = 41;
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.ContactIntitule != null)
                    hashCode = hashCode * 59 + this.ContactIntitule.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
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
            // No constraints are declared, so validation always yields no results.
            yield break;
        }
    }
}
