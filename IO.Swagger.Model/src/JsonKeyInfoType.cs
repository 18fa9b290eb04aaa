using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Key data container whose members are untyped object lists. Every member is optional.
    /// EmitDefaultValue = false makes Newtonsoft.Json leave a null member out of the JSON, but an
    /// empty list is still written as []. Elements read back from JSON arrive as Newtonsoft.Json
    /// tokens or primitives, not typed objects.
    /// </summary>
    [DataContract]
    public class JsonKeyInfoType : IEquatable<JsonKeyInfoType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonKeyInfoType" /> class.
        /// </summary>
        /// <param name="mgmtData">MgmtData.</param>
        /// <param name="keyName">KeyName.</param>
        /// <param name="x509Data">X509Data.</param>
        /// <param name="retrievalMethod">RetrievalMethod.</param>
        /// <param name="sPKIData">SPKIData.</param>
        /// <param name="keyValue">KeyValue.</param>
        /// <param name="pGPData">PGPData.</param>
        /// <param name="id">Id.</param>
        public JsonKeyInfoType(List<object> mgmtData = default(List<object>), List<object> keyName = default(List<object>), List<object> x509Data = default(List<object>), List<object> retrievalMethod = default(List<object>), List<object> sPKIData = default(List<object>), List<object> keyValue = default(List<object>), List<object> pGPData = default(List<object>), string id = default(string))
        {
            // The lists are stored by reference, not copied. Changes the caller makes to a list
            // after construction show up in this instance's text, JSON and equality.
            this.MgmtData = mgmtData;
            this.KeyName = keyName;
            this.X509Data = x509Data;
            this.RetrievalMethod = retrievalMethod;
            this.SPKIData = sPKIData;
            this.KeyValue = keyValue;
            this.PGPData = pGPData;
            this.Id = id;
        }

        /// <summary>
        /// Gets or Sets MgmtData
        /// </summary>
        [DataMember(Name = "MgmtData", EmitDefaultValue = false)]
        public List<object> MgmtData { get; set; }

        /// <summary>
        /// Gets or Sets KeyName
        /// </summary>
        [DataMember(Name = "KeyName", EmitDefaultValue = false)]
        public List<object> KeyName { get; set; }

        /// <summary>
        /// Gets or Sets X509Data
        /// </summary>
        [DataMember(Name = "X509Data", EmitDefaultValue = false)]
        public List<object> X509Data { get; set; }

        /// <summary>
        /// Gets or Sets RetrievalMethod
        /// </summary>
        [DataMember(Name = "RetrievalMethod", EmitDefaultValue = false)]
        public List<object> RetrievalMethod { get; set; }

        /// <summary>
        /// Gets or Sets SPKIData
        /// </summary>
        [DataMember(Name = "SPKIData", EmitDefaultValue = false)]
        public List<object> SPKIData { get; set; }

        /// <summary>
        /// Gets or Sets KeyValue
        /// </summary>
        [DataMember(Name = "KeyValue", EmitDefaultValue = false)]
        public List<object> KeyValue { get; set; }

        /// <summary>
        /// Gets or Sets PGPData
        /// </summary>
        [DataMember(Name = "PGPData", EmitDefaultValue = false)]
        public List<object> PGPData { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(object) calls ToString on each list, which gives the list's
            // type name rather than its elements. A null member leaves the text after its label
            // empty.
            var sb = new StringBuilder();
            sb.Append("class JsonKeyInfoType {\n");
            sb.Append("  MgmtData: ").Append(MgmtData).Append("\n");
            sb.Append("  KeyName: ").Append(KeyName).Append("\n");
            sb.Append("  X509Data: ").Append(X509Data).Append("\n");
            sb.Append("  RetrievalMethod: ").Append(RetrievalMethod).Append("\n");
            sb.Append("  SPKIData: ").Append(SPKIData).Append("\n");
            sb.Append("  KeyValue: ").Append(KeyValue).Append("\n");
            sb.Append("  PGPData: ").Append(PGPData).Append("\n");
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
            // Serializes the runtime type, indented, with the DataMember names as keys. Null
            // members are skipped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of any other type, becomes null through the cast and
            // compares unequal. This includes a JsonKeyInfoTypeXmldsigCoreSchema holding the same
            // data.
            return this.Equals(input as JsonKeyInfoType);
        }

        /// <summary>
        /// Returns true if JsonKeyInfoType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonKeyInfoType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonKeyInfoType input)
        {
            if (input == null)
                return false;

            // A list matches when both sides are null, or when both are non-null with the same
            // elements in the same order, compared one by one with object.Equals. A null list
            // never matches an empty one. Id uses ordinal, case-sensitive string equality.
            return 
                (
                    this.MgmtData == input.MgmtData ||
                    this.MgmtData != null &&
                    input.MgmtData != null &&
                    this.MgmtData.SequenceEqual(input.MgmtData)
                ) && 
                (
                    this.KeyName == input.KeyName ||
                    this.KeyName != null &&
                    input.KeyName != null &&
                    this.KeyName.SequenceEqual(input.KeyName)
                ) && 
                (
                    this.X509Data == input.X509Data ||
                    this.X509Data != null &&
                    input.X509Data != null &&
                    this.X509Data.SequenceEqual(input.X509Data)
                ) && 
                (
                    this.RetrievalMethod == input.RetrievalMethod ||
                    this.RetrievalMethod != null &&
                    input.RetrievalMethod != null &&
                    this.RetrievalMethod.SequenceEqual(input.RetrievalMethod)
                ) && 
                (
                    this.SPKIData == input.SPKIData ||
                    this.SPKIData != null &&
                    input.SPKIData != null &&
                    this.SPKIData.SequenceEqual(input.SPKIData)
                ) && 
                (
                    this.KeyValue == input.KeyValue ||
                    this.KeyValue != null &&
                    input.KeyValue != null &&
                    this.KeyValue.SequenceEqual(input.KeyValue)
                ) && 
                (
                    this.PGPData == input.PGPData ||
                    this.PGPData != null &&
                    input.PGPData != null &&
                    this.PGPData.SequenceEqual(input.PGPData)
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
                // Starts at 41 and folds in each non-null member, in declaration order, as hash *
                // 59 + member hash. With only Id set the result is 41 * 59 + Id's hash, that is
                // 2419 + Id's hash.
                int hashCode = 41;
                if (this.MgmtData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.MgmtData);
                if (this.KeyName != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.KeyName);
                if (this.X509Data != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.X509Data);
                if (this.RetrievalMethod != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.RetrievalMethod);
                if (this.SPKIData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SPKIData);
                if (this.KeyValue != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.KeyValue);
                if (this.PGPData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PGPData);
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
            // Always yields no results, so object-level validation accepts any state, including
            // every member null.
            yield break;
        }
    }
}
