using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonDonneeAop
    /// </summary>
    [DataContract]
    public class JsonDonneeAop :  IEquatable<JsonDonneeAop>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneeAop" /> class.
        /// </summary>
        /// <param name="fRefvirementNumero">FRefvirementNumero.</param>
        /// <param name="fRefvirementMontant">FRefvirementMontant.</param>
        /// <param name="fRefvirementLibelle">FRefvirementLibelle.</param>
        /// <param name="fRefvirementDate">FRefvirementDate.</param>
        /// <param name="fRefvirementRefexterne">FRefvirementRefexterne.</param>
        public JsonDonneeAop(string fRefvirementNumero = null, string fRefvirementMontant = null, string fRefvirementLibelle = null, string fRefvirementDate = null, string fRefvirementRefexterne = null)
        {
            // All five transfer fields are strings, including the amount and the date. No parsing
            // or format check happens here.
            this.FRefvirementNumero = fRefvirementNumero;
            this.FRefvirementMontant = fRefvirementMontant;
            this.FRefvirementLibelle = fRefvirementLibelle;
            this.FRefvirementDate = fRefvirementDate;
            // Wire names are snake_case, for example "f_refvirement_numero", and differ from the
            // property names. JSON maps to these properties by the DataMember names.
            this.FRefvirementRefexterne = fRefvirementRefexterne;
        }
        
        /// <summary>
        /// Gets or Sets FRefvirementNumero
        /// </summary>
        [DataMember(Name="f_refvirement_numero", EmitDefaultValue=false)]
        public string FRefvirementNumero { get; set; }

        /// <summary>
        /// Gets or Sets FRefvirementMontant
        /// </summary>
        [DataMember(Name="f_refvirement_montant", EmitDefaultValue=false)]
        public string FRefvirementMontant { get; set; }

        /// <summary>
        /// Gets or Sets FRefvirementLibelle
        /// </summary>
        [DataMember(Name="f_refvirement_libelle", EmitDefaultValue=false)]
        public string FRefvirementLibelle { get; set; }

        /// <summary>
        /// Gets or Sets FRefvirementDate
        /// </summary>
        [DataMember(Name="f_refvirement_date", EmitDefaultValue=false)]
        public string FRefvirementDate { get; set; }

        /// <summary>
        /// Gets or Sets FRefvirementRefexterne
        /// </summary>
        [DataMember(Name="f_refvirement_refexterne", EmitDefaultValue=false)]
        public string FRefvirementRefexterne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDonneeAop {\n");
            // A null field prints as empty text after its label.
            sb.Append("  FRefvirementNumero: ").Append(FRefvirementNumero).Append("\n");
            sb.Append("  FRefvirementMontant: ").Append(FRefvirementMontant).Append("\n");
            sb.Append("  FRefvirementLibelle: ").Append(FRefvirementLibelle).Append("\n");
            sb.Append("  FRefvirementDate: ").Append(FRefvirementDate).Append("\n");
            sb.Append("  FRefvirementRefexterne: ").Append(FRefvirementRefexterne).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null fields are omitted. An empty string is still written, because only null counts
            // as the default for string.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type becomes null through the as-cast and compares unequal.
            return this.Equals(input as JsonDonneeAop);
        }

        /// <summary>
        /// Returns true if JsonDonneeAop instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneeAop to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneeAop input)
        {
            if (input == null)
                return false;

            // Fields compare as text, ordinal and case-sensitive. An amount of "10.0" does not
            // equal "10.00", and the same date written in another format does not match.
            return 
                (
                    this.FRefvirementNumero == input.FRefvirementNumero ||
                    (this.FRefvirementNumero != null &&
                    this.FRefvirementNumero.Equals(input.FRefvirementNumero))
                ) && 
                (
                    this.FRefvirementMontant == input.FRefvirementMontant ||
                    (this.FRefvirementMontant != null &&
                    this.FRefvirementMontant.Equals(input.FRefvirementMontant))
                ) && 
                (
                    this.FRefvirementLibelle == input.FRefvirementLibelle ||
                    (this.FRefvirementLibelle != null &&
                    this.FRefvirementLibelle.Equals(input.FRefvirementLibelle))
                ) && 
                (
                    this.FRefvirementDate == input.FRefvirementDate ||
                    (this.FRefvirementDate != null &&
                    this.FRefvirementDate.Equals(input.FRefvirementDate))
                ) && 
                (
                    this.FRefvirementRefexterne == input.FRefvirementRefexterne ||
                    (this.FRefvirementRefexterne != null &&
                    this.FRefvirementRefexterne.Equals(input.FRefvirementRefexterne))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the products wrap rather than throw in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // With only FRefvirementNumero set to a string hashing to h, the result is 2419 +
                // h. String hashes are not guaranteed stable across processes, so these values
                // should not be stored.
                int hashCode = 41;
                if (this.FRefvirementNumero != null)
                    hashCode = hashCode * 59 + this.FRefvirementNumero.GetHashCode();
                if (this.FRefvirementMontant != null)
                    hashCode = hashCode * 59 + this.FRefvirementMontant.GetHashCode();
                if (this.FRefvirementLibelle != null)
                    hashCode = hashCode * 59 + this.FRefvirementLibelle.GetHashCode();
                if (this.FRefvirementDate != null)
                    hashCode = hashCode * 59 + this.FRefvirementDate.GetHashCode();
                if (this.FRefvirementRefexterne != null)
                    hashCode = hashCode * 59 + this.FRefvirementRefexterne.GetHashCode();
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
            // No validation rules are enforced.
            yield break;
        }
    }
}
