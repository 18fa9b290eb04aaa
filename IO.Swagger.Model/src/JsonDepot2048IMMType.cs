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
    /// Model for a 2048-IMM tax form submission. Its wire names differ from the C# names: most are
    /// hyphenated lower case, while "Signature" and "Id" start with a capital letter. They must
    /// match the JSON exactly, because Newtonsoft.Json maps by the DataMember Name, not by the
    /// property name. Null members are omitted from the output.
    /// </summary>
    [DataContract]
    public class JsonDepot2048IMMType :  IEquatable<JsonDepot2048IMMType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepot2048IMMType" /> class.
        /// </summary>
        /// <param name="identifiantDeclaration">IdentifiantDeclaration.</param>
        /// <param name="formulaire2048IMM">Formulaire2048IMM.</param>
        /// <param name="complementsPVITFCTCTCTNRC">ComplementsPVITFCTCTCTNRC.</param>
        /// <param name="documentJoint">DocumentJoint.</param>
        /// <param name="signature">Signature.</param>
        /// <param name="id">Id.</param>
        public JsonDepot2048IMMType(decimal? identifiantDeclaration = null, JsonFormulaire2048IMMType formulaire2048IMM = null, JsonComplementsPVITFCTCType complementsPVITFCTCTCTNRC = null, string documentJoint = null, JsonSignatureTypeXmldsigCoreSchema signature = null, string id = null)
        {
            // Values are stored as passed, and the nested form, complement and signature objects
            // are kept by reference.
            this.IdentifiantDeclaration = identifiantDeclaration;
            this.Formulaire2048IMM = formulaire2048IMM;
            this.ComplementsPVITFCTCTCTNRC = complementsPVITFCTCTCTNRC;
            // DocumentJoint is held as a single string, and this class neither encodes nor decodes
            // its content.
            this.DocumentJoint = documentJoint;
            this.Signature = signature;
            this.Id = id;
        }
        
        /// <summary>
        /// Gets or Sets IdentifiantDeclaration
        /// </summary>
        [DataMember(Name="identifiant-declaration", EmitDefaultValue=false)]
        public decimal? IdentifiantDeclaration { get; set; }

        /// <summary>
        /// Gets or Sets Formulaire2048IMM
        /// </summary>
        [DataMember(Name="formulaire-2048-IMM", EmitDefaultValue=false)]
        public JsonFormulaire2048IMMType Formulaire2048IMM { get; set; }

        /// <summary>
        /// Gets or Sets ComplementsPVITFCTCTCTNRC
        /// </summary>
        [DataMember(Name="complements-PVI-TFCTC-TCTNRC", EmitDefaultValue=false)]
        public JsonComplementsPVITFCTCType ComplementsPVITFCTCTCTNRC { get; set; }

        /// <summary>
        /// Gets or Sets DocumentJoint
        /// </summary>
        [DataMember(Name="document-joint", EmitDefaultValue=false)]
        public string DocumentJoint { get; set; }

        /// <summary>
        /// Gets or Sets Signature
        /// </summary>
        [DataMember(Name="Signature", EmitDefaultValue=false)]
        public JsonSignatureTypeXmldsigCoreSchema Signature { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested objects print through their own ToString. A null member leaves its value
            // empty after the label.
            var sb = new StringBuilder();
            sb.Append("class JsonDepot2048IMMType {\n");
            sb.Append("  IdentifiantDeclaration: ").Append(IdentifiantDeclaration).Append("\n");
            sb.Append("  Formulaire2048IMM: ").Append(Formulaire2048IMM).Append("\n");
            sb.Append("  ComplementsPVITFCTCTCTNRC: ").Append(ComplementsPVITFCTCTCTNRC).Append("\n");
            sb.Append("  DocumentJoint: ").Append(DocumentJoint).Append("\n");
            sb.Append("  Signature: ").Append(Signature).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output keys are the hyphenated DataMember names above, not the property names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonDepot2048IMMType);
        }
        /// <summary>
        /// Returns true if JsonDepot2048IMMType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepot2048IMMType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepot2048IMMType input)
        {
            if (input == null)
                return false;

            // Fields match when both are null or when the left value's Equals accepts the right.
            // The nested form, complement and signature decide through their own Equals. The
            // declaration identifier compares decimals by value.
            return 
                (
                    this.IdentifiantDeclaration == input.IdentifiantDeclaration ||
                    (this.IdentifiantDeclaration != null &&
                    this.IdentifiantDeclaration.Equals(input.IdentifiantDeclaration))
                ) && 
                (
                    this.Formulaire2048IMM == input.Formulaire2048IMM ||
                    (this.Formulaire2048IMM != null &&
                    this.Formulaire2048IMM.Equals(input.Formulaire2048IMM))
                ) && 
                (
                    this.ComplementsPVITFCTCTCTNRC == input.ComplementsPVITFCTCTCTNRC ||
                    (this.ComplementsPVITFCTCTCTNRC != null &&
                    this.ComplementsPVITFCTCTCTNRC.Equals(input.ComplementsPVITFCTCTCTNRC))
                ) && 
                (
                    this.DocumentJoint == input.DocumentJoint ||
                    (this.DocumentJoint != null &&
                    this.DocumentJoint.Equals(input.DocumentJoint))
                ) && 
                (
                    this.Signature == input.Signature ||
                    (this.Signature != null &&
                    this.Signature.Equals(input.Signature))
                ) && 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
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
                // This uses the same 41/59 scheme as the other models. With only Id set and its
                // hash h, the result is 41*59 + h = 2419 + h. Null members are skipped.
                int hashCode = 41;
                if (this.IdentifiantDeclaration != null)
                    hashCode = hashCode * 59 + this.IdentifiantDeclaration.GetHashCode();
                if (this.Formulaire2048IMM != null)
                    hashCode = hashCode * 59 + this.Formulaire2048IMM.GetHashCode();
                if (this.ComplementsPVITFCTCTCTNRC != null)
                    hashCode = hashCode * 59 + this.ComplementsPVITFCTCTCTNRC.GetHashCode();
                if (this.DocumentJoint != null)
                    hashCode = hashCode * 59 + this.DocumentJoint.GetHashCode();
                if (this.Signature != null)
                    hashCode = hashCode * 59 + this.Signature.GetHashCode();
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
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
            // Always yields no results, so any content passes validation.
            yield break;
        }
    }

}
