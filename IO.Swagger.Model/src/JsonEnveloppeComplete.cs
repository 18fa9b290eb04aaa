using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using IO.Swagger.Client;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonEnveloppeComplete
    /// </summary>
    [DataContract]
    public partial class JsonEnveloppeComplete : IEquatable<JsonEnveloppeComplete>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEnveloppeComplete" /> class.
        /// </summary>
        /// <param name="enveloppe">enveloppe.</param>
        /// <param name="documentCompletList">documentCompletList.</param>
        public JsonEnveloppeComplete(JsonEnveloppe enveloppe = default(JsonEnveloppe), List<JsonDocumentComplet> documentCompletList = default(List<JsonDocumentComplet>))
        {
            // The list is stored by reference, not copied. Adding or removing documents later
            // through the caller's variable also changes this object.
            this.Enveloppe = enveloppe;
            this.DocumentCompletList = documentCompletList;
        }
        
        /// <summary>
        /// Gets or Sets Enveloppe
        /// </summary>
        [DataMember(Name="enveloppe", EmitDefaultValue=false)]
        public JsonEnveloppe Enveloppe { get; set; }

        /// <summary>
        /// Gets or Sets DocumentCompletList
        /// </summary>
        [DataMember(Name="documentCompletList", EmitDefaultValue=false)]
        public List<JsonDocumentComplet> DocumentCompletList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonEnveloppeComplete {\n");
            sb.Append("  Enveloppe: ").Append(Enveloppe).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name, not its
            // documents. Enveloppe prints its own multi-line block here.
            sb.Append("  DocumentCompletList: ").Append(DocumentCompletList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null Enveloppe or DocumentCompletList is omitted from the JSON, while an empty
            // list is still written as [].
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonEnveloppeComplete);
        }

        /// <summary>
        /// Returns true if JsonEnveloppeComplete instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEnveloppeComplete to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEnveloppeComplete input)
        {
            if (input == null)
                return false;

            // Enveloppe compares by the field-wise value equality of JsonEnveloppe. The list
            // clause needs no extra parentheses because && binds tighter than ||. Two null lists
            // count as equal, and a null list is unequal even to an empty one. Otherwise
            // SequenceEqual requires the same count and pairwise equal elements in the same order,
            // so reordered documents make the instances differ.
            return 
                (
                    this.Enveloppe == input.Enveloppe ||
                    (this.Enveloppe != null &&
                    this.Enveloppe.Equals(input.Enveloppe))
                ) && 
                (
                    this.DocumentCompletList == input.DocumentCompletList ||
                    this.DocumentCompletList != null &&
                    input.DocumentCompletList != null &&
                    this.DocumentCompletList.SequenceEqual(input.DocumentCompletList)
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
                if (this.Enveloppe != null)
                    hashCode = hashCode * 59 + this.Enveloppe.GetHashCode();
                if (this.DocumentCompletList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DocumentCompletList);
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
            yield break;
        }
    }

}
