/*
 * Holds one contact record as seventeen public read-write properties. Each property is mapped by a
 * DataMember attribute to a camel-case JSON name and is left out of serialized output when it
 * holds its type's default value. The constructor fills every property from optional arguments,
 * and ToString and ToJson render the current values as a text dump or as indented JSON. Equals and
 * GetHashCode walk the same property list in the same order, so equal instances produce equal
 * hashes. Validate reports no errors, instances share no state, and no call order is required.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace IO.Swagger.Model
{
    /// <summary>
    /// class JsonContact.
    /// </summary>
    [DataContract]
    public class JsonContact : IEquatable<JsonContact>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContact" /> class.
        /// </summary>
        /// <param name="contactId">ContactId.</param>
        /// <param name="type">Type.</param>
        /// <param name="etudeTypeId">EtudeTypeId.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="codePolitesse">CodePolitesse.</param>
        /// <param name="intitule">Intitule.</param>
        /// <param name="denominationSociale">DenominationSociale.</param>
        /// <param name="serveurInternet">ServeurInternet.</param>
        /// <param name="numeroSiret">NumeroSiret.</param>
        /// <param name="crpcen">Crpcen.</param>
        /// <param name="prenom">Prenom.</param>
        /// <param name="fonction">Fonction (default to INCONNU).</param>
        /// <param name="observations">Observations.</param>
        /// <param name="contactParentId">ContactParentId.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        public JsonContact(decimal? contactId = default(decimal?), JsonContactType type = default(JsonContactType), decimal? etudeTypeId = default(decimal?), JsonAdresse adresse = default(JsonAdresse), decimal? codePolitesse = default(decimal?), string intitule = default(string), string denominationSociale = default(string), string serveurInternet = default(string), string numeroSiret = default(string), string crpcen = default(string), string prenom = default(string), JsonFonction fonction = JsonFonction.INCONNU, string observations = default(string), decimal? contactParentId = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Every argument is optional, so new JsonContact() gives an instance whose strings,
            // Adresse and nullable decimals are null and whose Type has its type's default. The
            // values are stored exactly as passed, with no checks or copying, and every property
            // stays settable afterwards.
            this.ContactId = contactId;
            this.Type = type;
            this.EtudeTypeId = etudeTypeId;
            this.Adresse = adresse;
            this.CodePolitesse = codePolitesse;
            this.Intitule = intitule;
            this.DenominationSociale = denominationSociale;
            this.ServeurInternet = serveurInternet;
            this.NumeroSiret = numeroSiret;
            this.Crpcen = crpcen;
            this.Prenom = prenom;
            // Fonction is the only argument with an explicit default, INCONNU, so a contact built
            // without it carries that value here rather than the type's plain default.
            this.Fonction = fonction;
            this.Observations = observations;
            this.ContactParentId = contactParentId;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets ContactId
        /// </summary>
        [DataMember(Name="contactId", EmitDefaultValue=false)]
        public decimal? ContactId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonContactType Type { get; set; }

        /// <summary>
        /// Gets or Sets EtudeTypeId
        /// </summary>
        [DataMember(Name="etudeTypeId", EmitDefaultValue=false)]
        public decimal? EtudeTypeId { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }

        /// <summary>
        /// Gets or Sets CodePolitesse
        /// </summary>
        [DataMember(Name="codePolitesse", EmitDefaultValue=false)]
        public decimal? CodePolitesse { get; set; }

        /// <summary>
        /// Gets or Sets Intitule
        /// </summary>
        [DataMember(Name="intitule", EmitDefaultValue=false)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets DenominationSociale
        /// </summary>
        [DataMember(Name="denominationSociale", EmitDefaultValue=false)]
        public string DenominationSociale { get; set; }

        /// <summary>
        /// Gets or Sets ServeurInternet
        /// </summary>
        [DataMember(Name="serveurInternet", EmitDefaultValue=false)]
        public string ServeurInternet { get; set; }

        /// <summary>
        /// Gets or Sets NumeroSiret
        /// </summary>
        [DataMember(Name="numeroSiret", EmitDefaultValue=false)]
        public string NumeroSiret { get; set; }

        /// <summary>
        /// Gets or Sets Crpcen
        /// </summary>
        [DataMember(Name="crpcen", EmitDefaultValue=false)]
        public string Crpcen { get; set; }

        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }

        /// <summary>
        /// Gets or Sets Fonction
        /// </summary>
        [DataMember(Name="fonction", EmitDefaultValue=false)]
        public JsonFonction Fonction { get; set; }

        /// <summary>
        /// Gets or Sets Observations
        /// </summary>
        [DataMember(Name="observations", EmitDefaultValue=false)]
        public string Observations { get; set; }

        /// <summary>
        /// Gets or Sets ContactParentId
        /// </summary>
        [DataMember(Name="contactParentId", EmitDefaultValue=false)]
        public decimal? ContactParentId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The dump has a header line, one line per property in declaration order, and a
            // closing brace, and every line ends in "\n". StringBuilder.Append appends nothing for
            // null, so a null property prints as an empty value, e.g. "  Prenom: ", rather than
            // the word null.
            var sb = new StringBuilder();
            sb.Append("class JsonContact {\n");
            // Nullable decimals are appended through decimal's ToString, which uses the current
            // culture, so 12.5 may print as "12,5" under a French locale.
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  EtudeTypeId: ").Append(EtudeTypeId).Append("\n");
            // Whatever text JsonAdresse's ToString returns is inserted unchanged after the label,
            // with no extra indentation added to any lines it contains.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  CodePolitesse: ").Append(CodePolitesse).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            sb.Append("  ServeurInternet: ").Append(ServeurInternet).Append("\n");
            sb.Append("  NumeroSiret: ").Append(NumeroSiret).Append("\n");
            sb.Append("  Crpcen: ").Append(Crpcen).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Fonction: ").Append(Fonction).Append("\n");
            sb.Append("  Observations: ").Append(Observations).Append("\n");
            sb.Append("  ContactParentId: ").Append(ContactParentId).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract and DataMember attributes, so the output
            // uses the declared names such as "contactId". Because EmitDefaultValue is false, any
            // property holding its type's default, such as a null string or a null decimal, is
            // left out. The method is virtual so that a derived model can replace it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for any object that is not a
            // JsonContact, and the typed overload then returns false. An instance of a derived
            // type still passes the cast and is compared on these seventeen properties only.
            return this.Equals(input as JsonContact);
        }

        /// <summary>
        /// Returns true if JsonContact instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContact to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContact input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each bracketed clause accepts a property when == holds, or when this side is
            // non-null and its Equals agrees. == holds when both sides are null, when nullable
            // decimals are equal, or when strings are equal by case-sensitive ordinal comparison.
            // A null here against a non-null value there fails both tests. The && chain stops at
            // the first mismatch. Adresse is judged by JsonAdresse's own Equals. A new property
            // must be added here and in GetHashCode together, or equal objects could hash
            // differently.
            return 
                (
                    this.ContactId == input.ContactId ||
                    (this.ContactId != null &&
                    this.ContactId.Equals(input.ContactId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.EtudeTypeId == input.EtudeTypeId ||
                    (this.EtudeTypeId != null &&
                    this.EtudeTypeId.Equals(input.EtudeTypeId))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.CodePolitesse == input.CodePolitesse ||
                    (this.CodePolitesse != null &&
                    this.CodePolitesse.Equals(input.CodePolitesse))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.DenominationSociale == input.DenominationSociale ||
                    (this.DenominationSociale != null &&
                    this.DenominationSociale.Equals(input.DenominationSociale))
                ) && 
                (
                    this.ServeurInternet == input.ServeurInternet ||
                    (this.ServeurInternet != null &&
                    this.ServeurInternet.Equals(input.ServeurInternet))
                ) && 
                (
                    this.NumeroSiret == input.NumeroSiret ||
                    (this.NumeroSiret != null &&
                    this.NumeroSiret.Equals(input.NumeroSiret))
                ) && 
                (
                    this.Crpcen == input.Crpcen ||
                    (this.Crpcen != null &&
                    this.Crpcen.Equals(input.Crpcen))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.Fonction == input.Fonction ||
                    (this.Fonction != null &&
                    this.Fonction.Equals(input.Fonction))
                ) && 
                (
                    this.Observations == input.Observations ||
                    (this.Observations != null &&
                    this.Observations.Equals(input.Observations))
                ) && 
                (
                    this.ContactParentId == input.ContactParentId ||
                    (this.ContactParentId != null &&
                    this.ContactParentId.Equals(input.ContactParentId))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap around the int range instead of throwing
            // OverflowException when the build enables overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each non-null property is then folded in as hash * 59 + its
                // own hash, in the same order as Equals. Null properties are skipped entirely. If
                // only ContactId is set, with hash h, the result is 41 * 59 + h = 2419 + h; if
                // every property tested is null, the result is 41.
                int hashCode = 41;
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.EtudeTypeId != null)
                    hashCode = hashCode * 59 + this.EtudeTypeId.GetHashCode();
                // Adresse contributes through JsonAdresse's own GetHashCode, so the result here
                // stays consistent with Equals only as far as JsonAdresse keeps its hash
                // consistent with its equality.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.CodePolitesse != null)
                    hashCode = hashCode * 59 + this.CodePolitesse.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.ServeurInternet != null)
                    hashCode = hashCode * 59 + this.ServeurInternet.GetHashCode();
                if (this.NumeroSiret != null)
                    hashCode = hashCode * 59 + this.NumeroSiret.GetHashCode();
                if (this.Crpcen != null)
                    hashCode = hashCode * 59 + this.Crpcen.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.Fonction != null)
                    hashCode = hashCode * 59 + this.Fonction.GetHashCode();
                if (this.Observations != null)
                    hashCode = hashCode * 59 + this.Observations.GetHashCode();
                if (this.ContactParentId != null)
                    hashCode = hashCode * 59 + this.ContactParentId.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // Equal instances have the same non-null properties with equal values, so they
                // take the same steps and return the same number. The properties are mutable, so
                // an instance stored as a dictionary key or set member must not be changed while
                // stored, or lookups will no longer find it.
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
            // yield break turns this into an iterator that returns an empty sequence, so
            // DataAnnotations validation of a JsonContact always reports no errors. As an explicit
            // interface implementation, it is reachable only through an IValidatableObject
            // reference, such as the one Validator.TryValidateObject uses.
            yield break;
        }
    }
}
