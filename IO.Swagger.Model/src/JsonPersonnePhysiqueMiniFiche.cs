/*
 * Holds a short record of a natural person that maps to JSON: an id, a Civilite value, Nom, Prenom
 * and PrenomsSuite, the Naissance place and date fields, Telephone and Mail. The constructor
 * copies each optional argument into a public property whose DataMember name is its JSON member
 * name for Newtonsoft.Json in ToJson. Equals compares the twelve properties one by one, and
 * GetHashCode folds the same twelve in the same order, so instances suit hashed collections as
 * long as they are not mutated while stored. Validation reports nothing.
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
    /// Only the [DataMember] properties are mapped, and null ones are left out of serialized output
    /// because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueMiniFiche : IEquatable<JsonPersonnePhysiqueMiniFiche>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueMiniFiche" /> class.
        /// </summary>
        /// <param name="personnePhysiqueMiniFicheId">PersonnePhysiqueMiniFicheId.</param>
        /// <param name="civilite">Civilite.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="prenom">Prenom.</param>
        /// <param name="prenomsSuite">PrenomsSuite.</param>
        /// <param name="naissancePostalCode">NaissancePostalCode.</param>
        /// <param name="naissanceVille">NaissanceVille.</param>
        /// <param name="telephone">Telephone.</param>
        /// <param name="mail">Mail.</param>
        /// <param name="naissanceInseeCode">NaissanceInseeCode.</param>
        /// <param name="naissancePays">NaissancePays.</param>
        /// <param name="naissanceDate">NaissanceDate.</param>
        public JsonPersonnePhysiqueMiniFiche(decimal? personnePhysiqueMiniFicheId = null, JsonCivilite civilite = default(JsonCivilite), string nom = null, string prenom = null, string prenomsSuite = null, string naissancePostalCode = null, string naissanceVille = null, string telephone = null, string mail = null, decimal? naissanceInseeCode = null, string naissancePays = null, string naissanceDate = null)
        {
            // All arguments default to null, or to default(JsonCivilite) for civilite, and are
            // stored as given without checks.
            this.PersonnePhysiqueMiniFicheId = personnePhysiqueMiniFicheId;
            this.Civilite = civilite;
            this.Nom = nom;
            this.Prenom = prenom;
            this.PrenomsSuite = prenomsSuite;
            // NaissancePostalCode stays a string, so any leading zeros are kept exactly as given.
            this.NaissancePostalCode = naissancePostalCode;
            this.NaissanceVille = naissanceVille;
            this.Telephone = telephone;
            this.Mail = mail;
            // NaissanceInseeCode is a decimal?, not a string. A code written as 01234 keeps only
            // its numeric value 1234 and is serialized as a JSON number.
            this.NaissanceInseeCode = naissanceInseeCode;
            this.NaissancePays = naissancePays;
            this.NaissanceDate = naissanceDate;
        }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueMiniFicheId
        /// </summary>
        [DataMember(Name="personnePhysiqueMiniFicheId", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueMiniFicheId { get; set; }

        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name="civilite", EmitDefaultValue=false)]
        public JsonCivilite Civilite { get; set; }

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
        /// Gets or Sets PrenomsSuite
        /// </summary>
        [DataMember(Name="prenomsSuite", EmitDefaultValue=false)]
        public string PrenomsSuite { get; set; }

        /// <summary>
        /// Gets or Sets NaissancePostalCode
        /// </summary>
        [DataMember(Name="naissancePostalCode", EmitDefaultValue=false)]
        public string NaissancePostalCode { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceVille
        /// </summary>
        [DataMember(Name="naissanceVille", EmitDefaultValue=false)]
        public string NaissanceVille { get; set; }

        /// <summary>
        /// Gets or Sets Telephone
        /// </summary>
        [DataMember(Name="telephone", EmitDefaultValue=false)]
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceInseeCode
        /// </summary>
        [DataMember(Name="naissanceInseeCode", EmitDefaultValue=false)]
        public decimal? NaissanceInseeCode { get; set; }

        /// <summary>
        /// Gets or Sets NaissancePays
        /// </summary>
        [DataMember(Name="naissancePays", EmitDefaultValue=false)]
        public string NaissancePays { get; set; }

        /// <summary>
        /// Gets or Sets NaissanceDate
        /// </summary>
        [DataMember(Name="naissanceDate", EmitDefaultValue=false)]
        public string NaissanceDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one line per property in declaration order. Append of a null value adds
            // nothing, so an unset property appears as its name and a colon with an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePhysiqueMiniFiche {\n");
            sb.Append("  PersonnePhysiqueMiniFicheId: ").Append(PersonnePhysiqueMiniFicheId).Append("\n");
            // Civilite is printed through its own ToString.
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  PrenomsSuite: ").Append(PrenomsSuite).Append("\n");
            sb.Append("  NaissancePostalCode: ").Append(NaissancePostalCode).Append("\n");
            sb.Append("  NaissanceVille: ").Append(NaissanceVille).Append("\n");
            sb.Append("  Telephone: ").Append(Telephone).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            // A decimal? prints with its stored scale, so 1234.0 and 1234 print differently even
            // though Equals treats them as equal.
            sb.Append("  NaissanceInseeCode: ").Append(NaissanceInseeCode).Append("\n");
            sb.Append("  NaissancePays: ").Append(NaissancePays).Append("\n");
            sb.Append("  NaissanceDate: ").Append(NaissanceDate).Append("\n");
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
            // are left out, but a NaissanceInseeCode of 0 is written, because only null is the
            // default of decimal?.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast maps a null argument, or an object of another type, to null, which the
            // typed overload then reports as unequal.
            return this.Equals(input as JsonPersonnePhysiqueMiniFiche);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueMiniFiche instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueMiniFiche to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueMiniFiche input)
        {
            // A null argument is never equal, even when every property here is null.
            if (input == null)
                return false;

            // Each property is checked the same way: == covers equal values and the both-null
            // case, then a null-guarded Equals runs, and && stops at the first mismatch. Strings
            // compare ordinally and case-sensitively, so Nom "abc" and "ABC" differ.
            return 
                (
                    this.PersonnePhysiqueMiniFicheId == input.PersonnePhysiqueMiniFicheId ||
                    (this.PersonnePhysiqueMiniFicheId != null &&
                    this.PersonnePhysiqueMiniFicheId.Equals(input.PersonnePhysiqueMiniFicheId))
                ) && 
                (
                    this.Civilite == input.Civilite ||
                    this.Civilite.Equals(input.Civilite)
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
                    this.PrenomsSuite == input.PrenomsSuite ||
                    (this.PrenomsSuite != null &&
                    this.PrenomsSuite.Equals(input.PrenomsSuite))
                ) && 
                (
                    this.NaissancePostalCode == input.NaissancePostalCode ||
                    (this.NaissancePostalCode != null &&
                    this.NaissancePostalCode.Equals(input.NaissancePostalCode))
                ) && 
                (
                    this.NaissanceVille == input.NaissanceVille ||
                    (this.NaissanceVille != null &&
                    this.NaissanceVille.Equals(input.NaissanceVille))
                ) && 
                (
                    this.Telephone == input.Telephone ||
                    (this.Telephone != null &&
                    this.Telephone.Equals(input.Telephone))
                ) && 
                (
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                ) && 
                (
                    this.NaissanceInseeCode == input.NaissanceInseeCode ||
                    (this.NaissanceInseeCode != null &&
                    this.NaissanceInseeCode.Equals(input.NaissanceInseeCode))
                ) && 
                (
                    this.NaissancePays == input.NaissancePays ||
                    (this.NaissancePays != null &&
                    this.NaissancePays.Equals(input.NaissancePays))
                ) && 
                (
                    this.NaissanceDate == input.NaissanceDate ||
                    (this.NaissanceDate != null &&
                    this.NaissanceDate.Equals(input.NaissanceDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the multiply-add from throwing in checked builds once it passes the
            // int range, so the value just wraps.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, then computes hash = hash * 59 + property hash for each property
                // that is set. With only PersonnePhysiqueMiniFicheId set (hash h), the first step
                // gives 41*59 + h = 2419 + h, and Civilite then always adds a further step.
                int hashCode = 41;
                // Skipping nulls means an instance with only Nom = "x" and one with only Prenom =
                // "x" get the same hash, and Equals still separates them.
                if (this.PersonnePhysiqueMiniFicheId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueMiniFicheId.GetHashCode();
                // Civilite has no null test and always adds one step, even when left at its
                // default.
                hashCode = hashCode * 59 + this.Civilite.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.PrenomsSuite != null)
                    hashCode = hashCode * 59 + this.PrenomsSuite.GetHashCode();
                if (this.NaissancePostalCode != null)
                    hashCode = hashCode * 59 + this.NaissancePostalCode.GetHashCode();
                if (this.NaissanceVille != null)
                    hashCode = hashCode * 59 + this.NaissanceVille.GetHashCode();
                if (this.Telephone != null)
                    hashCode = hashCode * 59 + this.Telephone.GetHashCode();
                if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                if (this.NaissanceInseeCode != null)
                    hashCode = hashCode * 59 + this.NaissanceInseeCode.GetHashCode();
                if (this.NaissancePays != null)
                    hashCode = hashCode * 59 + this.NaissancePays.GetHashCode();
                if (this.NaissanceDate != null)
                    hashCode = hashCode * 59 + this.NaissanceDate.GetHashCode();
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
            // Returns an empty sequence, so object-level validation never reports errors and no
            // field is checked as required or for format.
            yield break;
        }
    }

}
