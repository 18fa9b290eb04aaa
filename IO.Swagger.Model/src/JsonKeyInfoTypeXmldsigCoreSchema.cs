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
    /// Holds the same members as JsonKeyInfoType, but in a different declaration and constructor
    /// order. The two types never compare equal to each other.
    /// </summary>
    [DataContract]
    public class JsonKeyInfoTypeXmldsigCoreSchema : IEquatable<JsonKeyInfoTypeXmldsigCoreSchema>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonKeyInfoTypeXmldsigCoreSchema" /> class.
        /// </summary>
        /// <param name="mgmtData">MgmtData.</param>
        /// <param name="pGPData">PGPData.</param>
        /// <param name="keyName">KeyName.</param>
        /// <param name="retrievalMethod">RetrievalMethod.</param>
        /// <param name="keyValue">KeyValue.</param>
        /// <param name="x509Data">X509Data.</param>
        /// <param name="sPKIData">SPKIData.</param>
        /// <param name="id">Id.</param>
        public JsonKeyInfoTypeXmldsigCoreSchema(List<object> mgmtData = default(List<object>), List<object> pGPData = default(List<object>), List<object> keyName = default(List<object>), List<object> retrievalMethod = default(List<object>), List<object> keyValue = default(List<object>), List<object> x509Data = default(List<object>), List<object> sPKIData = default(List<object>), string id = default(string))
        {
            // The parameter order here is MgmtData, PGPData, KeyName, RetrievalMethod, KeyValue,
            // X509Data, SPKIData, Id, which differs from JsonKeyInfoType. Positional arguments
            // copied between the two constructors would land in different members, so named
            // arguments are needed there. Lists are kept by reference, not copied.
            this.MgmtData = mgmtData;
            this.PGPData = pGPData;
            this.KeyName = keyName;
            this.RetrievalMethod = retrievalMethod;
            this.KeyValue = keyValue;
            this.X509Data = x509Data;
            this.SPKIData = sPKIData;
            this.Id = id;
        }

        /// <summary>
        /// Gets or Sets MgmtData
        /// </summary>
        [DataMember(Name = "MgmtData", EmitDefaultValue = false)]
        public List<object> MgmtData { get; set; }

        /// <summary>
        /// Gets or Sets PGPData
        /// </summary>
        [DataMember(Name = "PGPData", EmitDefaultValue = false)]
        public List<object> PGPData { get; set; }

        /// <summary>
        /// Gets or Sets KeyName
        /// </summary>
        [DataMember(Name = "KeyName", EmitDefaultValue = false)]
        public List<object> KeyName { get; set; }

        /// <summary>
        /// Gets or Sets RetrievalMethod
        /// </summary>
        [DataMember(Name = "RetrievalMethod", EmitDefaultValue = false)]
        public List<object> RetrievalMethod { get; set; }

        /// <summary>
        /// Gets or Sets KeyValue
        /// </summary>
        [DataMember(Name = "KeyValue", EmitDefaultValue = false)]
        public List<object> KeyValue { get; set; }

        /// <summary>
        /// Gets or Sets X509Data
        /// </summary>
        [DataMember(Name = "X509Data", EmitDefaultValue = false)]
        public List<object> X509Data { get; set; }

        /// <summary>
        /// Gets or Sets SPKIData
        /// </summary>
        [DataMember(Name = "SPKIData", EmitDefaultValue = false)]
        public List<object> SPKIData { get; set; }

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
            // Each list prints as its type name through its ToString, not its elements. A null
            // member prints nothing after the label.
            var sb = new StringBuilder();
            sb.Append("class JsonKeyInfoTypeXmldsigCoreSchema {\n");
            sb.Append("  MgmtData: ").Append(MgmtData).Append("\n");
            sb.Append("  PGPData: ").Append(PGPData).Append("\n");
            sb.Append("  KeyName: ").Append(KeyName).Append("\n");
            sb.Append("  RetrievalMethod: ").Append(RetrievalMethod).Append("\n");
            sb.Append("  KeyValue: ").Append(KeyValue).Append("\n");
            sb.Append("  X509Data: ").Append(X509Data).Append("\n");
            sb.Append("  SPKIData: ").Append(SPKIData).Append("\n");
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
            // Serializes the runtime type, indented, keyed by the DataMember names. Null members
            // are left out and empty lists are written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that isn't this type, or a subclass of it, turns into null here and is
            // reported unequal.
            return this.Equals(input as JsonKeyInfoTypeXmldsigCoreSchema);
        }

        /// <summary>
        /// Returns true if JsonKeyInfoTypeXmldsigCoreSchema instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonKeyInfoTypeXmldsigCoreSchema to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonKeyInfoTypeXmldsigCoreSchema input)
        {
            if (input == null)
                return false;

            // Lists are equal when both are null, or both are non-null and SequenceEqual, which is
            // order-sensitive and uses object.Equals per element. A null list and an empty list
            // are unequal. Id compares ordinally and case-sensitively.
            return 
                (
                    this.MgmtData == input.MgmtData ||
                    this.MgmtData != null &&
                    input.MgmtData != null &&
                    this.MgmtData.SequenceEqual(input.MgmtData)
                ) && 
                (
                    this.PGPData == input.PGPData ||
                    this.PGPData != null &&
                    input.PGPData != null &&
                    this.PGPData.SequenceEqual(input.PGPData)
                ) && 
                (
                    this.KeyName == input.KeyName ||
                    this.KeyName != null &&
                    input.KeyName != null &&
                    this.KeyName.SequenceEqual(input.KeyName)
                ) && 
                (
                    this.RetrievalMethod == input.RetrievalMethod ||
                    this.RetrievalMethod != null &&
                    input.RetrievalMethod != null &&
                    this.RetrievalMethod.SequenceEqual(input.RetrievalMethod)
                ) && 
                (
                    this.KeyValue == input.KeyValue ||
                    this.KeyValue != null &&
                    input.KeyValue != null &&
                    this.KeyValue.SequenceEqual(input.KeyValue)
                ) && 
                (
                    this.X509Data == input.X509Data ||
                    this.X509Data != null &&
                    input.X509Data != null &&
                    this.X509Data.SequenceEqual(input.X509Data)
                ) && 
                (
                    this.SPKIData == input.SPKIData ||
                    this.SPKIData != null &&
                    input.SPKIData != null &&
                    this.SPKIData.SequenceEqual(input.SPKIData)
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
                // Members are folded in this class's declaration order as hash * 59 + member hash,
                // starting at 41 and skipping nulls. With only MgmtData set, the result is 2419 +
                // MgmtData's hash.
                int hashCode = 41;
                if (this.MgmtData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.MgmtData);
                if (this.PGPData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PGPData);
                if (this.KeyName != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.KeyName);
                if (this.RetrievalMethod != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.RetrievalMethod);
                if (this.KeyValue != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.KeyValue);
                if (this.X509Data != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.X509Data);
                if (this.SPKIData != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SPKIData);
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
            // Always yields an empty sequence, so object-level validation passes for any member
            // values.
            yield break;
        }
    }
}
