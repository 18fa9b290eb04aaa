using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonHistoriqueFilter
    /// </summary>
    [DataContract]
    public class JsonHistoriqueFilter : IEquatable<JsonHistoriqueFilter>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets NombreResultats
        /// </summary>
        [DataMember(Name="nombreResultats", EmitDefaultValue=false)]
        public int? NombreResultats { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonHistoriqueFilter" /> class.
        /// </summary>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="type">type.</param>
        /// <param name="externeId">externeId.</param>
        /// <param name="sousType">sousType.</param>
        public JsonHistoriqueFilter(string utilisateurId = default(string), JsonTypeHistorique type = default(JsonTypeHistorique), decimal? externeId = default(decimal?), JsonSousType sousType = default(JsonSousType))
        {
            // NombreResultats is not a constructor parameter, so it stays null until it is set
            // through its property.
            this.UtilisateurId = utilisateurId;
            this.Type = type;
            this.ExterneId = externeId;
            this.SousType = sousType;
        }
        
        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeHistorique Type { get; set; }
        /// <summary>
        /// Gets or Sets ExterneId
        /// </summary>
        [DataMember(Name="externeId", EmitDefaultValue=false)]
        public decimal? ExterneId { get; set; }
        /// <summary>
        /// Gets or Sets SousType
        /// </summary>
        [DataMember(Name="sousType", EmitDefaultValue=false)]
        public JsonSousType SousType { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the four constructor fields are printed. NombreResultats does not appear here.
            var sb = new StringBuilder();
            sb.Append("class JsonHistoriqueFilter {\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  ExterneId: ").Append(ExterneId).Append("\n");
            sb.Append("  SousType: ").Append(SousType).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // NombreResultats also carries [DataMember], so it is written to the JSON when set
            // even though ToString omits it. Null members are left out, so an unset criterion is
            // absent from the serialised body.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonHistoriqueFilter);
        }

        /// <summary>
        /// Returns true if JsonHistoriqueFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonHistoriqueFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonHistoriqueFilter input)
        {
            if (input == null)
                return false;

            // Compares UtilisateurId, Type, ExterneId and SousType. Each matches when both sides
            // are null or the values are equal, and text compares case-sensitively.
            return 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.ExterneId == input.ExterneId ||
                    (this.ExterneId != null &&
                    this.ExterneId.Equals(input.ExterneId))
                ) && 
                (
                    this.SousType == input.SousType ||
                    (this.SousType != null &&
                    this.SousType.Equals(input.SousType))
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
                // Uses the same four members as Equals, so equal filters give equal codes.
                // Example: with only ExterneId set, hashing to h, the result is 41 * 59 + h = 2419
                // + h.
                int hashCode = 41;
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.ExterneId != null)
                    hashCode = hashCode * 59 + this.ExterneId.GetHashCode();
                if (this.SousType != null)
                    hashCode = hashCode * 59 + this.SousType.GetHashCode();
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
            // Nothing is checked, and that includes NombreResultats, an int? with no range
            // enforced here.
            yield break;
        }
    }
}
