using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Wraps a string-keyed map of JsonD2048IMM values. The map is stored by reference, and a null
    /// map is left out of the JSON.
    /// </summary>
    [DataContract]
    public class JsonDepotD2048IMMWrapper :  IEquatable<JsonDepotD2048IMMWrapper>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotD2048IMMWrapper" /> class.
        /// </summary>
        /// <param name="depotD2048IMMMap">DepotD2048IMMMap.</param>
        public JsonDepotD2048IMMWrapper(Dictionary<string, JsonD2048IMM> depotD2048IMMMap = null)
        {
            this.DepotD2048IMMMap = depotD2048IMMMap;
        }
        
        /// <summary>
        /// Gets or Sets DepotD2048IMMMap
        /// </summary>
        [DataMember(Name="depotD2048IMMMap", EmitDefaultValue=false)]
        public Dictionary<string, JsonD2048IMM> DepotD2048IMMMap { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDepotD2048IMMWrapper {\n");
            // Dictionary.ToString yields the type name, so the entries themselves do not appear in
            // this text.
            sb.Append("  DepotD2048IMMMap: ").Append(DepotD2048IMMMap).Append("\n");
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
            return this.Equals(input as JsonDepotD2048IMMWrapper);
        }
        /// <summary>
        /// Returns true if JsonDepotD2048IMMWrapper instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotD2048IMMWrapper to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotD2048IMMWrapper input)
        {
            if (input == null)
                return false;

            // Both maps null counts as equal. Otherwise the maps are compared pair by pair in
            // enumeration order, using default key and value equality. An empty map equals another
            // empty map but never a null one.
            return 
                (
                    this.DepotD2048IMMMap == input.DepotD2048IMMMap ||
                    this.DepotD2048IMMMap != null &&
                    input.DepotD2048IMMMap != null &&
                    this.DepotD2048IMMMap.SequenceEqual(input.DepotD2048IMMMap)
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
                int hashCode = 41;
                if (this.DepotD2048IMMMap != null)
                    hashCode = hashCode * 59 + this.DepotD2048IMMMap.Aggregate(0, (h, item) => h + (item.Key.GetHashCode() ^ (item.Value == null ? 0 : item.Value.GetHashCode())));
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

}
