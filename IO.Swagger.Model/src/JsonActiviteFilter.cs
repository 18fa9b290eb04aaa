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
    public partial class JsonActiviteFilter : IEquatable<JsonActiviteFilter>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActiviteFilter" /> class.
        /// </summary>
        public JsonActiviteFilter(Decimal? portailUtilisateurId = default(Decimal?), string utilisateurId = default(string), Decimal? dossierId = default(Decimal?), string description = default(string), string creationDate = default(string))
        {
            // Every criterion defaults to null. PortailUtilisateurId is a decimal here, unlike the
            // string of the same name on JsonActivite, so its values do not assign across between
            // the two without conversion. There is no ActiviteId criterion.
            this.PortailUtilisateurId = portailUtilisateurId;
            this.UtilisateurId = utilisateurId;
            this.DossierId = dossierId;
            this.Description = description;
            this.CreationDate = creationDate;
        }
        
        /// <summary>
        /// Gets or Sets PortailUtilisateurId
        /// </summary>
        [DataMember(Name="portailUtilisateurId", EmitDefaultValue=false)]
        public Decimal? PortailUtilisateurId { get; set; }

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
            sb.Append("class JsonActiviteFilter {\n");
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
            // A criterion left null is absent from the JSON rather than sent as null, so a filter
            // with nothing set serializes to "{}". Zero and the empty string are still sent.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonActiviteFilter);
        }

        /// <summary>
        /// Returns true if JsonActiviteFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActiviteFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActiviteFilter input)
        {
            if (input == null)
                return false;

            // Two filters are equal only when every criterion matches. Null matches only null, so
            // an empty string is not equal to an unset criterion.
            return 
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
                // With no criterion set the hash is 41. With only DossierId set it is 2419 plus
                // DossierId.GetHashCode().
                int hashCode = 41;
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
            // No criterion is required, so a filter with nothing set passes.
            yield break;
        }
    }

}
