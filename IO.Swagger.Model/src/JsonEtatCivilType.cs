/*
 * Carries a person's civil-status details, a list of first-name entries plus surname, birth place,
 * birth date and civility, as a serializable data contract with text, JSON, equality and hashing.
 * The constructor and the public setters store values without checks; ToJson passes the object to
 * Newtonsoft.Json, which writes the hyphenated DataMember names such as "date-naissance" and drops
 * members left at their default value. Equals compares the first-name list in order with
 * SequenceEqual and the other seven properties one by one, and GetHashCode mixes the same eight
 * properties, handing the list to ListHash.Of.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// The DataContract attribute makes serialization opt-in, so only the eight DataMember
    /// properties are written, and their JSON keys come from the Name values, not from the C#
    /// names.
    /// </summary>
    [DataContract]
    public class JsonEtatCivilType : IEquatable<JsonEtatCivilType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEtatCivilType" /> class.
        /// </summary>
        /// <param name="prenom">prenom.</param>
        /// <param name="nom">nom.</param>
        /// <param name="codeCommuneNaissance">codeCommuneNaissance.</param>
        /// <param name="dateNaissance">dateNaissance.</param>
        /// <param name="libellePaysNaissance">libellePaysNaissance.</param>
        /// <param name="libelleCommuneNaissance">libelleCommuneNaissance.</param>
        /// <param name="departementNaissance">departementNaissance.</param>
        /// <param name="civilite">civilite.</param>
        public JsonEtatCivilType(List<JsonPrenomEtatCivilType> prenom = default(List<JsonPrenomEtatCivilType>), string nom = default(string), string codeCommuneNaissance = default(string), string dateNaissance = default(string), string libellePaysNaissance = default(string), string libelleCommuneNaissance = default(string), string departementNaissance = default(string), JsonEnumCiviliteImm2048 civilite = default(JsonEnumCiviliteImm2048))
        {
            // The list is stored by reference, so later changes to the caller's list change this
            // object's equality and hash.
            this.Prenom = prenom;
            this.Nom = nom;
            this.CodeCommuneNaissance = codeCommuneNaissance;
            // The birth date is kept as a string and never parsed here, so its format is whatever
            // the caller or the incoming JSON supplied.
            this.DateNaissance = dateNaissance;
            this.LibellePaysNaissance = libellePaysNaissance;
            this.LibelleCommuneNaissance = libelleCommuneNaissance;
            this.DepartementNaissance = departementNaissance;
            this.Civilite = civilite;
        }
        
        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public List<JsonPrenomEtatCivilType> Prenom { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets CodeCommuneNaissance
        /// </summary>
        [DataMember(Name="code-commune-naissance", EmitDefaultValue=false)]
        public string CodeCommuneNaissance { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="date-naissance", EmitDefaultValue=false)]
        public string DateNaissance { get; set; }

        /// <summary>
        /// Gets or Sets LibellePaysNaissance
        /// </summary>
        [DataMember(Name="libelle-pays-naissance", EmitDefaultValue=false)]
        public string LibellePaysNaissance { get; set; }

        /// <summary>
        /// Gets or Sets LibelleCommuneNaissance
        /// </summary>
        [DataMember(Name="libelle-commune-naissance", EmitDefaultValue=false)]
        public string LibelleCommuneNaissance { get; set; }

        /// <summary>
        /// Gets or Sets DepartementNaissance
        /// </summary>
        [DataMember(Name="departement-naissance", EmitDefaultValue=false)]
        public string DepartementNaissance { get; set; }

        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name="civilite", EmitDefaultValue=false)]
        public JsonEnumCiviliteImm2048 Civilite { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one line per property in declaration order; a null value leaves only the
            // label.
            var sb = new StringBuilder();
            sb.Append("class JsonEtatCivilType {\n");
            // A List appends through its ToString, which gives the type name, so the first names
            // themselves do not appear here.
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  CodeCommuneNaissance: ").Append(CodeCommuneNaissance).Append("\n");
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  LibellePaysNaissance: ").Append(LibellePaysNaissance).Append("\n");
            sb.Append("  LibelleCommuneNaissance: ").Append(LibelleCommuneNaissance).Append("\n");
            sb.Append("  DepartementNaissance: ").Append(DepartementNaissance).Append("\n");
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented JSON with the hyphenated keys, for example "code-commune-naissance" for
            // CodeCommuneNaissance; members at their default value are left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is null or not a JsonEtatCivilType becomes null through the as
            // cast and compares unequal.
            return this.Equals(input as JsonEtatCivilType);
        }

        /// <summary>
        /// Returns true if JsonEtatCivilType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEtatCivilType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEtatCivilType input)
        {
            // Protects the reads of input below; null is never equal to an instance.
            if (input == null)
                return false;

            // The first-name lists match when they are the same reference or both non-null with
            // equal elements in the same order, each element compared through its own Equals; a
            // null list never matches an empty one. The other properties match when both are null
            // or equal, and the chain stops at the first difference.
            return 
                (
                    this.Prenom == input.Prenom ||
                    this.Prenom != null &&
                    input.Prenom != null &&
                    this.Prenom.SequenceEqual(input.Prenom)
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.CodeCommuneNaissance == input.CodeCommuneNaissance ||
                    (this.CodeCommuneNaissance != null &&
                    this.CodeCommuneNaissance.Equals(input.CodeCommuneNaissance))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.LibellePaysNaissance == input.LibellePaysNaissance ||
                    (this.LibellePaysNaissance != null &&
                    this.LibellePaysNaissance.Equals(input.LibellePaysNaissance))
                ) && 
                (
                    this.LibelleCommuneNaissance == input.LibelleCommuneNaissance ||
                    (this.LibelleCommuneNaissance != null &&
                    this.LibelleCommuneNaissance.Equals(input.LibelleCommuneNaissance))
                ) && 
                (
                    this.DepartementNaissance == input.DepartementNaissance ||
                    (this.DepartementNaissance != null &&
                    this.DepartementNaissance.Equals(input.DepartementNaissance))
                ) && 
                (
                    this.Civilite == input.Civilite ||
                    (this.Civilite != null &&
                    this.Civilite.Equals(input.Civilite))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running sum with its 59 multiplier can exceed the int range; unchecked lets it
            // wrap rather than throw.
            unchecked // Overflow is fine, just wrap
            {
                // Start value; null properties are skipped rather than mixed in, so they leave the
                // running value unchanged.
                int hashCode = 41;
                // The list's hash comes from ListHash.Of rather than from the list's own
                // GetHashCode, which would depend on the reference; for Equals and GetHashCode to
                // agree, that value must be equal for lists that SequenceEqual treats as equal.
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Prenom);
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.CodeCommuneNaissance != null)
                    hashCode = hashCode * 59 + this.CodeCommuneNaissance.GetHashCode();
                if (this.DateNaissance != null)
                    hashCode = hashCode * 59 + this.DateNaissance.GetHashCode();
                if (this.LibellePaysNaissance != null)
                    hashCode = hashCode * 59 + this.LibellePaysNaissance.GetHashCode();
                if (this.LibelleCommuneNaissance != null)
                    hashCode = hashCode * 59 + this.LibelleCommuneNaissance.GetHashCode();
                if (this.DepartementNaissance != null)
                    hashCode = hashCode * 59 + this.DepartementNaissance.GetHashCode();
                // Civilite is mixed in last, so with only a civility set the result is 41*59 plus
                // its hash, that is 2419 plus its hash before any wrapping.
                if (this.Civilite != null)
                    hashCode = hashCode * 59 + this.Civilite.GetHashCode();
                // Because the hash reads mutable properties, changing one after the object has
                // been stored in a hash-based collection leaves it under its old hash.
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
            // Yields nothing, so IValidatableObject validation never reports an error for any
            // content.
            yield break;
        }
    }
}
