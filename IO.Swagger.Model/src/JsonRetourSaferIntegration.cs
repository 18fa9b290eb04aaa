/*
 * Holds eighteen optional members (strings, string lists and nullable 64-bit ids) that
 * Newtonsoft.Json writes under the names in the DataMember attributes, and gives the record value
 * equality. The constructor copies each argument into a settable property without checks and keeps
 * the caller's list objects rather than copies. Equals compares scalar members by value and list
 * members element by element in order. GetHashCode folds the same non-null members into one
 * integer, taking each list's part from ListHash.Of. ToString writes one line per member, ToJson
 * writes indented JSON, and validation adds no rules.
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
    /// DataContract limits serialization to the DataMember properties under their listed names.
    /// EmitDefaultValue=false drops a member while it is null, so an unset list is absent from the
    /// JSON, while an empty list is still written as [].
    /// </summary>
    [DataContract]
    public class JsonRetourSaferIntegration : IEquatable<JsonRetourSaferIntegration>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRetourSaferIntegration" /> class.
        /// </summary>
        /// <param name="action">Action.</param>
        /// <param name="xpathCodeSafer">XpathCodeSafer.</param>
        /// <param name="prefixDest">PrefixDest.</param>
        /// <param name="xpathNumerotation">XpathNumerotation.</param>
        /// <param name="xpathDiaSafcom">XpathDiaSafcom.</param>
        /// <param name="typeSafer">TypeSafer.</param>
        /// <param name="xpathNumerotationOrigine">XpathNumerotationOrigine.</param>
        /// <param name="content">Content.</param>
        /// <param name="conversationId">ConversationId.</param>
        /// <param name="codeSafers">CodeSafers.</param>
        /// <param name="numerotation">Numerotation.</param>
        /// <param name="numerotationOrigine">NumerotationOrigine.</param>
        /// <param name="diaSafComs">DiaSafComs.</param>
        /// <param name="restUrl">RestUrl.</param>
        /// <param name="acteId">ActeId.</param>
        /// <param name="saferId">SaferId.</param>
        /// <param name="saferHistoId">SaferHistoId.</param>
        /// <param name="signature">Signature.</param>
        public JsonRetourSaferIntegration(string action = null, List<string> xpathCodeSafer = null, string prefixDest = null, List<string> xpathNumerotation = null, List<string> xpathDiaSafcom = null, string typeSafer = null, List<string> xpathNumerotationOrigine = null, string content = null, string conversationId = null, List<string> codeSafers = null, List<string> numerotation = null, List<string> numerotationOrigine = null, List<string> diaSafComs = null, string restUrl = null, long? acteId = null, long? saferId = null, long? saferHistoId = null, string signature = null)
        {
            // Every parameter defaults to null, so callers can name only what they need. For
            // example, new JsonRetourSaferIntegration(action: "x") leaves the other seventeen
            // members null.
            Action = action;
            // Lists are stored by reference, not copied. Adding to the list the caller passed in,
            // after construction, also changes this instance and what Equals compares for it.
            XpathCodeSafer = xpathCodeSafer;
            PrefixDest = prefixDest;
            XpathNumerotation = xpathNumerotation;
            XpathDiaSafcom = xpathDiaSafcom;
            TypeSafer = typeSafer;
            XpathNumerotationOrigine = xpathNumerotationOrigine;
            Content = content;
            ConversationId = conversationId;
            CodeSafers = codeSafers;
            Numerotation = numerotation;
            NumerotationOrigine = numerotationOrigine;
            DiaSafComs = diaSafComs;
            RestUrl = restUrl;
            // The three ids are long?, so an id that is not supplied stays null instead of
            // becoming 0 and is left out of the JSON.
            ActeId = acteId;
            SaferId = saferId;
            SaferHistoId = saferHistoId;
            Signature = signature;
        }
        
        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [DataMember(Name="action", EmitDefaultValue=false)]
        public string Action { get; set; }

        /// <summary>
        /// Gets or Sets XpathCodeSafer
        /// </summary>
        [DataMember(Name="xpathCodeSafer", EmitDefaultValue=false)]
        public List<string> XpathCodeSafer { get; set; }

        /// <summary>
        /// Gets or Sets PrefixDest
        /// </summary>
        [DataMember(Name="prefixDest", EmitDefaultValue=false)]
        public string PrefixDest { get; set; }

        /// <summary>
        /// Gets or Sets XpathNumerotation
        /// </summary>
        [DataMember(Name="xpathNumerotation", EmitDefaultValue=false)]
        public List<string> XpathNumerotation { get; set; }

        /// <summary>
        /// Gets or Sets XpathDiaSafcom
        /// </summary>
        [DataMember(Name="xpathDiaSafcom", EmitDefaultValue=false)]
        public List<string> XpathDiaSafcom { get; set; }

        /// <summary>
        /// Gets or Sets TypeSafer
        /// </summary>
        [DataMember(Name="typeSafer", EmitDefaultValue=false)]
        public string TypeSafer { get; set; }

        /// <summary>
        /// Gets or Sets XpathNumerotationOrigine
        /// </summary>
        [DataMember(Name="xpathNumerotationOrigine", EmitDefaultValue=false)]
        public List<string> XpathNumerotationOrigine { get; set; }

        /// <summary>
        /// Gets or Sets Content
        /// </summary>
        [DataMember(Name="content", EmitDefaultValue=false)]
        public string Content { get; set; }

        /// <summary>
        /// Gets or Sets ConversationId
        /// </summary>
        [DataMember(Name="conversationId", EmitDefaultValue=false)]
        public string ConversationId { get; set; }

        /// <summary>
        /// Gets or Sets CodeSafers
        /// </summary>
        [DataMember(Name="codeSafers", EmitDefaultValue=false)]
        public List<string> CodeSafers { get; set; }

        /// <summary>
        /// Gets or Sets Numerotation
        /// </summary>
        [DataMember(Name="numerotation", EmitDefaultValue=false)]
        public List<string> Numerotation { get; set; }

        /// <summary>
        /// Gets or Sets NumerotationOrigine
        /// </summary>
        [DataMember(Name="numerotationOrigine", EmitDefaultValue=false)]
        public List<string> NumerotationOrigine { get; set; }

        /// <summary>
        /// Gets or Sets DiaSafComs
        /// </summary>
        [DataMember(Name="diaSafComs", EmitDefaultValue=false)]
        public List<string> DiaSafComs { get; set; }

        /// <summary>
        /// Gets or Sets RestUrl
        /// </summary>
        [DataMember(Name="restUrl", EmitDefaultValue=false)]
        public string RestUrl { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public long? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public long? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets SaferHistoId
        /// </summary>
        [DataMember(Name="saferHistoId", EmitDefaultValue=false)]
        public long? SaferHistoId { get; set; }

        /// <summary>
        /// Gets or Sets Signature
        /// </summary>
        [DataMember(Name="signature", EmitDefaultValue=false)]
        public string Signature { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text with one indented "Name: value" line per member, in
            // declaration order, between a class header and a closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonRetourSaferIntegration {\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            // Append receives the List<string> as an object and writes its ToString() result. That
            // result is the type name System.Collections.Generic.List`1[System.String], not the
            // items, so list contents do not appear here, and a null list adds nothing after the
            // colon.
            sb.Append("  XpathCodeSafer: ").Append(XpathCodeSafer).Append("\n");
            sb.Append("  PrefixDest: ").Append(PrefixDest).Append("\n");
            sb.Append("  XpathNumerotation: ").Append(XpathNumerotation).Append("\n");
            sb.Append("  XpathDiaSafcom: ").Append(XpathDiaSafcom).Append("\n");
            sb.Append("  TypeSafer: ").Append(TypeSafer).Append("\n");
            sb.Append("  XpathNumerotationOrigine: ").Append(XpathNumerotationOrigine).Append("\n");
            sb.Append("  Content: ").Append(Content).Append("\n");
            sb.Append("  ConversationId: ").Append(ConversationId).Append("\n");
            sb.Append("  CodeSafers: ").Append(CodeSafers).Append("\n");
            sb.Append("  Numerotation: ").Append(Numerotation).Append("\n");
            sb.Append("  NumerotationOrigine: ").Append(NumerotationOrigine).Append("\n");
            sb.Append("  DiaSafComs: ").Append(DiaSafComs).Append("\n");
            sb.Append("  RestUrl: ").Append(RestUrl).Append("\n");
            // The nullable id is boxed before appending, so a null id prints nothing after the
            // colon and a value such as 42 prints as 42.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            sb.Append("  SaferHistoId: ").Append(SaferHistoId).Append("\n");
            sb.Append("  Signature: ").Append(Signature).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Lists become JSON arrays of their strings in order, ids become JSON numbers, and
            // null members are left out. For example, with only Action = "a" and ActeId = 7 set,
            // the object has exactly the keys "action" and "acteId".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument and for any other type, and the typed
            // overload then returns false.
            return this.Equals(input as JsonRetourSaferIntegration);
        }

        /// <summary>
        /// Returns true if JsonRetourSaferIntegration instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRetourSaferIntegration to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRetourSaferIntegration input)
        {
            // A null argument is never equal, and returning here lets every check below read
            // input's members without guarding against null.
            if (input == null)
                return false;

            // Strings match when both are null or hold the same characters, compared ordinally and
            // case-sensitively. Lists match when both refer to the same object (including both
            // null), or when both are non-null and SequenceEqual finds the same count and the same
            // string at each index: ["a","b"] equals a new ["a","b"] but not ["b","a"], and an
            // empty list never equals null. For the long? ids, == is the lifted comparison: both
            // null, or both with the same value. The && chain stops at the first member that
            // differs.
            return 
                (
                    this.Action == input.Action ||
                    (this.Action != null &&
                    this.Action.Equals(input.Action))
                ) && 
                (
                    this.XpathCodeSafer == input.XpathCodeSafer ||
                    this.XpathCodeSafer != null &&
                    input.XpathCodeSafer != null &&
                    this.XpathCodeSafer.SequenceEqual(input.XpathCodeSafer)
                ) && 
                (
                    this.PrefixDest == input.PrefixDest ||
                    (this.PrefixDest != null &&
                    this.PrefixDest.Equals(input.PrefixDest))
                ) && 
                (
                    this.XpathNumerotation == input.XpathNumerotation ||
                    this.XpathNumerotation != null &&
                    input.XpathNumerotation != null &&
                    this.XpathNumerotation.SequenceEqual(input.XpathNumerotation)
                ) && 
                (
                    this.XpathDiaSafcom == input.XpathDiaSafcom ||
                    this.XpathDiaSafcom != null &&
                    input.XpathDiaSafcom != null &&
                    this.XpathDiaSafcom.SequenceEqual(input.XpathDiaSafcom)
                ) && 
                (
                    this.TypeSafer == input.TypeSafer ||
                    (this.TypeSafer != null &&
                    this.TypeSafer.Equals(input.TypeSafer))
                ) && 
                (
                    this.XpathNumerotationOrigine == input.XpathNumerotationOrigine ||
                    this.XpathNumerotationOrigine != null &&
                    input.XpathNumerotationOrigine != null &&
                    this.XpathNumerotationOrigine.SequenceEqual(input.XpathNumerotationOrigine)
                ) && 
                (
                    this.Content == input.Content ||
                    (this.Content != null &&
                    this.Content.Equals(input.Content))
                ) && 
                (
                    this.ConversationId == input.ConversationId ||
                    (this.ConversationId != null &&
                    this.ConversationId.Equals(input.ConversationId))
                ) && 
                (
                    this.CodeSafers == input.CodeSafers ||
                    this.CodeSafers != null &&
                    input.CodeSafers != null &&
                    this.CodeSafers.SequenceEqual(input.CodeSafers)
                ) && 
                (
                    this.Numerotation == input.Numerotation ||
                    this.Numerotation != null &&
                    input.Numerotation != null &&
                    this.Numerotation.SequenceEqual(input.Numerotation)
                ) && 
                (
                    this.NumerotationOrigine == input.NumerotationOrigine ||
                    this.NumerotationOrigine != null &&
                    input.NumerotationOrigine != null &&
                    this.NumerotationOrigine.SequenceEqual(input.NumerotationOrigine)
                ) && 
                (
                    this.DiaSafComs == input.DiaSafComs ||
                    this.DiaSafComs != null &&
                    input.DiaSafComs != null &&
                    this.DiaSafComs.SequenceEqual(input.DiaSafComs)
                ) && 
                (
                    this.RestUrl == input.RestUrl ||
                    (this.RestUrl != null &&
                    this.RestUrl.Equals(input.RestUrl))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.SaferHistoId == input.SaferHistoId ||
                    (this.SaferHistoId != null &&
                    this.SaferHistoId.Equals(input.SaferHistoId))
                ) && 
                (
                    this.Signature == input.Signature ||
                    (this.Signature != null &&
                    this.Signature.Equals(input.Signature))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around the Int32 range instead of
            // throwing OverflowException in a build with overflow checking on. With eighteen
            // members, the running value leaves that range after a few steps.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41, and each non-null member multiplies the running value by 59 and
                // adds that member's hash. With only Action set to a string whose hash is h, the
                // result is 41 * 59 + h = 2419 + h; with every member null it stays 41.
                int hashCode = 41;
                if (this.Action != null)
                    hashCode = hashCode * 59 + this.Action.GetHashCode();
                    // List<T> does not override GetHashCode, so its own hash follows the object
                    // reference, not the items. Each list member instead contributes the value
                    // returned by ListHash.Of, and a null list is skipped.
                    if (this.XpathCodeSafer != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.XpathCodeSafer);
                if (this.PrefixDest != null)
                    hashCode = hashCode * 59 + this.PrefixDest.GetHashCode();
                    if (this.XpathNumerotation != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.XpathNumerotation);
                    if (this.XpathDiaSafcom != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.XpathDiaSafcom);
                if (this.TypeSafer != null)
                    hashCode = hashCode * 59 + this.TypeSafer.GetHashCode();
                    if (this.XpathNumerotationOrigine != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.XpathNumerotationOrigine);
                if (this.Content != null)
                    hashCode = hashCode * 59 + this.Content.GetHashCode();
                if (this.ConversationId != null)
                    hashCode = hashCode * 59 + this.ConversationId.GetHashCode();
                    if (this.CodeSafers != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.CodeSafers);
                    if (this.Numerotation != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Numerotation);
                    if (this.NumerotationOrigine != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.NumerotationOrigine);
                    if (this.DiaSafComs != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DiaSafComs);
                if (this.RestUrl != null)
                    hashCode = hashCode * 59 + this.RestUrl.GetHashCode();
                // Nullable<long>.GetHashCode returns the underlying long's hash when a value is
                // present. A null id is skipped, like a null string, and adds nothing.
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.SaferHistoId != null)
                    hashCode = hashCode * 59 + this.SaferHistoId.GetHashCode();
                if (this.Signature != null)
                    hashCode = hashCode * 59 + this.Signature.GetHashCode();
                // Each step multiplies what came before by 59, so the same value held by a
                // different member, or the same members folded in a different order, generally
                // gives a different result.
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
            // The empty iterator means DataAnnotations validation never reports an error for this
            // type, whatever its members hold, including all null.
            yield break;
        }
    }

}
