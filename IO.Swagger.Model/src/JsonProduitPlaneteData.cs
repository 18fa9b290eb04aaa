using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonProduitPlaneteData :  IEquatable<JsonProduitPlaneteData>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProduitPlaneteData" /> class.
        /// </summary>
        /// <param name="_class">_class</param>
        public JsonProduitPlaneteData(string _class = null)
        {
            // Stores the value as given. A null Class is left out of the JSON because
            // EmitDefaultValue is false.
            this.Class = _class;
        }

        /// <summary>
        /// Get or Sets Class
        /// </summary>
        [DataMember(Name="class", EmitDefaultValue=false)]
        public string Class { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output format is "class JsonProduitPlaneteData {\n  Class: x\n}\n". Subclasses
            // nest this text inside their own ToString, so changing its line breaks changes their
            // layout too. A null Class appends nothing after "Class: ".
            var sb = new StringBuilder();
            sb.Append("class JsonProduitPlaneteData {\n");
            sb.Append("  Class: ").Append(Class).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // SerializeObject uses the runtime type of this, so a subclass instance yields its own
            // members plus Class even when called through this method. Members that are null are
            // left out because every DataMember sets EmitDefaultValue to false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for null and for any other type, so both compare unequal.
            return this.Equals(input as JsonProduitPlaneteData);
        }

        /// <summary>
        /// Returns true if JsonProduitPlaneteData instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitPlaneteData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitPlaneteData input)
        {
            // A null input is never equal. This check also keeps the member access below from
            // throwing.
            if (input == null)
                return false;

            // The == test covers the case where both are null. Otherwise string.Equals compares
            // ordinally and is case-sensitive, so "a" and "A" differ.
            return 
                (
                    this.Class == input.Class ||
                    (this.Class != null &&
                    this.Class.Equals(input.Class))
                );
            
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts at 41 and folds each non-null field in as hash * 59 + fieldHash. With Class
            // null the result is 41. In the default unchecked context the multiplication wraps on
            // overflow and does not throw.
            int hashCode = 41;
            if (this.Class != null)
                hashCode = hashCode * 59 + this.Class.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are declared, so validation always succeeds with no results.
            yield break;
        }
    }
}
