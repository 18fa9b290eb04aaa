/*
 * Carries fourteen optional values as public read-write properties, each mapped by a DataMember
 * attribute to a camel-case JSON name and omitted from serialized output when it holds its type's
 * default. Many of the names repeat those of JsonContact, but the type value is called
 * ContactType, Fonction is a plain string, and three numeric properties have no counterpart there.
 * The constructor copies its optional arguments into the properties, and ToString and ToJson
 * render them. Equals and GetHashCode cover the same fourteen properties in one order, so equal
 * instances hash alike, and Validate reports nothing.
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
    /// class JsonContactFilter.
    /// </summary>
    [DataContract]
    public class JsonContactFilter : IEquatable<JsonContactFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContactFilter" /> class.
        /// </summary>
        /// <param name="contactType">ContactType.</param>
        /// <param name="etudeTypeId">EtudeTypeId.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="intitule">Intitule.</param>
        /// <param name="denominationSociale">DenominationSociale.</param>
        /// <param name="prenom">Prenom.</param>
        /// <param name="fonction">Fonction.</param>
        /// <param name="crpcen">Crpcen.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="sousDossierIntervenantClasseNumero">SousDossierIntervenantClasseNumero.</param>
        public JsonContactFilter(JsonContactType contactType = default(JsonContactType), decimal? etudeTypeId = default(decimal?), JsonAdresse adresse = default(JsonAdresse), string intitule = default(string), string denominationSociale = default(string), string prenom = default(string), string fonction = default(string), string crpcen = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? sousDossierIntervenantClasseNumero = default(decimal?))
        {
            // Unlike JsonContact, no argument here has an explicit default, fonction included. An
            // instance built with no arguments therefore has every string, Adresse and nullable
            // decimal property null, and none of those properties appears in its ToJson output.
            this.ContactType = contactType;
            this.EtudeTypeId = etudeTypeId;
            this.Adresse = adresse;
            this.Intitule = intitule;
            this.DenominationSociale = denominationSociale;
            this.Prenom = prenom;
            // Fonction is held as a string here, while JsonContact uses the JsonFonction type for
            // its property of the same name.
            this.Fonction = fonction;
            this.Crpcen = crpcen;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            // These last three properties are nullable decimals with no counterpart in
            // JsonContact. Null means the value is absent, and such a value is left out of the
            // JSON.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.SousDossierIntervenantClasseNumero = sousDossierIntervenantClasseNumero;
        }
        
        /// <summary>
        /// Gets or Sets ContactType
        /// </summary>
        [DataMember(Name="contactType", EmitDefaultValue=false)]
        public JsonContactType ContactType { get; set; }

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
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }

        /// <summary>
        /// Gets or Sets Fonction
        /// </summary>
        [DataMember(Name="fonction", EmitDefaultValue=false)]
        public string Fonction { get; set; }

        /// <summary>
        /// Gets or Sets Crpcen
        /// </summary>
        [DataMember(Name="crpcen", EmitDefaultValue=false)]
        public string Crpcen { get; set; }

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
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierIntervenantClasseNumero
        /// </summary>
        [DataMember(Name="sousDossierIntervenantClasseNumero", EmitDefaultValue=false)]
        public decimal? SousDossierIntervenantClasseNumero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output has a header, then one "  Name: value" line per property in declaration
            // order, then a closing brace. A null property appends nothing after its label, so "
            // DossierId: " with nothing after it means the value is null.
            var sb = new StringBuilder();
            sb.Append("class JsonContactFilter {\n");
            sb.Append("  ContactType: ").Append(ContactType).Append("\n");
            sb.Append("  EtudeTypeId: ").Append(EtudeTypeId).Append("\n");
            // Adresse is written through JsonAdresse's own ToString, and its text is inserted as
            // returned, with no added indentation.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Fonction: ").Append(Fonction).Append("\n");
            sb.Append("  Crpcen: ").Append(Crpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // A decimal value prints through decimal's ToString under the current culture, so 12.5
            // can appear as "12,5" on a French locale, and a null prints as nothing.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  SousDossierIntervenantClasseNumero: ").Append(SousDossierIntervenantClasseNumero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json uses the DataMember names, so this property list becomes keys such
            // as "contactType" and "sousDossierIntervenantClasseNumero". EmitDefaultValue=false
            // drops every null string and null decimal, so a filter with only DossierId set
            // serializes to an object holding just that key.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null and any object that is not a JsonContactFilter into null, and
            // the typed overload then answers false.
            return this.Equals(input as JsonContactFilter);
        }

        /// <summary>
        /// Returns true if JsonContactFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContactFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContactFilter input)
        {
            // A null argument is never equal, even to an instance whose properties are all null.
            if (input == null)
                return false;

            // Fourteen clauses are joined by &&, in declaration order, and evaluation stops at the
            // first failure. A property matches when == holds, meaning both sides are null, equal
            // decimals, or strings equal by case-sensitive ordinal comparison, or when this side
            // is non-null and its Equals returns true. So "Dupont" and "dupont" differ, and a null
            // here never matches a non-null there. Adresse uses JsonAdresse's own Equals.
            return 
                (
                    this.ContactType == input.ContactType ||
                    (this.ContactType != null &&
                    this.ContactType.Equals(input.ContactType))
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
                    this.Crpcen == input.Crpcen ||
                    (this.Crpcen != null &&
                    this.Crpcen.Equals(input.Crpcen))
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
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.SousDossierIntervenantClasseNumero == input.SousDossierIntervenantClasseNumero ||
                    (this.SousDossierIntervenantClasseNumero != null &&
                    this.SousDossierIntervenantClasseNumero.Equals(input.SousDossierIntervenantClasseNumero))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes arithmetic overflow in the accumulation wrap silently instead of
            // raising OverflowException under a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each non-null property updates hash to hash * 59 + its own
                // hash, while null ones are skipped. With only DossierId set, whose hash is h, the
                // result is 2419 + h. Adding SousDossierNumero, whose hash is k, gives (2419 + h)
                // * 59 + k. Swapping the values of the two decimals therefore usually changes the
                // hash.
                int hashCode = 41;
                if (this.ContactType != null)
                    hashCode = hashCode * 59 + this.ContactType.GetHashCode();
                if (this.EtudeTypeId != null)
                    hashCode = hashCode * 59 + this.EtudeTypeId.GetHashCode();
                // Adresse contributes through JsonAdresse's own GetHashCode, so the hash matches
                // Equals here only as far as JsonAdresse keeps those two methods consistent with
                // each other.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.Fonction != null)
                    hashCode = hashCode * 59 + this.Fonction.GetHashCode();
                if (this.Crpcen != null)
                    hashCode = hashCode * 59 + this.Crpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.SousDossierIntervenantClasseNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierIntervenantClasseNumero.GetHashCode();
                // The property order matches Equals, so equal filters take identical steps and
                // return identical hashes. The properties are mutable, so an instance must not be
                // changed while it is a dictionary key or set member.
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
            // yield break makes the method an iterator over an empty sequence, so validating a
            // JsonContactFilter through DataAnnotations never yields an error. Because it is an
            // explicit interface member, callers reach it only through an IValidatableObject
            // reference.
            yield break;
        }
    }
}
