/*
 * Holds one address record exchanged as JSON. It has twenty-three nullable properties, set
 * together by a constructor whose arguments are all optional. Because the class is a
 * [DataContract], Newtonsoft.Json writes only the [DataMember] properties, under their camel-case
 * names, and leaves out any that are null. ToString gives a multi-line text dump and ToJson gives
 * indented JSON. Equals and GetHashCode compare and hash the same twenty-three properties one by
 * one, so instances with equal values match in dictionaries and sets. The nested JsonResidence and
 * JsonExtensionNumeroVoie values take part through their own Equals, GetHashCode and ToString.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Mutable data holder whose identity is its values: changing any property after an instance
    /// has been added to a HashSet or used as a Dictionary key changes its hash code, and the
    /// collection will no longer find it.
    /// </summary>
    [DataContract]
    public class JsonAdresse : IEquatable<JsonAdresse>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAdresse" /> class.
        /// </summary>
        /// <param name="adresseId">AdresseId.</param>
        /// <param name="residence">Residence.</param>
        /// <param name="ligneAdresse1">LigneAdresse1.</param>
        /// <param name="ligneAdresse2">LigneAdresse2.</param>
        /// <param name="numeroVoie">NumeroVoie.</param>
        /// <param name="extensionNumeroVoie">ExtensionNumeroVoie.</param>
        /// <param name="typeVoieCourt">TypeVoieCourt.</param>
        /// <param name="typeVoieLong">TypeVoieLong.</param>
        /// <param name="nomVoie">NomVoie.</param>
        /// <param name="complement">Complement.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="departementCode">DepartementCode.</param>
        /// <param name="departementLibelle">DepartementLibelle.</param>
        /// <param name="paysLibelle">PaysLibelle.</param>
        /// <param name="telephonePortable">TelephonePortable.</param>
        /// <param name="telephoneFixe">TelephoneFixe.</param>
        /// <param name="fax">Fax.</param>
        /// <param name="mail">Mail.</param>
        /// <param name="telephonePortable2">TelephonePortable2.</param>
        /// <param name="telephoneFixe2">TelephoneFixe2.</param>
        /// <param name="adresseImposition">AdresseImposition.</param>
        /// <param name="inseeCode">InseeCode.</param>
        public JsonAdresse(decimal? adresseId = default(decimal?), JsonResidence residence = default(JsonResidence), string ligneAdresse1 = default(string), string ligneAdresse2 = default(string), string numeroVoie = default(string), JsonExtensionNumeroVoie extensionNumeroVoie = default(JsonExtensionNumeroVoie), string typeVoieCourt = default(string), string typeVoieLong = default(string), string nomVoie = default(string), string complement = default(string), string codePostal = default(string), string ville = default(string), string departementCode = default(string), string departementLibelle = default(string), string paysLibelle = default(string), string telephonePortable = default(string), string telephoneFixe = default(string), string fax = default(string), string mail = default(string), string telephonePortable2 = default(string), string telephoneFixe2 = default(string), string adresseImposition = default(string), decimal? inseeCode = default(decimal?))
        {
            // Every parameter defaults to null, so callers can use named arguments to pass only
            // the fields they have. The constructor stores each value exactly as given, with no
            // checks or normalisation. An all-default call gives an instance whose JSON is just
            // "{}".
            this.AdresseId = adresseId;
            // Stores the caller's reference itself, so later changes the caller makes to this
            // JsonResidence show up here and also change this instance's equality and hash code.
            this.Residence = residence;
            this.LigneAdresse1 = ligneAdresse1;
            this.LigneAdresse2 = ligneAdresse2;
            this.NumeroVoie = numeroVoie;
            // Shares the caller's JsonExtensionNumeroVoie reference in the same way as Residence
            // above.
            this.ExtensionNumeroVoie = extensionNumeroVoie;
            this.TypeVoieCourt = typeVoieCourt;
            this.TypeVoieLong = typeVoieLong;
            this.NomVoie = nomVoie;
            this.Complement = complement;
            // Kept as a string, so the value is written to JSON as a quoted string and any
            // formatting the caller supplies is kept unchanged.
            this.CodePostal = codePostal;
            this.Ville = ville;
            this.DepartementCode = departementCode;
            this.DepartementLibelle = departementLibelle;
            this.PaysLibelle = paysLibelle;
            this.TelephonePortable = telephonePortable;
            this.TelephoneFixe = telephoneFixe;
            this.Fax = fax;
            this.Mail = mail;
            this.TelephonePortable2 = telephonePortable2;
            this.TelephoneFixe2 = telephoneFixe2;
            this.AdresseImposition = adresseImposition;
            // Unlike the code-like strings above, this is a decimal?, so it is written to JSON as
            // a number, and equality compares it numerically rather than as text.
            this.InseeCode = inseeCode;
        }

        /// <summary>
        /// Gets or Sets AdresseId
        /// </summary>
        [DataMember(Name="adresseId", EmitDefaultValue=false)]
        public decimal? AdresseId { get; set; }

        /// <summary>
        /// Gets or Sets Residence
        /// </summary>
        [DataMember(Name="residence", EmitDefaultValue=false)]
        public JsonResidence Residence { get; set; }

        /// <summary>
        /// Gets or Sets LigneAdresse1
        /// </summary>
        [DataMember(Name="ligneAdresse1", EmitDefaultValue=false)]
        public string LigneAdresse1 { get; set; }

        /// <summary>
        /// Gets or Sets LigneAdresse2
        /// </summary>
        [DataMember(Name="ligneAdresse2", EmitDefaultValue=false)]
        public string LigneAdresse2 { get; set; }

        /// <summary>
        /// Gets or Sets NumeroVoie
        /// </summary>
        [DataMember(Name="numeroVoie", EmitDefaultValue=false)]
        public string NumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets ExtensionNumeroVoie
        /// </summary>
        [DataMember(Name="extensionNumeroVoie", EmitDefaultValue=false)]
        public JsonExtensionNumeroVoie ExtensionNumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets TypeVoieCourt
        /// </summary>
        [DataMember(Name="typeVoieCourt", EmitDefaultValue=false)]
        public string TypeVoieCourt { get; set; }

        /// <summary>
        /// Gets or Sets TypeVoieLong
        /// </summary>
        [DataMember(Name="typeVoieLong", EmitDefaultValue=false)]
        public string TypeVoieLong { get; set; }

        /// <summary>
        /// Gets or Sets NomVoie
        /// </summary>
        [DataMember(Name="nomVoie", EmitDefaultValue=false)]
        public string NomVoie { get; set; }

        /// <summary>
        /// Gets or Sets Complement
        /// </summary>
        [DataMember(Name="complement", EmitDefaultValue=false)]
        public string Complement { get; set; }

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
        /// Gets or Sets DepartementCode
        /// </summary>
        [DataMember(Name="departementCode", EmitDefaultValue=false)]
        public string DepartementCode { get; set; }

        /// <summary>
        /// Gets or Sets DepartementLibelle
        /// </summary>
        [DataMember(Name="departementLibelle", EmitDefaultValue=false)]
        public string DepartementLibelle { get; set; }

        /// <summary>
        /// Gets or Sets PaysLibelle
        /// </summary>
        [DataMember(Name="paysLibelle", EmitDefaultValue=false)]
        public string PaysLibelle { get; set; }

        /// <summary>
        /// Gets or Sets TelephonePortable
        /// </summary>
        [DataMember(Name="telephonePortable", EmitDefaultValue=false)]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Gets or Sets TelephoneFixe
        /// </summary>
        [DataMember(Name="telephoneFixe", EmitDefaultValue=false)]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Gets or Sets Fax
        /// </summary>
        [DataMember(Name="fax", EmitDefaultValue=false)]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Gets or Sets TelephonePortable2
        /// </summary>
        [DataMember(Name="telephonePortable2", EmitDefaultValue=false)]
        public string TelephonePortable2 { get; set; }

        /// <summary>
        /// Gets or Sets TelephoneFixe2
        /// </summary>
        [DataMember(Name="telephoneFixe2", EmitDefaultValue=false)]
        public string TelephoneFixe2 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseImposition
        /// </summary>
        [DataMember(Name="adresseImposition", EmitDefaultValue=false)]
        public string AdresseImposition { get; set; }

        /// <summary>
        /// Gets or Sets InseeCode
        /// </summary>
        [DataMember(Name="inseeCode", EmitDefaultValue=false)]
        public decimal? InseeCode { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable, multi-line dump with one "Name: value" line per property, in
            // declaration order. It is meant for logs and debugging, not for parsing; use ToJson
            // for machine-readable output.
            var sb = new StringBuilder();
            sb.Append("class JsonAdresse {\n");
            // StringBuilder.Append(object) appends nothing for null, so an unset AdresseId comes
            // out as "  AdresseId: " with an empty value. A set decimal is formatted with the
            // current culture, so 12.5 may appear as "12,5".
            sb.Append("  AdresseId: ").Append(AdresseId).Append("\n");
            // The nested object is rendered by its own ToString. Whatever text that returns,
            // including any line breaks, is placed inline after the label.
            sb.Append("  Residence: ").Append(Residence).Append("\n");
            sb.Append("  LigneAdresse1: ").Append(LigneAdresse1).Append("\n");
            sb.Append("  LigneAdresse2: ").Append(LigneAdresse2).Append("\n");
            sb.Append("  NumeroVoie: ").Append(NumeroVoie).Append("\n");
            // Same as Residence: the nested value's own ToString decides what appears after the
            // label.
            sb.Append("  ExtensionNumeroVoie: ").Append(ExtensionNumeroVoie).Append("\n");
            sb.Append("  TypeVoieCourt: ").Append(TypeVoieCourt).Append("\n");
            sb.Append("  TypeVoieLong: ").Append(TypeVoieLong).Append("\n");
            sb.Append("  NomVoie: ").Append(NomVoie).Append("\n");
            sb.Append("  Complement: ").Append(Complement).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  DepartementCode: ").Append(DepartementCode).Append("\n");
            sb.Append("  DepartementLibelle: ").Append(DepartementLibelle).Append("\n");
            sb.Append("  PaysLibelle: ").Append(PaysLibelle).Append("\n");
            sb.Append("  TelephonePortable: ").Append(TelephonePortable).Append("\n");
            sb.Append("  TelephoneFixe: ").Append(TelephoneFixe).Append("\n");
            sb.Append("  Fax: ").Append(Fax).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("  TelephonePortable2: ").Append(TelephonePortable2).Append("\n");
            sb.Append("  TelephoneFixe2: ").Append(TelephoneFixe2).Append("\n");
            sb.Append("  AdresseImposition: ").Append(AdresseImposition).Append("\n");
            // The last property line. The closing brace is added after it, so a property added to
            // the class also needs a line inserted here, before the brace.
            sb.Append("  InseeCode: ").Append(InseeCode).Append("\n");
            sb.Append("}\n");
            // Every line, including the closing brace, ends with "\n" rather than
            // Environment.NewLine, so the output looks the same on every platform.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses Json.NET's default settings plus indentation. Member names and the omission of
            // nulls come from the [DataMember] attributes on the properties. Being virtual, a
            // derived model can override this to serialize differently.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null both for a null argument and for an object of an unrelated
            // type, and the typed overload then returns false. An instance of a type derived from
            // JsonAdresse passes the cast and is compared field by field.
            return this.Equals(input as JsonAdresse);
        }

        /// <summary>
        /// Returns true if JsonAdresse instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAdresse to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAdresse input)
        {
            // A null argument is never equal. Comparing an instance with itself still goes through
            // every property check below, because there is no reference shortcut.
            if (input == null)
                return false;

            // Each property must pass its own test, and the && chain stops at the first mismatch.
            // For a property, the == test is true when both sides are null, and for strings it is
            // also true when the text is equal. Otherwise, Equals is called only when this side is
            // non-null, so a null here against a value in input gives false. For example, Mail "a"
            // against Mail "a" matches, while null against "a" fails. String comparison is ordinal
            // and case-sensitive, so "Paris" and "paris" differ.
            return 
                (
                    this.AdresseId == input.AdresseId ||
                    (this.AdresseId != null &&
                    this.AdresseId.Equals(input.AdresseId))
                ) && 
                (
                    this.Residence == input.Residence ||
                    (this.Residence != null &&
                    this.Residence.Equals(input.Residence))
                ) && 
                (
                    this.LigneAdresse1 == input.LigneAdresse1 ||
                    (this.LigneAdresse1 != null &&
                    this.LigneAdresse1.Equals(input.LigneAdresse1))
                ) && 
                (
                    this.LigneAdresse2 == input.LigneAdresse2 ||
                    (this.LigneAdresse2 != null &&
                    this.LigneAdresse2.Equals(input.LigneAdresse2))
                ) && 
                (
                    this.NumeroVoie == input.NumeroVoie ||
                    (this.NumeroVoie != null &&
                    this.NumeroVoie.Equals(input.NumeroVoie))
                ) && 
                (
                    this.ExtensionNumeroVoie == input.ExtensionNumeroVoie ||
                    (this.ExtensionNumeroVoie != null &&
                    this.ExtensionNumeroVoie.Equals(input.ExtensionNumeroVoie))
                ) && 
                (
                    this.TypeVoieCourt == input.TypeVoieCourt ||
                    (this.TypeVoieCourt != null &&
                    this.TypeVoieCourt.Equals(input.TypeVoieCourt))
                ) && 
                (
                    this.TypeVoieLong == input.TypeVoieLong ||
                    (this.TypeVoieLong != null &&
                    this.TypeVoieLong.Equals(input.TypeVoieLong))
                ) && 
                (
                    this.NomVoie == input.NomVoie ||
                    (this.NomVoie != null &&
                    this.NomVoie.Equals(input.NomVoie))
                ) && 
                (
                    this.Complement == input.Complement ||
                    (this.Complement != null &&
                    this.Complement.Equals(input.Complement))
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
                    this.DepartementCode == input.DepartementCode ||
                    (this.DepartementCode != null &&
                    this.DepartementCode.Equals(input.DepartementCode))
                ) && 
                (
                    this.DepartementLibelle == input.DepartementLibelle ||
                    (this.DepartementLibelle != null &&
                    this.DepartementLibelle.Equals(input.DepartementLibelle))
                ) && 
                (
                    this.PaysLibelle == input.PaysLibelle ||
                    (this.PaysLibelle != null &&
                    this.PaysLibelle.Equals(input.PaysLibelle))
                ) && 
                (
                    this.TelephonePortable == input.TelephonePortable ||
                    (this.TelephonePortable != null &&
                    this.TelephonePortable.Equals(input.TelephonePortable))
                ) && 
                (
                    this.TelephoneFixe == input.TelephoneFixe ||
                    (this.TelephoneFixe != null &&
                    this.TelephoneFixe.Equals(input.TelephoneFixe))
                ) && 
                (
                    this.Fax == input.Fax ||
                    (this.Fax != null &&
                    this.Fax.Equals(input.Fax))
                ) && 
                (
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                ) && 
                (
                    this.TelephonePortable2 == input.TelephonePortable2 ||
                    (this.TelephonePortable2 != null &&
                    this.TelephonePortable2.Equals(input.TelephonePortable2))
                ) && 
                (
                    this.TelephoneFixe2 == input.TelephoneFixe2 ||
                    (this.TelephoneFixe2 != null &&
                    this.TelephoneFixe2.Equals(input.TelephoneFixe2))
                ) && 
                (
                    this.AdresseImposition == input.AdresseImposition ||
                    (this.AdresseImposition != null &&
                    this.AdresseImposition.Equals(input.AdresseImposition))
                ) && 
                (
                    this.InseeCode == input.InseeCode ||
                    (this.InseeCode != null &&
                    this.InseeCode.Equals(input.InseeCode))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked makes the repeated multiply-and-add wrap around past int.MaxValue instead
            // of throwing, even when the project is compiled with overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // Fixed seed: an instance whose properties are all null hashes to exactly 41.
                // Equal instances always get equal hashes, because the same properties are null on
                // both sides and the non-null ones have equal hashes.
                int hashCode = 41;
                // Each non-null property folds in as hash * 59 + itsHash. Null properties are
                // skipped, so they add nothing. For example, if only AdresseId is set and its hash
                // is h, the result is 41 * 59 + h = 2419 + h.
                if (this.AdresseId != null)
                    hashCode = hashCode * 59 + this.AdresseId.GetHashCode();
                // The nested Residence adds its own GetHashCode, so this hash is consistent with
                // Equals only as long as JsonResidence keeps its own Equals and GetHashCode
                // consistent with each other.
                if (this.Residence != null)
                    hashCode = hashCode * 59 + this.Residence.GetHashCode();
                // String hash codes are not guaranteed to stay the same from one process run to
                // the next, so this hash should not be saved or sent anywhere. It is only for
                // in-memory collections.
                if (this.LigneAdresse1 != null)
                    hashCode = hashCode * 59 + this.LigneAdresse1.GetHashCode();
                if (this.LigneAdresse2 != null)
                    hashCode = hashCode * 59 + this.LigneAdresse2.GetHashCode();
                if (this.NumeroVoie != null)
                    hashCode = hashCode * 59 + this.NumeroVoie.GetHashCode();
                // The nested extension value is hashed through its own GetHashCode, under the same
                // consistency rule as Residence.
                if (this.ExtensionNumeroVoie != null)
                    hashCode = hashCode * 59 + this.ExtensionNumeroVoie.GetHashCode();
                if (this.TypeVoieCourt != null)
                    hashCode = hashCode * 59 + this.TypeVoieCourt.GetHashCode();
                if (this.TypeVoieLong != null)
                    hashCode = hashCode * 59 + this.TypeVoieLong.GetHashCode();
                if (this.NomVoie != null)
                    hashCode = hashCode * 59 + this.NomVoie.GetHashCode();
                if (this.Complement != null)
                    hashCode = hashCode * 59 + this.Complement.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.DepartementCode != null)
                    hashCode = hashCode * 59 + this.DepartementCode.GetHashCode();
                if (this.DepartementLibelle != null)
                    hashCode = hashCode * 59 + this.DepartementLibelle.GetHashCode();
                if (this.PaysLibelle != null)
                    hashCode = hashCode * 59 + this.PaysLibelle.GetHashCode();
                if (this.TelephonePortable != null)
                    hashCode = hashCode * 59 + this.TelephonePortable.GetHashCode();
                if (this.TelephoneFixe != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe.GetHashCode();
                if (this.Fax != null)
                    hashCode = hashCode * 59 + this.Fax.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                if (this.TelephonePortable2 != null)
                    hashCode = hashCode * 59 + this.TelephonePortable2.GetHashCode();
                if (this.TelephoneFixe2 != null)
                    hashCode = hashCode * 59 + this.TelephoneFixe2.GetHashCode();
                if (this.AdresseImposition != null)
                    hashCode = hashCode * 59 + this.AdresseImposition.GetHashCode();
                // The last term. Because each step multiplies the running total by 59, the order
                // of these checks changes the resulting number, though not whether two equal
                // instances hash alike. Keep this list in step with the properties compared in
                // Equals.
                if (this.InseeCode != null)
                    hashCode = hashCode * 59 + this.InseeCode.GetHashCode();
                // Returns the folded value, which may be negative after wrap-around. Hash-based
                // collections accept negative hash codes.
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
            // Explicit interface implementation that yields an empty sequence, so object-level
            // validation through Validator always reports this model as having no errors. The
            // properties carry no validation attributes either, so no value, including null or an
            // empty string, is rejected.
            yield break;
        }
    }
}
