using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Criteria filter. A member left null is omitted from the JSON, so a request carries only the
    /// members that were set.
    /// </summary>
    [DataContract]
    public class JsonCritereFilter : IEquatable<JsonCritereFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCritereFilter" /> class.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="numeroReponse">NumeroReponse.</param>
        /// <param name="listeSelectionCritereId">ListeSelectionCritereId.</param>
        /// <param name="obligatoire">Obligatoire.</param>
        /// <param name="desactive">Desactive.</param>
        /// <param name="dossierId">DossierId.</param>
        public JsonCritereFilter(JsonType type = default(JsonType), decimal? numeroReponse = null, decimal? listeSelectionCritereId = null, bool? obligatoire = null, bool? desactive = null, decimal? dossierId = null)
        {
            // Type is not nullable. When it holds its type's default it is also left out of the
            // JSON, so that value cannot be sent explicitly.
            this.Type = type;
            this.NumeroReponse = numeroReponse;
            this.ListeSelectionCritereId = listeSelectionCritereId;
            this.Obligatoire = obligatoire;
            this.Desactive = desactive;
            this.DossierId = dossierId;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonType Type { get; set; }

        /// <summary>
        /// Gets or Sets NumeroReponse
        /// </summary>
        [DataMember(Name="numeroReponse", EmitDefaultValue=false)]
        public decimal? NumeroReponse { get; set; }

        /// <summary>
        /// Gets or Sets ListeSelectionCritereId
        /// </summary>
        [DataMember(Name="listeSelectionCritereId", EmitDefaultValue=false)]
        public decimal? ListeSelectionCritereId { get; set; }

        /// <summary>
        /// Gets or Sets Obligatoire
        /// </summary>
        [DataMember(Name="obligatoire", EmitDefaultValue=false)]
        public bool? Obligatoire { get; set; }

        /// <summary>
        /// Gets or Sets Desactive
        /// </summary>
        [DataMember(Name="desactive", EmitDefaultValue=false)]
        public bool? Desactive { get; set; }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members print as an empty value after their label.
            var sb = new StringBuilder();
            sb.Append("class JsonCritereFilter {\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  NumeroReponse: ").Append(NumeroReponse).Append("\n");
            sb.Append("  ListeSelectionCritereId: ").Append(ListeSelectionCritereId).Append("\n");
            sb.Append("  Obligatoire: ").Append(Obligatoire).Append("\n");
            sb.Append("  Desactive: ").Append(Desactive).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output is indented and uses the DataMember names. Desactive set to false is written,
            // and only null is dropped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // The `as` cast turns null and objects of other types into a null argument, which the
            // typed overload rejects.
            return this.Equals(obj as JsonCritereFilter);
        }

        /// <summary>
        /// Returns true if JsonCritereFilter instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonCritereFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCritereFilter other)
        {
            if (other == null)
                return false;

            // Each member matches when both are null or both hold equal values. A null
            // NumeroReponse never equals a set one.
            return 
                (
                    this.Type == other.Type ||
                    this.Type.Equals(other.Type)
                ) && 
                (
                    this.NumeroReponse == other.NumeroReponse ||
                    this.NumeroReponse != null &&
                    this.NumeroReponse.Equals(other.NumeroReponse)
                ) && 
                (
                    this.ListeSelectionCritereId == other.ListeSelectionCritereId ||
                    this.ListeSelectionCritereId != null &&
                    this.ListeSelectionCritereId.Equals(other.ListeSelectionCritereId)
                ) && 
                (
                    this.Obligatoire == other.Obligatoire ||
                    this.Obligatoire != null &&
                    this.Obligatoire.Equals(other.Obligatoire)
                ) && 
                (
                    this.Desactive == other.Desactive ||
                    this.Desactive != null &&
                    this.Desactive.Equals(other.Desactive)
                ) && 
                (
                    this.DossierId == other.DossierId ||
                    this.DossierId != null &&
                    this.DossierId.Equals(other.DossierId)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the running product wrap instead of throwing under a checked build.
            unchecked // Overflow is fine, just wrap
            {
                int hash = 41;
                // Type always adds a term. With only Type set, the hash is 41 * 59 + Type's hash,
                // that is 2419 + Type's hash.
                hash = hash * 59 + this.Type.GetHashCode();
                if (this.NumeroReponse != null)
                    hash = hash * 59 + this.NumeroReponse.GetHashCode();
                if (this.ListeSelectionCritereId != null)
                    hash = hash * 59 + this.ListeSelectionCritereId.GetHashCode();
                if (this.Obligatoire != null)
                    hash = hash * 59 + this.Obligatoire.GetHashCode();
                if (this.Desactive != null)
                    hash = hash * 59 + this.Desactive.GetHashCode();
                if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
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
            // There are no checks, so any combination of members passes validation.
            yield break;
        }
    }
}
