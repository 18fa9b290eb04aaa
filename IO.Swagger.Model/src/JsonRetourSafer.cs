/*
 * Holds five optional strings that Newtonsoft.Json writes under the names given in the DataMember
 * attributes, and gives the record value equality. The constructor only copies its arguments into
 * settable properties, so any property may be null and any can be changed later. Equals compares
 * the properties by their text, with null matching only null. GetHashCode folds the same non-null
 * properties into one integer, so instances can serve as keys in hash-based collections. ToString
 * gives a line-per-property dump, ToJson indented JSON, and validation adds no rules.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using IO.Swagger.Client;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// With DataContract on the class, Newtonsoft.Json serializes only the members tagged
    /// DataMember, under the names listed there, and EmitDefaultValue=false leaves a property out
    /// of the JSON while it is null.
    /// </summary>
    [DataContract]
    public class JsonRetourSafer : IEquatable<JsonRetourSafer>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRetourSafer" /> class.
        /// </summary>
        /// <param name="codeSafer">CodeSafer.</param>
        /// <param name="msg">Msg.</param>
        /// <param name="idConversation">IdConversation.</param>
        /// <param name="idEnvoi">IdEnvoi.</param>
        /// <param name="idPlanete">IdPlanete.</param>
        public JsonRetourSafer(string codeSafer = null, string msg = null, string idConversation = null, string idEnvoi = null, string idPlanete = null)
        {
            // Arguments are stored as given, with no check or trimming, so an omitted argument
            // leaves its property null and an empty string stays empty.
            CodeSafer = codeSafer;
            Msg = msg;
            IdConversation = idConversation;
            IdEnvoi = idEnvoi;
            IdPlanete = idPlanete;
        }
        
        /// <summary>
        /// Gets or Sets CodeSafer
        /// </summary>
        [DataMember(Name="codeSafer", EmitDefaultValue=false)]
        public string CodeSafer { get; set; }

        /// <summary>
        /// Gets or Sets Msg
        /// </summary>
        [DataMember(Name="msg", EmitDefaultValue=false)]
        public string Msg { get; set; }

        /// <summary>
        /// Gets or Sets IdConversation
        /// </summary>
        [DataMember(Name="idConversation", EmitDefaultValue=false)]
        public string IdConversation { get; set; }

        /// <summary>
        /// Gets or Sets IdEnvoi
        /// </summary>
        [DataMember(Name="idEnvoi", EmitDefaultValue=false)]
        public string IdEnvoi { get; set; }

        /// <summary>
        /// Gets or Sets IdPlanete
        /// </summary>
        [DataMember(Name="idPlanete", EmitDefaultValue=false)]
        public string IdPlanete { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text for logs and debugging, with indented "Name: value" lines
            // between a class header and a closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonRetourSafer {\n");
            // StringBuilder.Append adds nothing for a null string, so a null property shows as
            // "CodeSafer: " with nothing after the colon, the same as an empty string.
            sb.Append("  CodeSafer: ").Append(CodeSafer).Append("\n");
            sb.Append("  CodeSafer: ").Append(CodeSafer).Append("\n");
            sb.Append("  Msg: ").Append(Msg).Append("\n");
            sb.Append("  Msg: ").Append(Msg).Append("\n");
            sb.Append("  IdConversation: ").Append(IdConversation).Append("\n");
            sb.Append("  IdConversation: ").Append(IdConversation).Append("\n");
            sb.Append("  IdEnvoi: ").Append(IdEnvoi).Append("\n");
            sb.Append("  IdEnvoi: ").Append(IdEnvoi).Append("\n");
            sb.Append("  IdPlanete: ").Append(IdPlanete).Append("\n");
            sb.Append("  IdPlanete: ").Append(IdPlanete).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are the DataMember names such as "codeSafer", and null properties are left
            // out. Formatting.Indented only adds line breaks and spaces, so an instance with all
            // five properties null gives "{}".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null and any object of another type into null, which the typed
            // overload answers with false, so a plain string never equals an instance.
            return this.Equals(input as JsonRetourSafer);
        }

        /// <summary>
        /// Returns true if JsonRetourSafer instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRetourSafer to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRetourSafer input)
        {
            // A null argument is never equal, even though two instances whose properties are all
            // null do equal each other.
            if (input == null)
                return false;

            // For strings, == already compares contents ordinally, so a property passes when both
            // sides are null or hold the same characters, and fails for null against "" or "ABC"
            // against "abc".
            return 
                (
                    this.CodeSafer == input.CodeSafer ||
                    (this.CodeSafer != null &&
                    this.CodeSafer.Equals(input.CodeSafer))
                ) && 
                (
                    this.CodeSafer == input.CodeSafer ||
                    (this.CodeSafer != null &&
                    this.CodeSafer.Equals(input.CodeSafer))
                ) && 
                (
                    this.Msg == input.Msg ||
                    (this.Msg != null &&
                    this.Msg.Equals(input.Msg))
                ) && 
                (
                    this.Msg == input.Msg ||
                    (this.Msg != null &&
                    this.Msg.Equals(input.Msg))
                ) && 
                (
                    this.IdConversation == input.IdConversation ||
                    (this.IdConversation != null &&
                    this.IdConversation.Equals(input.IdConversation))
                ) && 
                (
                    this.IdConversation == input.IdConversation ||
                    (this.IdConversation != null &&
                    this.IdConversation.Equals(input.IdConversation))
                ) && 
                (
                    this.IdEnvoi == input.IdEnvoi ||
                    (this.IdEnvoi != null &&
                    this.IdEnvoi.Equals(input.IdEnvoi))
                ) && 
                (
                    this.IdEnvoi == input.IdEnvoi ||
                    (this.IdEnvoi != null &&
                    this.IdEnvoi.Equals(input.IdEnvoi))
                ) && 
                (
                    this.IdPlanete == input.IdPlanete ||
                    (this.IdPlanete != null &&
                    this.IdPlanete.Equals(input.IdPlanete))
                ) && 
                (
                    this.IdPlanete == input.IdPlanete ||
                    (this.IdPlanete != null &&
                    this.IdPlanete.Equals(input.IdPlanete))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the multiply-and-add from throwing OverflowException even in a build
            // with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null property, multiplies by 59 and adds that
                // string's hash, so a null property changes nothing. With every property null the
                // result is 41.
                int hashCode = 41;
                if (this.CodeSafer != null)
                    hashCode = hashCode * 59 + this.CodeSafer.GetHashCode();
                if (this.CodeSafer != null)
                    hashCode = hashCode * 59 + this.CodeSafer.GetHashCode();
                if (this.Msg != null)
                    hashCode = hashCode * 59 + this.Msg.GetHashCode();
                if (this.Msg != null)
                    hashCode = hashCode * 59 + this.Msg.GetHashCode();
                if (this.IdConversation != null)
                    hashCode = hashCode * 59 + this.IdConversation.GetHashCode();
                if (this.IdConversation != null)
                    hashCode = hashCode * 59 + this.IdConversation.GetHashCode();
                if (this.IdEnvoi != null)
                    hashCode = hashCode * 59 + this.IdEnvoi.GetHashCode();
                if (this.IdEnvoi != null)
                    hashCode = hashCode * 59 + this.IdEnvoi.GetHashCode();
                if (this.IdPlanete != null)
                    hashCode = hashCode * 59 + this.IdPlanete.GetHashCode();
                if (this.IdPlanete != null)
                    hashCode = hashCode * 59 + this.IdPlanete.GetHashCode();
                // Equal instances hold equal strings and so return the same value here, which
                // Dictionary and HashSet rely on. String hashes can differ between processes on
                // runtimes that randomize them, so the value should not be stored.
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
            // yield break makes this an iterator that returns an empty sequence, so
            // DataAnnotations validation reports no error for this type whatever its properties
            // hold, including all null.
            yield break;
        }
    }

}
