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
    /// JsonDepotVirementFilter
    /// </summary>
    [DataContract]
    public class JsonDepotVirementFilter : IEquatable<JsonDepotVirementFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotVirementFilter" /> class.
        /// </summary>
        /// <param name="depotId">depotId.</param>
        /// <param name="version">version.</param>
        public JsonDepotVirementFilter(decimal? depotId = default(decimal?), string version = default(string))
        {
            // Criteria for looking up the transfers of a deposit. Both are optional, and leaving
            // one null omits it from the JSON.
            this.DepotId = depotId;
            this.Version = version;
        }
        
        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null criteria print as empty values after their labels.
            var sb = new StringBuilder();
            sb.Append("class JsonDepotVirementFilter {\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // EmitDefaultValue=false drops null criteria, so a filter with nothing set serialises
            // to {}, and one with only DepotId set to 7 gives an object holding just depotId.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonDepotVirementFilter);
        }

        /// <summary>
        /// Returns true if JsonDepotVirementFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotVirementFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotVirementFilter input)
        {
            if (input == null)
                return false;

            // Two filters match when each criterion is either null on both sides or equal. Version
            // compares ordinally and case-sensitively.
            return 
                (
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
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
                // An empty filter hashes to 41. With only DepotId set to hash h the result is 41 *
                // 59 + h = 2419 + h, and Version then adds in the same way.
                int hashCode = 41;
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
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
            // No checks are made, so an empty filter passes validation here.
            yield break;
        }
    }

}
