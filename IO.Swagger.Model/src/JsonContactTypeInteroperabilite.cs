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
    /// Contact record in the interoperability format. Fonction, Civilite, Prenom, Nom and
    /// Commentaires are typed object, so they hold whatever the deserializer produced, and their
    /// equality depends on that runtime type's own Equals. The address, email and telephone parts
    /// are lists.
    /// </summary>
    [DataContract]
    public class JsonContactTypeInteroperabilite : IEquatable<JsonContactTypeInteroperabilite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonContactTypeInteroperabilite" /> class.
        /// </summary>
        /// <param name="fonction">fonction.</param>
        /// <param name="civilite">civilite.</param>
        /// <param name="prenom">prenom.</param>
        /// <param name="nom">nom.</param>
        /// <param name="adresse">adresse.</param>
        /// <param name="email">email.</param>
        /// <param name="telephone">telephone.</param>
        /// <param name="commentaires">commentaires.</param>
        public JsonContactTypeInteroperabilite(object fonction = default(object), object civilite = default(object), object prenom = default(object), object nom = default(object), List<JsonAdresseTypeInteroperabilite> adresse = default(List<JsonAdresseTypeInteroperabilite>), List<JsonEmail> email = default(List<JsonEmail>), List<JsonTelephone> telephone = default(List<JsonTelephone>), object commentaires = default(object))
        {
            // Lists are stored by reference rather than copied. Changing a list after construction
            // changes this contact, and so changes its JSON and its equality result.
            this.Fonction = fonction;
            this.Civilite = civilite;
            this.Prenom = prenom;
            this.Nom = nom;
            this.Adresse = adresse;
            this.Email = email;
            this.Telephone = telephone;
            this.Commentaires = commentaires;
        }
        
        /// <summary>
        /// Gets or Sets Fonction
        /// </summary>
        [DataMember(Name="fonction", EmitDefaultValue=false)]
        public object Fonction { get; set; }

        /// <summary>
        /// Gets or Sets Civilite
        /// </summary>
        [DataMember(Name="civilite", EmitDefaultValue=false)]
        public object Civilite { get; set; }

        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public object Prenom { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public object Nom { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public List<JsonAdresseTypeInteroperabilite> Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="email", EmitDefaultValue=false)]
        public List<JsonEmail> Email { get; set; }

        /// <summary>
        /// Gets or Sets Telephone
        /// </summary>
        [DataMember(Name="telephone", EmitDefaultValue=false)]
        public List<JsonTelephone> Telephone { get; set; }

        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public object Commentaires { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonContactTypeInteroperabilite {\n");
            sb.Append("  Fonction: ").Append(Fonction).Append("\n");
            sb.Append("  Civilite: ").Append(Civilite).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // StringBuilder.Append on a List prints the list's type name, not its elements.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Telephone: ").Append(Telephone).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members and null lists are left out. An empty list is still written, as [].
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonContactTypeInteroperabilite);
        }

        /// <summary>
        /// Returns true if JsonContactTypeInteroperabilite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonContactTypeInteroperabilite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonContactTypeInteroperabilite input)
        {
            if (input == null)
                return false;

            // The object-typed members use the stored value's own Equals. The lists compare
            // element by element, in order, with each element's Equals: [a, b] does not match [b,
            // a]. A null list matches only another null list, so an empty list and a null list
            // differ.
            return 
                (
                    this.Fonction == input.Fonction ||
                    (this.Fonction != null &&
                    this.Fonction.Equals(input.Fonction))
                ) && 
                (
                    this.Civilite == input.Civilite ||
                    (this.Civilite != null &&
                    this.Civilite.Equals(input.Civilite))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    this.Adresse != null &&
                    input.Adresse != null &&
                    this.Adresse.SequenceEqual(input.Adresse)
                ) && 
                (
                    this.Email == input.Email ||
                    this.Email != null &&
                    input.Email != null &&
                    this.Email.SequenceEqual(input.Email)
                ) && 
                (
                    this.Telephone == input.Telephone ||
                    this.Telephone != null &&
                    input.Telephone != null &&
                    this.Telephone.SequenceEqual(input.Telephone)
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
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
                // The hash starts at 41, and each non-null member multiplies it by 59 and adds its
                // own hash (for a list, a hash of its elements in order), in declaration order.
                // With only Nom set, to a value whose hash is h,
                // the result is 2419 + h.
                int hashCode = 41;
                if (this.Fonction != null)
                    hashCode = hashCode * 59 + this.Fonction.GetHashCode();
                if (this.Civilite != null)
                    hashCode = hashCode * 59 + this.Civilite.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Adresse);
                if (this.Email != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Email);
                if (this.Telephone != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Telephone);
                if (this.Commentaires != null)
                    hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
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
            // No constraints are declared, so validation always returns nothing.
            yield break;
        }
    }
}
