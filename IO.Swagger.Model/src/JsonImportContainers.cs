using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonImportContainers
    /// </summary>
    [DataContract]
    public class JsonImportContainers : IEquatable<JsonImportContainers>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImportContainers" /> class.
        /// </summary>
        /// <param name="containers">containers.</param>
        /// <param name="listContainer">listContainer.</param>
        public JsonImportContainers(List<JsonImportContainer> containers = default(List<JsonImportContainer>), List<JsonImportContainer> listContainer = default(List<JsonImportContainer>))
        {
            // Both lists are kept by reference as passed, and either may be null.
            this.Containers = containers;
            this.ListContainer = listContainer;
        }
        
        /// <summary>
        /// Gets or Sets Containers
        /// </summary>
        [DataMember(Name="containers", EmitDefaultValue=false)]
        public List<JsonImportContainer> Containers { get; set; }

        /// <summary>
        /// Gets or Sets ListContainer
        /// </summary>
        [DataMember(Name="listContainer", EmitDefaultValue=false)]
        public List<JsonImportContainer> ListContainer { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonImportContainers {\n");
            // Each list is appended through List<T>.ToString, so the type name is printed, not the
            // contained containers.
            sb.Append("  Containers: ").Append(Containers).Append("\n");
            sb.Append("  ListContainer: ").Append(ListContainer).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as JsonImportContainers);
        }

        /// <summary>
        /// Returns true if JsonImportContainers instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImportContainers to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImportContainers input) {
            if (input == null)
                return false;

            // Each list matches when both are null or the same reference, or when both hold the
            // same number of items pairwise equal in order. Each pair is compared with
            // JsonImportContainer.Equals. A null list and an empty list differ.
            return 
                (
                    this.Containers == input.Containers ||
                    this.Containers != null &&
                    input.Containers != null &&
                    this.Containers.SequenceEqual(input.Containers)
                ) && 
                (
                    this.ListContainer == input.ListContainer ||
                    this.ListContainer != null &&
                    input.ListContainer != null &&
                    this.ListContainer.SequenceEqual(input.ListContainer)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Same scheme as the item class, 41 then * 59 + hash per non-null list. With both
                // lists null the result is 41.
                var hashCode = 41;
                if (this.Containers != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Containers);
                if (this.ListContainer != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListContainer);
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
            // Yields no results, so every instance passes validation, including the nested
            // containers.
            yield break;
        }
    }

}
