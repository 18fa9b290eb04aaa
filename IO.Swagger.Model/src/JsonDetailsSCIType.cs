using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// detail de la SCI associé à l&#x27;apport d&#x27;un bien immobillier.
    /// </summary>
    [DataContract]
        public class JsonDetailsSCIType :  IEquatable<JsonDetailsSCIType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDetailsSCIType" /> class.
        /// </summary>
        /// <param name="aCreer">Indique si il faut créer la SCI (si non le champ document peut être vide seul le montage de l&#x27;acte est requis).</param>
        /// <param name="impositionIR">Précise si la SCI est imposée à l&#x27;IR ou non. Si IR est à non alors le champs impositionSociete doit être à oui..</param>
        /// <param name="impositionSociete">Précise si la SCI est imposée à l&#x27;IS ou non. Si IS est à non alors le champs impositionIR doit être à oui..</param>
        /// <param name="document">document.</param>
        public JsonDetailsSCIType(JsonEnumOuiNon aCreer = default(JsonEnumOuiNon), JsonEnumOuiNon impositionIR = default(JsonEnumOuiNon), JsonEnumOuiNon impositionSociete = default(JsonEnumOuiNon), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>))
        {
            // All arguments are optional. An omitted argument leaves its property at the type's
            // default, and ToJson leaves that property out because EmitDefaultValue is false on
            // every member.
            this.ACreer = aCreer;
            this.ImpositionIR = impositionIR;
            this.ImpositionSociete = impositionSociete;
            // The document list is kept by reference, not copied. Items added or removed through
            // the caller's reference change what Equals sees.
            this.Document = document;
        }

        /// <summary>
        /// Indique si il faut créer la SCI (si non le champ document peut être vide seul le montage de l&#x27;acte est requis)
        /// </summary>
        /// <value>Indique si il faut créer la SCI (si non le champ document peut être vide seul le montage de l&#x27;acte est requis)</value>
        [DataMember(Name="aCreer", EmitDefaultValue=false)]
        public JsonEnumOuiNon ACreer { get; set; }

        /// <summary>
        /// Précise si la SCI est imposée à l&#x27;IR ou non. Si IR est à non alors le champs impositionSociete doit être à oui.
        /// </summary>
        /// <value>Précise si la SCI est imposée à l&#x27;IR ou non. Si IR est à non alors le champs impositionSociete doit être à oui.</value>
        [DataMember(Name="impositionIR", EmitDefaultValue=false)]
        public JsonEnumOuiNon ImpositionIR { get; set; }

        /// <summary>
        /// Précise si la SCI est imposée à l&#x27;IS ou non. Si IS est à non alors le champs impositionIR doit être à oui.
        /// </summary>
        /// <value>Précise si la SCI est imposée à l&#x27;IS ou non. Si IS est à non alors le champs impositionIR doit être à oui.</value>
        [DataMember(Name="impositionSociete", EmitDefaultValue=false)]
        public JsonEnumOuiNon ImpositionSociete { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // One indented line per property. A null Document appends nothing after its label. A
            // non-null Document prints the List<T> type name rather than the documents it holds.
            var sb = new StringBuilder();
            sb.Append("class JsonDetailsSCIType {\n");
            sb.Append("  ACreer: ").Append(ACreer).Append("\n");
            sb.Append("  ImpositionIR: ").Append(ImpositionIR).Append("\n");
            sb.Append("  ImpositionSociete: ").Append(ImpositionSociete).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys come from the DataMember names, such as "aCreer" and "impositionIR". Any
            // member equal to its type's default is not written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one of another type, fails the "as" cast and compares unequal.
            return Equals(input as JsonDetailsSCIType);
        }

        /// <summary>
        /// Returns true if JsonDetailsSCIType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDetailsSCIType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDetailsSCIType input)
        {
            if (input == null)
                return false;

            // The three JsonEnumOuiNon fields are compared by ==, with a fallback to Equals. For
            // Document, two nulls are equal and exactly one null is unequal. Otherwise the lists
            // must hold equal items in the same order.
            return 
                (
                    this.ACreer == input.ACreer ||
                    (this.ACreer != null &&
                    this.ACreer.Equals(input.ACreer))
                ) && 
                (
                    this.ImpositionIR == input.ImpositionIR ||
                    (this.ImpositionIR != null &&
                    this.ImpositionIR.Equals(input.ImpositionIR))
                ) && 
                (
                    this.ImpositionSociete == input.ImpositionSociete ||
                    (this.ImpositionSociete != null &&
                    this.ImpositionSociete.Equals(input.ImpositionSociete))
                ) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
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
                // Seed 41, multiplier 59. ACreer, ImpositionIR and ImpositionSociete are always
                // mixed in, giving ((41*59 + a)*59 + b)*59 + c = 8420539 + 3481*a + 59*b + c.
                // Document is mixed in only when it is not null.
                int hashCode = 41;
                // ACreer (JsonEnumOuiNon) 
                hashCode = (hashCode * 59) + this.ACreer.GetHashCode();
                // ImpositionIR (JsonEnumOuiNon) 
                hashCode = (hashCode * 59) + this.ImpositionIR.GetHashCode();
                // ImpositionSociete (JsonEnumOuiNon) 
                hashCode = (hashCode * 59) + this.ImpositionSociete.GetHashCode();
                // Document (List<JsonDocumentSimpleType>) 
                if (this.Document != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Document);
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Always yields no results, so validation never fails for this object.
            yield break;
        }
    }

}
