using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonActivite : IEquatable<JsonActivite>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActivite" /> class.
        /// </summary>
        public JsonActivite(Decimal? activiteId = default(Decimal?), string portailUtilisateurId = default(string), string utilisateurId = default(string), Decimal? dossierId = default(Decimal?), string description = default(string), string creationDate = default(string))
        {
            // All six fields default to null. The two user identifiers are strings here, while
            // ActiviteId and DossierId are decimals.
            this.ActiviteId = activiteId;
            this.PortailUtilisateurId = portailUtilisateurId;
            this.UtilisateurId = utilisateurId;
            this.DossierId = dossierId;
            this.Description = description;
            this.CreationDate = creationDate;
        }
        
        /// <summary>
        /// Gets or Sets ActiviteId
        /// </summary>
        [DataMember(Name="activiteId", EmitDefaultValue=false)]
        public Decimal? ActiviteId { get; set; }

        /// <summary>
        /// Gets or Sets PortailUtilisateurId
        /// </summary>
        [DataMember(Name="portailUtilisateurId", EmitDefaultValue=false)]
        public string PortailUtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public Decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActivite {\n");
            sb.Append("  ActiviteId: ").Append(ActiviteId).Append("\n");
            sb.Append("  PortailUtilisateurId: ").Append(PortailUtilisateurId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are the camelCase DataMember names, and null fields are left out. A freshly
            // constructed instance therefore serializes to "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument not typed as JsonActivite, including null, yields false rather than an
            // exception.
            return this.Equals(input as JsonActivite);
        }

        /// <summary>
        /// Returns true if JsonActivite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActivite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActivite input)
        {
            if (input == null)
                return false;

            // The string identifiers compare case-sensitively, so "ABC" and "abc" are different
            // users. CreationDate compares as text, not as a point in time.
            return 
                (
                    this.ActiviteId == input.ActiviteId ||
                    (this.ActiviteId != null &&
                    this.ActiviteId.Equals(input.ActiviteId))
                ) && 
                (
                    this.PortailUtilisateurId == input.PortailUtilisateurId ||
                    (this.PortailUtilisateurId != null &&
                    this.PortailUtilisateurId.Equals(input.PortailUtilisateurId))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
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
                // With every field null the hash is 41. With only DossierId set it is 2419 plus
                // DossierId.GetHashCode(). Any field that Equals compares must also be folded in
                // here.
                int hashCode = 41;
                // A null field is skipped rather than hashed, which keeps equal instances on equal
                // hashes.
                if (this.ActiviteId != null)
                    hashCode = hashCode * 59 + this.ActiviteId.GetHashCode();
                if (this.PortailUtilisateurId != null)
                    hashCode = hashCode * 59 + this.PortailUtilisateurId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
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
            // No field is required, and no format is checked on CreationDate, so every instance
            // passes.
            yield break;
        }
    }

}
