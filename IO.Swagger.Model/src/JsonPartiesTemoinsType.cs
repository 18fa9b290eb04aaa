using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPartiesTemoinsType
    /// </summary>
    [DataContract]
    public class JsonPartiesTemoinsType :  IEquatable<JsonPartiesTemoinsType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPartiesTemoinsType" /> class.
        /// </summary>
        /// <param name="clientPersonnePhysique">clientPersonnePhysique.</param>
        /// <param name="clientPersonneRepresentant">clientPersonneRepresentant.</param>
        /// <param name="clientPersonneMorale">clientPersonneMorale.</param>
        public JsonPartiesTemoinsType(List<JsonPersonnePhysiqueTypeMicenV4> clientPersonnePhysique = default(List<JsonPersonnePhysiqueTypeMicenV4>), List<JsonPersonneRepresentantType> clientPersonneRepresentant = default(List<JsonPersonneRepresentantType>), List<JsonPersonneMoraleTypeMicenV4> clientPersonneMorale = default(List<JsonPersonneMoraleTypeMicenV4>))
        {
            // The three lists are kept by reference, not copied, so later changes the caller makes
            // to them show through in Equals and in the serialised output.
            this.ClientPersonnePhysique = clientPersonnePhysique;
            this.ClientPersonneRepresentant = clientPersonneRepresentant;
            this.ClientPersonneMorale = clientPersonneMorale;
        }
        
        /// <summary>
        /// Gets or Sets ClientPersonnePhysique
        /// </summary>
        [DataMember(Name="ClientPersonnePhysique", EmitDefaultValue=false)]
        public List<JsonPersonnePhysiqueTypeMicenV4> ClientPersonnePhysique { get; set; }

        /// <summary>
        /// Gets or Sets ClientPersonneRepresentant
        /// </summary>
        [DataMember(Name="ClientPersonneRepresentant", EmitDefaultValue=false)]
        public List<JsonPersonneRepresentantType> ClientPersonneRepresentant { get; set; }

        /// <summary>
        /// Gets or Sets ClientPersonneMorale
        /// </summary>
        [DataMember(Name="ClientPersonneMorale", EmitDefaultValue=false)]
        public List<JsonPersonneMoraleTypeMicenV4> ClientPersonneMorale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonPartiesTemoinsType {\n");
            // Each list is appended as an object, so the output shows its type name, not the
            // persons inside it.
            sb.Append("  ClientPersonnePhysique: ").Append(ClientPersonnePhysique).Append("\n");
            sb.Append("  ClientPersonneRepresentant: ").Append(ClientPersonneRepresentant).Append("\n");
            sb.Append("  ClientPersonneMorale: ").Append(ClientPersonneMorale).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Unlike the camelCase keys of the other models, the JSON keys here are PascalCase,
            // such as "ClientPersonnePhysique". They come from the DataMember names, so renaming a
            // property leaves the wire format unchanged, while editing a Name changes it.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonPartiesTemoinsType);
        }

        /// <summary>
        /// Returns true if JsonPartiesTemoinsType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPartiesTemoinsType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPartiesTemoinsType input)
        {
            if (input == null)
                return false;

            // All three lists must match, each by the same rule: same reference, or both non-null
            // with equal elements in the same order. A null ClientPersonneMorale and an empty one
            // are therefore not equal, and the same people listed in another order are not equal
            // either.
            return 
                (
                    this.ClientPersonnePhysique == input.ClientPersonnePhysique ||
                    this.ClientPersonnePhysique != null &&
                    input.ClientPersonnePhysique != null &&
                    this.ClientPersonnePhysique.SequenceEqual(input.ClientPersonnePhysique)
                ) && 
                (
                    this.ClientPersonneRepresentant == input.ClientPersonneRepresentant ||
                    this.ClientPersonneRepresentant != null &&
                    input.ClientPersonneRepresentant != null &&
                    this.ClientPersonneRepresentant.SequenceEqual(input.ClientPersonneRepresentant)
                ) && 
                (
                    this.ClientPersonneMorale == input.ClientPersonneMorale ||
                    this.ClientPersonneMorale != null &&
                    input.ClientPersonneMorale != null &&
                    this.ClientPersonneMorale.SequenceEqual(input.ClientPersonneMorale)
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
                if (this.ClientPersonnePhysique != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ClientPersonnePhysique);
                if (this.ClientPersonneRepresentant != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ClientPersonneRepresentant);
                if (this.ClientPersonneMorale != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ClientPersonneMorale);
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
            // This always yields an empty sequence, so a witness group validates even with all
            // three lists null or empty.
            yield break;
        }
    }
}
