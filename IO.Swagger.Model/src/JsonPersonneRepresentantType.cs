using System.Linq;
using System.Text;
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace IO.Swagger.Model {
    /// <summary>
    /// Possède les informations de la personne morale représentant le demandeur.
    /// </summary>
    [DataContract]
    public class JsonPersonneRepresentantType : IEquatable<JsonPersonneRepresentantType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneRepresentantType" /> class.
        /// </summary>
        public JsonPersonneRepresentantType(string qualite = null, JsonEtatCivilPersonneRepresentantType etatCivil = null, JsonAdresseType adresse = null, string id = null)
        {
            // No argument is checked. Nulls are stored as given and are left out of the JSON,
            // because every member has EmitDefaultValue=false.
            this.Qualite = qualite;
            this.EtatCivil = etatCivil;
            this.Adresse = adresse;
            this.Id = id;
        }
        
        /// <summary>
        /// Gets or Sets Qualite
        /// </summary>
        [DataMember(Name="Qualite", EmitDefaultValue=false)]
        public string Qualite { get; set; }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="EtatCivil", EmitDefaultValue=false)]
        public JsonEtatCivilPersonneRepresentantType EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="Adresse", EmitDefaultValue=false)]
        public JsonAdresseType Adresse { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, so its line ends right after the colon. EtatCivil and
            // Adresse print through their own ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneRepresentantType {\n");
            sb.Append("  Qualite: ").Append(Qualite).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft takes member names from the DataMember attributes. Id is written as "id",
            // while the other members keep their capitalised names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or an object of another type, into null, and the typed
            // overload answers that with false.
            return this.Equals(input as JsonPersonneRepresentantType);
        }

        /// <summary>
        /// Returns true if JsonPersonneRepresentantType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneRepresentantType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneRepresentantType input)
        {
            if (input == null)
                return false;

            // A member pair counts as equal when both sides are null or both hold equal values. A
            // null on one side only makes the pair unequal.
            return 
                (
                    this.Qualite == input.Qualite ||
                    (this.Qualite != null &&
                    this.Qualite.Equals(input.Qualite))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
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
                // The hash starts at 41 and is multiplied by 59 before each set member is added,
                // in declaration order; null members are skipped. With all members null the hash
                // is 41. With only Qualite set to a string hashing to h, it is 41 * 59 + h = 2419
                // + h. Any member added to Equals must be added here too, so equal instances keep
                // equal hashes.
                int hashCode = 41;
                if (this.Qualite != null)
                    hashCode = hashCode * 59 + this.Qualite.GetHashCode();
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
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
            // No result is ever yielded, so every instance passes validation. The explicit
            // implementation is reached only through IValidatableObject.
            yield break;
        }
    }
}
