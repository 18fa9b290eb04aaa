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
    /// Four yes/no answers, each a JsonEnumOuiNon. JSON names come from the DataMember attributes,
    /// and an answer equal to its type's default is left out of the JSON.
    /// </summary>
    [DataContract]
    public class JsonNonResidencePrincipale : IEquatable<JsonNonResidencePrincipale>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonNonResidencePrincipale" /> class.
        /// </summary>
        /// <param name="reemploiAchatResidencePrincipale">reemploiAchatResidencePrincipale.</param>
        /// <param name="retraite">retraite.</param>
        /// <param name="invalide">invalide.</param>
        /// <param name="donationSuccession">donationSuccession.</param>
        public JsonNonResidencePrincipale(JsonEnumOuiNon reemploiAchatResidencePrincipale = default, JsonEnumOuiNon retraite = default, JsonEnumOuiNon invalide = default, JsonEnumOuiNon donationSuccession = default)
        {
            // An omitted argument keeps the default of JsonEnumOuiNon, and with EmitDefaultValue
            // false that answer is then not written to JSON.
            ReemploiAchatResidencePrincipale = reemploiAchatResidencePrincipale;
            Retraite = retraite;
            Invalide = invalide;
            DonationSuccession = donationSuccession;
        }
        #region Properties
        /// <summary>
        /// Gets or Sets ReemploiAchatResidencePrincipale
        /// </summary>
        [DataMember(Name = "reemploiAchatResidencePrincipale", EmitDefaultValue = false)]
        public JsonEnumOuiNon ReemploiAchatResidencePrincipale { get; set; }
        /// <summary>
        /// Gets or Sets Retraite
        /// </summary>
        [DataMember(Name = "retraite", EmitDefaultValue = false)]
        public JsonEnumOuiNon Retraite { get; set; }
        /// <summary>
        /// Gets or Sets Invalide
        /// </summary>
        [DataMember(Name = "invalide", EmitDefaultValue = false)]
        public JsonEnumOuiNon Invalide { get; set; }
        /// <summary>
        /// Gets or Sets DonationSuccession
        /// </summary>
        [DataMember(Name = "donationSuccession", EmitDefaultValue = false)]
        public JsonEnumOuiNon DonationSuccession { get; set; }
        #endregion

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonNonResidencePrincipale {\n");
            // Each answer prints through JsonEnumOuiNon's own ToString.
            sb.Append("  ReemploiAchatResidencePrincipale: ").Append(ReemploiAchatResidencePrincipale).Append("\n");
            sb.Append("  Retraite: ").Append(Retraite).Append("\n");
            sb.Append("  Invalide: ").Append(Invalide).Append("\n");
            sb.Append("  DonationSuccession: ").Append(DonationSuccession).Append("\n");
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
            return this.Equals(input as JsonNonResidencePrincipale);
        }

        /// <summary>
        /// Returns true if JsonNonResidencePrincipale instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonNonResidencePrincipale to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonNonResidencePrincipale input)
        {
            if (input == null)
                return false;

            // All four answers must match pairwise using JsonEnumOuiNon's equality. Two nulls
            // count as equal, so one differing answer makes the objects unequal.
            return 
                (
                    this.ReemploiAchatResidencePrincipale == input.ReemploiAchatResidencePrincipale ||
                    (this.ReemploiAchatResidencePrincipale != null &&
                    this.ReemploiAchatResidencePrincipale.Equals(input.ReemploiAchatResidencePrincipale))
                ) && 
                (
                    this.Retraite == input.Retraite ||
                    (this.Retraite != null &&
                    this.Retraite.Equals(input.Retraite))
                ) && 
                (
                    this.Invalide == input.Invalide ||
                    (this.Invalide != null &&
                    this.Invalide.Equals(input.Invalide))
                ) && 
                (
                    this.DonationSuccession == input.DonationSuccession ||
                    (this.DonationSuccession != null &&
                    this.DonationSuccession.Equals(input.DonationSuccession))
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
                // Each answer not null is folded in property order, so with all four set the hash
                // is ((((41 * 59 + a) * 59 + b) * 59 + c) * 59 + d), wrapping on overflow.
                // Changing an answer while the object is a dictionary key or set member strands
                // the entry.
                int hashCode = 41;
                if (this.ReemploiAchatResidencePrincipale != null)
                    hashCode = hashCode * 59 + this.ReemploiAchatResidencePrincipale.GetHashCode();
                if (this.Retraite != null)
                    hashCode = hashCode * 59 + this.Retraite.GetHashCode();
                if (this.Invalide != null)
                    hashCode = hashCode * 59 + this.Invalide.GetHashCode();
                if (this.DonationSuccession != null)
                    hashCode = hashCode * 59 + this.DonationSuccession.GetHashCode();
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
            // No checks run, so any combination of answers passes validation.
            yield break;
        }
    }
}
