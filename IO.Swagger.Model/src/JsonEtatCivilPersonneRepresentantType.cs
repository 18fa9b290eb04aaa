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
    /// Civil status of a representative. It has the same members, types and PascalCase keys as
    /// JsonEtatCivilPersonnePhysiqueType, and null members are likewise omitted from the JSON. It
    /// is still a separate type, so an instance of one never equals an instance of the other.
    /// </summary>
    [DataContract]
    public class JsonEtatCivilPersonneRepresentantType : IEquatable<JsonEtatCivilPersonneRepresentantType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEtatCivilPersonneRepresentantType" /> class.
        /// </summary>
        /// <param name="civilite">civilite.</param>
        /// <param name="nom">nom.</param>
        /// <param name="dateNaissance">dateNaissance.</param>
        /// <param name="communeNaissance">communeNaissance.</param>
        /// <param name="departementNaissance">departementNaissance.</param>
        /// <param name="libellePaysNaissance">libellePaysNaissance.</param>
        /// <param name="prenoms">prenoms.</param>
        public JsonEtatCivilPersonneRepresentantType(JsonCiviliteType civilite = default(JsonCiviliteType), string nom = default(string), decimal? dateNaissance = default(decimal?), string communeNaissance = default(string), string departementNaissance = default(string), string libellePaysNaissance = default(string), JsonPrenomsType prenoms = default(JsonPrenomsType))
        {
            this.Civilite = civilite;
            this.Nom = nom;
            // The birth date is numeric here, not a string, so equality and hashing treat it as a
            // decimal value: 19.0m and 19m are equal.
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
            sb.Append("class JsonEtatCivilPersonneRepresentantType {\n");
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // The decimal prints with the current culture's separator, so this text can vary
            // between machines.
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
            // The as cast yields null for any other type, including
            // JsonEtatCivilPersonnePhysiqueType with matching values, and the comparison then
            // returns false.
            return this.Equals(input as JsonEtatCivilPersonneRepresentantType);
        }

        /// <summary>
        /// Returns true if JsonEtatCivilPersonneRepresentantType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEtatCivilPersonneRepresentantType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEtatCivilPersonneRepresentantType input)
        {
            if (input == null)
                return false;

            // Both null counts as equal and only one null as unequal. Strings compare ordinally
            // and case-sensitively, so "Martin" and "MARTIN" differ. Civilite and Prenoms compare
            // through their own types' Equals.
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
                // With only DateNaissance set to 19m, the hash is 41 * 59 + 19m.GetHashCode().
                // String members add hashes that can differ between processes, so the result must
                // not be persisted.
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
            // Yields no results. A representative's civil status always passes validation through
            // this method.
            yield break;
        }
    }
}
