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
    /// JsonSdgfipFilter
    /// </summary>
    [DataContract]
    public class JsonSdgfipFilter :  IEquatable<JsonSdgfipFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSdgfipFilter" /> class.
        /// </summary>
        /// <param name="codeDepartement">codeDepartement.</param>
        /// <param name="libelleBureau">libelleBureau.</param>
        /// <param name="codeSagesAbsorbant">codeSagesAbsorbant.</param>
        /// <param name="type">type.</param>
        /// <param name="triSurLibelleSages">triSurLibelleSages.</param>
        public JsonSdgfipFilter(string codeDepartement = default(string), string libelleBureau = default(string), string codeSagesAbsorbant = default(string), string type = default(string), bool? triSurLibelleSages = default(bool?))
        {
            // Every criterion is optional. An unset one is omitted from the serialized body rather
            // than sent as a JSON null.
            this.CodeDepartement = codeDepartement;
            this.LibelleBureau = libelleBureau;
            this.CodeSagesAbsorbant = codeSagesAbsorbant;
            // Type is free text in this filter, so any value is accepted and compared
            // case-sensitively.
            this.Type = type;
            // TriSurLibelleSages is nullable. Null leaves the key out, while false is still sent
            // explicitly because the skipped default of bool? is null.
            this.TriSurLibelleSages = triSurLibelleSages;
        }
        
        /// <summary>
        /// Gets or Sets CodeDepartement
        /// </summary>
        [DataMember(Name="codeDepartement", EmitDefaultValue=false)]
        public string CodeDepartement { get; set; }
        /// <summary>
        /// Gets or Sets LibelleBureau
        /// </summary>
        [DataMember(Name="libelleBureau", EmitDefaultValue=false)]
        public string LibelleBureau { get; set; }
        /// <summary>
        /// Gets or Sets CodeSagesAbsorbant
        /// </summary>
        [DataMember(Name="codeSagesAbsorbant", EmitDefaultValue=false)]
        public string CodeSagesAbsorbant { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Gets or Sets TriSurLibelleSages
        /// </summary>
        [DataMember(Name="triSurLibelleSages", EmitDefaultValue=false)]
        public bool? TriSurLibelleSages { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSdgfipFilter {\n");
            sb.Append("  CodeDepartement: ").Append(CodeDepartement).Append("\n");
            sb.Append("  LibelleBureau: ").Append(LibelleBureau).Append("\n");
            sb.Append("  CodeSagesAbsorbant: ").Append(CodeSagesAbsorbant).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            // A bool? appends as True or False, and as nothing when null.
            sb.Append("  TriSurLibelleSages: ").Append(TriSurLibelleSages).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonSdgfipFilter);
        }

        /// <summary>
        /// Returns true if JsonSdgfipFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSdgfipFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSdgfipFilter input)
        {
            if (input == null)
                return false;

            // Two filters are equal only when all five criteria match. "75" and " 75" differ,
            // since strings compare ordinally with no trimming or case folding.
            return 
                (
                    this.CodeDepartement == input.CodeDepartement ||
                    (this.CodeDepartement != null &&
                    this.CodeDepartement.Equals(input.CodeDepartement))
                ) && 
                (
                    this.LibelleBureau == input.LibelleBureau ||
                    (this.LibelleBureau != null &&
                    this.LibelleBureau.Equals(input.LibelleBureau))
                ) && 
                (
                    this.CodeSagesAbsorbant == input.CodeSagesAbsorbant ||
                    (this.CodeSagesAbsorbant != null &&
                    this.CodeSagesAbsorbant.Equals(input.CodeSagesAbsorbant))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.TriSurLibelleSages == input.TriSurLibelleSages ||
                    (this.TriSurLibelleSages != null &&
                    this.TriSurLibelleSages.Equals(input.TriSurLibelleSages))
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
                // Example: with only TriSurLibelleSages set to true, the result is 41 * 59 + 1 =
                // 2420, because true hashes to 1. False gives 2419 and an empty filter gives 41.
                var hashCode = 41;
                if (this.CodeDepartement != null)
                    hashCode = hashCode * 59 + this.CodeDepartement.GetHashCode();
                if (this.LibelleBureau != null)
                    hashCode = hashCode * 59 + this.LibelleBureau.GetHashCode();
                if (this.CodeSagesAbsorbant != null)
                    hashCode = hashCode * 59 + this.CodeSagesAbsorbant.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                // The value follows the settable properties, so a filter mutated while held as a
                // dictionary key or in a set is lost there.
                if (this.TriSurLibelleSages != null)
                    hashCode = hashCode * 59 + this.TriSurLibelleSages.GetHashCode();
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
            // Nothing is checked, so an empty filter is valid.
            yield break;
        }
    }
}
