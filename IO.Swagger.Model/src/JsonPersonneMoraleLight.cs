/*
 * Holds seventeen optional values (a decimal? Id, a bool? Client flag, a JsonCategorie and
 * fourteen strings, eight of them *Format texts), filled by the constructor or the setters and
 * read back as debug text or indented JSON. Json.NET serializes only the [DataMember] properties
 * under their camelCase names and skips nulls, so a partly filled instance yields a JSON object
 * with just the set keys. Equals and GetHashCode visit the same seventeen properties in
 * declaration order, which keeps equal instances on the same hash. Validate accepts everything.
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
    /// JsonPersonneMoraleLight
    /// </summary>
    [DataContract]
    public class JsonPersonneMoraleLight : IEquatable<JsonPersonneMoraleLight>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMoraleLight" /> class.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="categorie">Categorie.</param>
        /// <param name="denominationSociale">DenominationSociale.</param>
        /// <param name="numeroRCS">NumeroRCS.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="telephone">Telephone.</param>
        /// <param name="email">Email.</param>
        /// <param name="_client">Client.</param>
        /// <param name="telephoneBureauFormat">TelephoneBureauFormat.</param>
        /// <param name="telephoneBureau2Format">TelephoneBureau2Format.</param>
        /// <param name="faxBureauFormat">FaxBureauFormat.</param>
        /// <param name="telephoneFixeFormat">TelephoneFixeFormat.</param>
        /// <param name="telephoneFixe2Format">TelephoneFixe2Format.</param>
        /// <param name="telephonePortableFormat">TelephonePortableFormat.</param>
        /// <param name="telephonePortable2Format">TelephonePortable2Format.</param>
        /// <param name="faxFormat">FaxFormat.</param>
        public JsonPersonneMoraleLight(decimal? id = null, JsonCategorie categorie = default(JsonCategorie), string denominationSociale = null, string numeroRCS = null, string codePostal = null, string ville = null, string telephone = null, string email = null, bool? _client = null, string telephoneBureauFormat = null, string telephoneBureau2Format = null, string faxBureauFormat = null, string telephoneFixeFormat = null, string telephoneFixe2Format = null, string telephonePortableFormat = null, string telephonePortable2Format = null, string faxFormat = null)
        {
            // Every parameter defaults to null or default(JsonCategorie) and is assigned
            // unchanged, so any subset can be passed by name. For example, new
            // JsonPersonneMoraleLight(id: 12, denominationSociale: "X") leaves the other fifteen
            // properties unset.
            this.Id = id;
            this.Categorie = categorie;
            // DenominationSociale, NumeroRCS, CodePostal and Ville are kept exactly as passed,
            // with no trimming or case change. This matters because Equals compares them character
            // for character.
            this.DenominationSociale = denominationSociale;
            this.NumeroRCS = numeroRCS;
            this.CodePostal = codePostal;
            this.Ville = ville;
            // Telephone and Email are stored without any check of their format; any string or null
            // is accepted.
            this.Telephone = telephone;
            this.Email = email;
            // The parameter is named _client, while the property is Client and its JSON key is
            // client, so callers using named arguments must write _client:.
            this.Client = _client;
            // The eight *Format values from here down are plain strings taken as given; nothing in
            // this class formats or checks them.
            this.TelephoneBureauFormat = telephoneBureauFormat;
            this.TelephoneBureau2Format = telephoneBureau2Format;
            this.FaxBureauFormat = faxBureauFormat;
            this.TelephoneFixeFormat = telephoneFixeFormat;
            this.TelephoneFixe2Format = telephoneFixe2Format;
            this.TelephonePortableFormat = telephonePortableFormat;
            this.TelephonePortable2Format = telephonePortable2Format;
            this.FaxFormat = faxFormat;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public decimal? Id { get; set; }

        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Gets or Sets DenominationSociale
        /// </summary>
        [DataMember(Name="denominationSociale", EmitDefaultValue=false)]
        public string DenominationSociale { get; set; }

        /// <summary>
        /// Gets or Sets NumeroRCS
        /// </summary>
        [DataMember(Name="numeroRCS", EmitDefaultValue=false)]
        public string NumeroRCS { get; set; }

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
        /// Gets or Sets Telephone
        /// </summary>
        [DataMember(Name="telephone", EmitDefaultValue=false)]
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="email", EmitDefaultValue=false)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Client
        /// </summary>
        [DataMember(Name="client", EmitDefaultValue=false)]
        public bool? Client { get; set; }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes a header line, then one "  Name: value" line for each of the 17 properties in
            // declaration order, then a closing brace. A null value leaves its label with nothing
            // after it.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMoraleLight {\n");
            // Id is a decimal? appended through object, so it uses the current culture. Under a
            // culture with a comma decimal separator, 12.5 prints as 12,5, and null prints
            // nothing.
            sb.Append("  Id: ").Append(Id).Append("\n");
            // Categorie is written with its own ToString, so its form here depends on that type.
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            sb.Append("  NumeroRCS: ").Append(NumeroRCS).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  Telephone: ").Append(Telephone).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            // Client prints as True or False, or as nothing when unset.
            sb.Append("  Client: ").Append(Client).Append("\n");
            sb.Append("  TelephoneBureauFormat: ").Append(TelephoneBureauFormat).Append("\n");
            sb.Append("  TelephoneBureau2Format: ").Append(TelephoneBureau2Format).Append("\n");
            sb.Append("  FaxBureauFormat: ").Append(FaxBureauFormat).Append("\n");
            sb.Append("  TelephoneFixeFormat: ").Append(TelephoneFixeFormat).Append("\n");
            sb.Append("  TelephoneFixe2Format: ").Append(TelephoneFixe2Format).Append("\n");
            sb.Append("  TelephonePortableFormat: ").Append(TelephonePortableFormat).Append("\n");
            sb.Append("  TelephonePortable2Format: ").Append(TelephonePortable2Format).Append("\n");
            sb.Append("  FaxFormat: ").Append(FaxFormat).Append("\n");
            // The closing line ends with a newline, so concatenating several results keeps each
            // block on its own lines.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET writes only the DataMember properties under their camelCase names (for
            // example client for Client) and omits nulls. An Id of 0 or a Client of false is still
            // written, because the default for these nullable types is null, not 0 or false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Returns false for null or for any object that is not a JsonPersonneMoraleLight,
            // though a derived type would pass the cast. This is the overload that object-based
            // collections and ordinary Equals calls reach.
            return this.Equals(input as JsonPersonneMoraleLight);
        }

        /// <summary>
        /// Returns true if JsonPersonneMoraleLight instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMoraleLight to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMoraleLight input)
        {
            // A null argument is never equal. There is no reference-identity shortcut, so all 17
            // comparisons run even for the same instance.
            if (input == null)
                return false;

            // Properties are compared in declaration order, and && stops at the first mismatch.
            // For Id, == on two decimal? values is true when both are null or both hold equal
            // values; 1.0 and 1.00 count as equal, because decimal equality ignores trailing
            // zeros.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    (this.Categorie != null &&
                    this.Categorie.Equals(input.Categorie))
                ) && 
                (
                    this.DenominationSociale == input.DenominationSociale ||
                    (this.DenominationSociale != null &&
                    this.DenominationSociale.Equals(input.DenominationSociale))
                ) && 
                (
                    this.NumeroRCS == input.NumeroRCS ||
                    (this.NumeroRCS != null &&
                    this.NumeroRCS.Equals(input.NumeroRCS))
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
                    this.Telephone == input.Telephone ||
                    (this.Telephone != null &&
                    this.Telephone.Equals(input.Telephone))
                ) && 
                (
                    this.Email == input.Email ||
                    (this.Email != null &&
                    this.Email.Equals(input.Email))
                ) && 
                (
                    this.Client == input.Client ||
                    (this.Client != null &&
                    this.Client.Equals(input.Client))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Repeatedly multiplying by 59 across 17 fields goes far past int range, so wrapping
            // here is what avoids OverflowException when overflow checking is on.
            unchecked // Overflow is fine, just wrap
            {
                // For each non-null property in declaration order, sets hashCode = hashCode * 59 +
                // that property's hash. Null properties add nothing and skip the multiplication,
                // so an instance with every property null hashes to 41.
                int hashCode = 41;
                // A non-null Id adds its decimal hash. With only Id set, to a value whose hash is
                // h, the result is 41 * 59 + h = 2419 + h.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Categorie != null)
                    hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.NumeroRCS != null)
                    hashCode = hashCode * 59 + this.NumeroRCS.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.Telephone != null)
                    hashCode = hashCode * 59 + this.Telephone.GetHashCode();
                // Email is hashed as a plain string, so addresses that differ only in letter case
                // hash and compare as different.
                if (this.Email != null)
                    hashCode = hashCode * 59 + this.Email.GetHashCode();
                // A Client of false adds 0 but still multiplies by 59. Only Client = false gives
                // 2419, while Client left null keeps 41, so the two stay distinguishable.
                if (this.Client != null)
                    hashCode = hashCode * 59 + this.Client.GetHashCode();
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
                // Any property hashed here must also be compared in Equals; hashing a property
                // that Equals ignores would let equal instances get different hashes.
                if (this.FaxFormat != null)
                    hashCode = hashCode * 59 + this.FaxFormat.GetHashCode();
                // The properties have public setters. Changing one after the instance is used as a
                // dictionary key or put in a HashSet changes this value, and the entry can no
                // longer be found.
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
            // Returns an empty sequence, so validation through IValidatableObject always succeeds
            // for this type, whatever the property values.
            yield break;
        }
    }
}
