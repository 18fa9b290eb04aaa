using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Notary with name, city, CRPCEN code and contacts. A null member is omitted from the JSON, so
    /// a null Contact writes no "contact" key, while an empty list writes an empty array.
    /// </summary>
    [DataContract]
    public class JsonNotaireTypeInteroperabilite : IEquatable<JsonNotaireTypeInteroperabilite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNotaireTypeInteroperabilite" /> class.
        /// </summary>
        /// <param name="prenom">prenom.</param>
        /// <param name="nom">nom.</param>
        /// <param name="ville">ville.</param>
        /// <param name="codeCRPCEN">codeCRPCEN.</param>
        /// <param name="contact">contact.</param>
        public JsonNotaireTypeInteroperabilite(string prenom = null, string nom = null, string ville = null, string codeCRPCEN = null, List<JsonContactTypeInteroperabilite> contact = null)
        {
            Prenom = prenom;
            Nom = nom;
            Ville = ville;
            CodeCRPCEN = codeCRPCEN;
            // The caller's list is stored by reference, not copied, so entries later added or
            // removed through that list show up here and change the result of Equals.
            Contact = contact;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets Prenom
        /// </summary>
        [DataMember(Name = "prenom", EmitDefaultValue = false)]
        public string Prenom { get; set; }
        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name = "nom", EmitDefaultValue = false)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets Ville
        /// </summary>
        [DataMember(Name = "ville", EmitDefaultValue = false)]
        public string Ville { get; set; }
        /// <summary>
        /// Gets or Sets CodeCRPCEN
        /// </summary>
        [DataMember(Name = "codeCRPCEN", EmitDefaultValue = false)]
        public string CodeCRPCEN { get; set; }
        /// <summary>
        /// Gets or Sets Contact
        /// </summary>
        [DataMember(Name = "contact", EmitDefaultValue = false)]
        public List<JsonContactTypeInteroperabilite> Contact { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNotaireTypeInteroperabilite {\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  CodeCRPCEN: ").Append(CodeCRPCEN).Append("\n");
            // Contact prints as the List type name, not its entries. ToJson shows the entries.
            sb.Append("  Contact: ").Append(Contact).Append("\n");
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
            // A null argument or one of another type becomes null through "as" and compares
            // unequal.
            return this.Equals(input as JsonNotaireTypeInteroperabilite);
        }

        /// <summary>
        /// Returns true if JsonNotaireTypeInteroperabilite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNotaireTypeInteroperabilite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNotaireTypeInteroperabilite input)
        {
            if (input == null)
                return false;

            // Names, city and code compare ordinally and case-sensitively. Contacts must match
            // element by element in the same order, using each contact's Equals, so [a, b] and [b,
            // a] differ. A null list equals only null, so null and an empty list are unequal.
            return 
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
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.CodeCRPCEN == input.CodeCRPCEN ||
                    (this.CodeCRPCEN != null &&
                    this.CodeCRPCEN.Equals(input.CodeCRPCEN))
                ) && 
                (
                    this.Contact == input.Contact ||
                    this.Contact != null &&
                    input.Contact != null &&
                    this.Contact.SequenceEqual(input.Contact)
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
                // Each non-null member is folded in as hash * 59 + memberHash in declaration
                // order, so a notary with no members set hashes to 41. Changing a member while the
                // object is a dictionary key or set member strands the entry.
                int hashCode = 41;
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.CodeCRPCEN != null)
                    hashCode = hashCode * 59 + this.CodeCRPCEN.GetHashCode();
                if (this.Contact != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Contact);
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
            // No checks run, so CodeCRPCEN and the contact list are accepted in any form, null
            // included.
            yield break;
        }
    }
}
