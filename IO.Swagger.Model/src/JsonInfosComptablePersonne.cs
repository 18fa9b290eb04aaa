using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An accounting code and account label for a person, compared by value on both strings. The
    /// setters are public, so an instance must not change while it is held as a key in a hashed
    /// collection.
    /// </summary>
    [DataContract]
    public class JsonInfosComptablePersonne : IEquatable<JsonInfosComptablePersonne>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets CodeComptable
        /// </summary>
        [DataMember(Name="codeComptable", EmitDefaultValue=false)]
        public string CodeComptable { get; set; }

        /// <summary>
        /// Gets or Sets LibelleCompte
        /// </summary>
        [DataMember(Name="libelleCompte", EmitDefaultValue=false)]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonInfosComptablePersonne" /> class.
        /// </summary>
        /// <param name="codeComptable">CodeComptable.</param>
        /// <param name="libelleCompte">LibelleCompte.</param>
        public JsonInfosComptablePersonne(string codeComptable = default(string), string libelleCompte = default(string))
        {
            // Both arguments are optional; omitting one leaves that member null, and it is then
            // left out of the JSON.
            this.CodeComptable = codeComptable;
            this.LibelleCompte = libelleCompte;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonInfosComptablePersonne {\n");
            sb.Append("  CodeComptable: ").Append(CodeComptable).Append("\n");
            sb.Append("  LibelleCompte: ").Append(LibelleCompte).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only the two DataMember members are written, as "codeComptable" and "libelleCompte";
            // a null one is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonInfosComptablePersonne);
        }

        /// <summary>
        /// Returns true if JsonInfosComptablePersonne instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInfosComptablePersonne to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInfosComptablePersonne input)
        {
            if (input == null)
                return false;

            // Equal when both strings match ordinally, case included, with two nulls counting as a
            // match. A null on one side and a string on the other never match.
            return 
                (
                    this.CodeComptable == input.CodeComptable ||
                    (this.CodeComptable != null &&
                    this.CodeComptable.Equals(input.CodeComptable))
                ) && 
                (
                    this.LibelleCompte == input.LibelleCompte ||
                    (this.LibelleCompte != null &&
                    this.LibelleCompte.Equals(input.LibelleCompte))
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
                // With both members null the hash is 41. With only CodeComptable set it is 41 * 59
                // + h(code) = 2419 + h(code). That is the same value as having only LibelleCompte
                // set to that string, because null members are skipped.
                int hashCode = 41;

                if (this.CodeComptable != null)
                    hashCode = hashCode * 59 + this.CodeComptable.GetHashCode();
                if (this.LibelleCompte != null)
                    hashCode = hashCode * 59 + this.LibelleCompte.GetHashCode();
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
            // The iterator yields nothing, so validation never reports an error for this type.
            yield break;
        }
    }
}
