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
    /// Holds one summary and a list of filings. The JSON keys contain hyphens, which cannot be C#
    /// identifiers, so the DataMember names map them to these properties.
    /// </summary>
    [DataContract]
    public class JsonD2048IMM : IEquatable<JsonD2048IMM>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonD2048IMM" /> class.
        /// </summary>
        /// <param name="synthese2048IMM">Synthese2048IMM.</param>
        /// <param name="depot2048IMM">Depot2048IMM.</param>
        public JsonD2048IMM(JsonSynthese2048IMMType synthese2048IMM = null, List<JsonDepot2048IMMType> depot2048IMM = null)
        {
            // The list is stored as given, so later changes the caller makes to it show in this
            // instance.
            this.Synthese2048IMM = synthese2048IMM;
            this.Depot2048IMM = depot2048IMM;
        }
        
        /// <summary>
        /// Gets or Sets Synthese2048IMM
        /// </summary>
        [DataMember(Name="synthese-2048-IMM", EmitDefaultValue=false)]
        public JsonSynthese2048IMMType Synthese2048IMM { get; set; }

        /// <summary>
        /// Gets or Sets Depot2048IMM
        /// </summary>
        [DataMember(Name="depot-2048-IMM", EmitDefaultValue=false)]
        public List<JsonDepot2048IMMType> Depot2048IMM { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonD2048IMM {\n");
            sb.Append("  Synthese2048IMM: ").Append(Synthese2048IMM).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name, not its
            // elements; use ToJson to see them.
            sb.Append("  Depot2048IMM: ").Append(Depot2048IMM).Append("\n");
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
            return this.Equals(obj as JsonD2048IMM);
        }

        /// <summary>
        /// Returns true if JsonD2048IMM instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonD2048IMM to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonD2048IMM other)
        {
            if (other == null)
                return false;

            // Synthese2048IMM falls back to the summary type's own Equals. The filing lists are
            // compared element by element in order. Two empty lists are equal, a null list never
            // equals an empty one, and the same filings in another order are unequal.
            return 
                (
                    this.Synthese2048IMM == other.Synthese2048IMM ||
                    this.Synthese2048IMM != null &&
                    this.Synthese2048IMM.Equals(other.Synthese2048IMM)
                ) && 
                (
                    this.Depot2048IMM == other.Depot2048IMM ||
                    this.Depot2048IMM != null &&
                    other.Depot2048IMM != null &&
                    this.Depot2048IMM.SequenceEqual(other.Depot2048IMM)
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
                int hash = 41;
                if (this.Synthese2048IMM != null)
                    hash = hash * 59 + this.Synthese2048IMM.GetHashCode();
                if (this.Depot2048IMM != null)
                    hash = hash * 59 + ListHash.Of(this.Depot2048IMM);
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
            yield break;
        }
    }
}
