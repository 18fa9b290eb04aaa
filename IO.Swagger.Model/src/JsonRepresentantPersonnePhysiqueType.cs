using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Natural-person representant. DateNaissance is kept as a string, so no date parsing or format
    /// check happens here.
    /// </summary>
    [DataContract]
    public class JsonRepresentantPersonnePhysiqueType : IEquatable<JsonRepresentantPersonnePhysiqueType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRepresentantPersonnePhysiqueType" /> class.
        /// </summary>
        /// <param name="nom">Nom.</param>
        /// <param name="prenom">Prenom.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="dateNaissance">DateNaissance.</param>
        /// <param name="communeNaissance">CommuneNaissance.</param>
        /// <param name="libellePaysNaissance">LibellePaysNaissance.</param>
        public JsonRepresentantPersonnePhysiqueType(string nom = default(string), List<JsonPrenomEtatCivilType> prenom = default(List<JsonPrenomEtatCivilType>), JsonAdresseTypeImm2048 adresse = default(JsonAdresseTypeImm2048), string dateNaissance = default(string), string communeNaissance = default(string), string libellePaysNaissance = default(string))
        {
            this.Nom = nom;
            // The first-name list is stored by reference, not copied. Adding to or removing from
            // the caller's list afterwards changes this object and its equality.
            this.Prenom = prenom;
            this.Adresse = adresse;
            this.DateNaissance = dateNaissance;
            this.CommuneNaissance = communeNaissance;
            this.LibellePaysNaissance = libellePaysNaissance;
        }
        
        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public List<JsonPrenomEtatCivilType> Prenom { get; set; }
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeImm2048 Adresse { get; set; }
        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="date-naissance", EmitDefaultValue=false)]
        public string DateNaissance { get; set; }
        /// <summary>
        /// Gets or Sets CommuneNaissance
        /// </summary>
        [DataMember(Name="commune-naissance", EmitDefaultValue=false)]
        public string CommuneNaissance { get; set; }
        /// <summary>
        /// Gets or Sets LibellePaysNaissance
        /// </summary>
        [DataMember(Name="libelle-pays-naissance", EmitDefaultValue=false)]
        public string LibellePaysNaissance { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonRepresentantPersonnePhysiqueType {\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name, not the
            // first names.
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  CommuneNaissance: ").Append(CommuneNaissance).Append("\n");
            sb.Append("  LibellePaysNaissance: ").Append(LibellePaysNaissance).Append("\n");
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
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as JsonRepresentantPersonnePhysiqueType);
        }

        /// <summary>
        /// Returns true if JsonRepresentantPersonnePhysiqueType instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonRepresentantPersonnePhysiqueType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRepresentantPersonnePhysiqueType other)
        {
            if (other == null)
                return false;

            // Two Prenom lists match only when both are null, or both are non-null with the same
            // count and order and items equal by their own Equals. An empty list does not equal
            // null.
            return 
                (
                    this.Nom == other.Nom ||
                    this.Nom != null &&
                    this.Nom.Equals(other.Nom)
                ) && 
                (
                    this.Prenom == other.Prenom ||
                    this.Prenom != null &&
                    other.Prenom != null &&
                    this.Prenom.SequenceEqual(other.Prenom)
                ) && 
                (
                    this.Adresse == other.Adresse ||
                    this.Adresse != null &&
                    this.Adresse.Equals(other.Adresse)
                ) && 
                (
                    this.DateNaissance == other.DateNaissance ||
                    this.DateNaissance != null &&
                    this.DateNaissance.Equals(other.DateNaissance)
                ) && 
                (
                    this.CommuneNaissance == other.CommuneNaissance ||
                    this.CommuneNaissance != null &&
                    this.CommuneNaissance.Equals(other.CommuneNaissance)
                ) && 
                (
                    this.LibellePaysNaissance == other.LibellePaysNaissance ||
                    this.LibellePaysNaissance != null &&
                    this.LibellePaysNaissance.Equals(other.LibellePaysNaissance)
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
                // Seed 41 and factor 59, as in the other models. With only Nom set to a string
                // hashing to h, the result is 2419 + h. String hashes can vary between processes.
                int hash = 41;
                if (this.Nom != null)
                    hash = hash * 59 + this.Nom.GetHashCode();
                if (this.Prenom != null)
                    hash = hash * 59 + ListHash.Of(this.Prenom);
                if (this.Adresse != null)
                    hash = hash * 59 + this.Adresse.GetHashCode();
                if (this.DateNaissance != null)
                    hash = hash * 59 + this.DateNaissance.GetHashCode();
                if (this.CommuneNaissance != null)
                    hash = hash * 59 + this.CommuneNaissance.GetHashCode();
                if (this.LibellePaysNaissance != null)
                    hash = hash * 59 + this.LibellePaysNaissance.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No validation rules, so any name, list or date string is accepted.
            yield break;
        }
    }
}
