using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Civil status of a natural person: title, surname, numeric birth date, place of birth and
    /// given names. Keys are PascalCase as set in DataMember, and null members are left out of the
    /// JSON. Members and keys match JsonEtatCivilPersonneRepresentantType, so both produce JSON of
    /// the same shape, yet they are distinct types.
    /// </summary>
    [DataContract]
    public class JsonEtatCivilPersonnePhysiqueType : IEquatable<JsonEtatCivilPersonnePhysiqueType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEtatCivilPersonnePhysiqueType" /> class.
        /// </summary>
        /// <param name="civilite">civilite.</param>
        /// <param name="nom">nom.</param>
        /// <param name="dateNaissance">dateNaissance.</param>
        /// <param name="communeNaissance">communeNaissance.</param>
        /// <param name="departementNaissance">departementNaissance.</param>
        /// <param name="libellePaysNaissance">libellePaysNaissance.</param>
        /// <param name="prenoms">prenoms.</param>
        public JsonEtatCivilPersonnePhysiqueType(JsonCiviliteType civilite = default(JsonCiviliteType), string nom = default(string), decimal? dateNaissance = default(decimal?), string communeNaissance = default(string), string departementNaissance = default(string), string libellePaysNaissance = default(string), JsonPrenomsType prenoms = default(JsonPrenomsType))
        {
            this.Civilite = civilite;
            this.Nom = nom;
            // DateNaissance is a decimal? here, so it is compared and hashed as a number.
            // JsonEtatCivilType holds its birth date as a string instead.
            this.DateNaissance = dateNaissance;
            this.CommuneNaissance = communeNaissance;
            this.DepartementNaissance = departementNaissance;
            this.LibellePaysNaissance = libellePaysNaissance;
            this.Prenoms = prenoms;
        }
        
        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name="Civilite", EmitDefaultValue=false)]
        public JsonCiviliteType Civilite { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="Nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="DateNaissance", EmitDefaultValue=false)]
        public decimal? DateNaissance { get; set; }

        /// <summary>
        /// Gets or Sets CommuneNaissance
        /// </summary>
        [DataMember(Name="CommuneNaissance", EmitDefaultValue=false)]
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// Gets or Sets DepartementNaissance
        /// </summary>
        [DataMember(Name="DepartementNaissance", EmitDefaultValue=false)]
        public string DepartementNaissance { get; set; }

        /// <summary>
        /// Gets or Sets LibellePaysNaissance
        /// </summary>
        [DataMember(Name="LibellePaysNaissance", EmitDefaultValue=false)]
        public string LibellePaysNaissance { get; set; }

        /// <summary>
        /// Gets or Sets Prenoms
        /// </summary>
        [DataMember(Name="Prenoms", EmitDefaultValue=false)]
        public JsonPrenomsType Prenoms { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonEtatCivilPersonnePhysiqueType {\n");
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // The decimal is formatted with the current culture, so the decimal separator in this
            // text can differ from one machine to another.
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  CommuneNaissance: ").Append(CommuneNaissance).Append("\n");
            sb.Append("  DepartementNaissance: ").Append(DepartementNaissance).Append("\n");
            sb.Append("  LibellePaysNaissance: ").Append(LibellePaysNaissance).Append("\n");
            sb.Append("  Prenoms: ").Append(Prenoms).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An instance of JsonEtatCivilPersonneRepresentantType never equals this one, even
            // with identical values, because the as cast yields null for it.
            return this.Equals(input as JsonEtatCivilPersonnePhysiqueType);
        }

        /// <summary>
        /// Returns true if JsonEtatCivilPersonnePhysiqueType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEtatCivilPersonnePhysiqueType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEtatCivilPersonnePhysiqueType input)
        {
            if (input == null)
                return false;

            // Each member is equal when both are null or when the values match. Nom,
            // CommuneNaissance, DepartementNaissance and LibellePaysNaissance compare ordinally
            // and case-sensitively. Civilite and Prenoms rely on the equality of their own types.
            return 
                (
                    this.Civilite == input.Civilite ||
                    (this.Civilite != null &&
                    this.Civilite.Equals(input.Civilite))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.CommuneNaissance == input.CommuneNaissance ||
                    (this.CommuneNaissance != null &&
                    this.CommuneNaissance.Equals(input.CommuneNaissance))
                ) && 
                (
                    this.DepartementNaissance == input.DepartementNaissance ||
                    (this.DepartementNaissance != null &&
                    this.DepartementNaissance.Equals(input.DepartementNaissance))
                ) && 
                (
                    this.LibellePaysNaissance == input.LibellePaysNaissance ||
                    (this.LibellePaysNaissance != null &&
                    this.LibellePaysNaissance.Equals(input.LibellePaysNaissance))
                ) && 
                (
                    this.Prenoms == input.Prenoms ||
                    (this.Prenoms != null &&
                    this.Prenoms.Equals(input.Prenoms))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // All members null gives 41. With only Nom set, the hash is 41 * 59 +
                // Nom.GetHashCode(). Each further non-null member multiplies the running value by
                // 59 before adding its own hash, wrapping on overflow.
                int hashCode = 41;
                if (this.Civilite != null)
                    hashCode = hashCode * 59 + this.Civilite.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.DateNaissance != null)
                    hashCode = hashCode * 59 + this.DateNaissance.GetHashCode();
                if (this.CommuneNaissance != null)
                    hashCode = hashCode * 59 + this.CommuneNaissance.GetHashCode();
                if (this.DepartementNaissance != null)
                    hashCode = hashCode * 59 + this.DepartementNaissance.GetHashCode();
                if (this.LibellePaysNaissance != null)
                    hashCode = hashCode * 59 + this.LibellePaysNaissance.GetHashCode();
                if (this.Prenoms != null)
                    hashCode = hashCode * 59 + this.Prenoms.GetHashCode();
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
            // Always empty, so a person's civil status never fails validation through this method,
            // whatever its members hold.
            yield break;
        }
    }
}
