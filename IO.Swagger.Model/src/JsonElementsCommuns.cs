/*
 * Holds the elements shared by every cession declaration as one data-contract model that
 * Newtonsoft.Json reads and writes under the hyphenated names in the DataMember attributes, such
 * as "type-declaration" or "bien-cede". The constructor stores each argument as given, and every
 * member stays publicly settable afterwards. ToString and ToJson give a readable and a JSON view
 * of the same nine members, while Equals and GetHashCode compare and hash them member by member in
 * the same order. TypeDeclaration is the one member compared and hashed without a null check, so
 * the code relies on it always holding a value.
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

namespace IO.Swagger.Model
{
    /// <summary>
    /// Eléments communs à toutes les déclarations de cession
    /// </summary>
    [DataContract]
    public partial class JsonElementsCommuns :  IEquatable<JsonElementsCommuns>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElementsCommuns" /> class.
        /// </summary>
        /// <param name="millesime">millesime.</param>
        /// <param name="typeDeclaration">typeDeclaration.</param>
        /// <param name="redacteurActe">redacteurActe.</param>
        /// <param name="cedant">cedant.</param>
        /// <param name="representantAccredite">representantAccredite.</param>
        /// <param name="bienCede">bienCede.</param>
        /// <param name="cession">cession.</param>
        /// <param name="originePropriete">originePropriete.</param>
        /// <param name="attestationSignature">attestationSignature.</param>
        public JsonElementsCommuns(JsonMillesimeType millesime = default(JsonMillesimeType), JsonEnumTypeDeclarationType typeDeclaration = default(JsonEnumTypeDeclarationType), JsonRedacteurPviType redacteurActe = default(JsonRedacteurPviType), JsonCedantType cedant = default(JsonCedantType), JsonRepresentantAccrediteType representantAccredite = default(JsonRepresentantAccrediteType), JsonDesignationBienType bienCede = default(JsonDesignationBienType), JsonRensCessionType cession = default(JsonRensCessionType), JsonOrigineProprieteType originePropriete = default(JsonOrigineProprieteType), string attestationSignature = default(string))
        {
            // Arguments are assigned as they are, with no copying or checks, so the instance
            // shares the nested objects it is given and any of them may stay null.
            this.Millesime = millesime;
            this.TypeDeclaration = typeDeclaration;
            this.RedacteurActe = redacteurActe;
            this.Cedant = cedant;
            this.RepresentantAccredite = representantAccredite;
            this.BienCede = bienCede;
            this.Cession = cession;
            this.OriginePropriete = originePropriete;
            this.AttestationSignature = attestationSignature;
        }

        /// <summary>
        /// Gets or Sets Millesime
        /// </summary>
        [DataMember(Name="millesime", EmitDefaultValue=false)]
        public JsonMillesimeType Millesime { get; set; }
        /// <summary>
        /// Gets or Sets TypeDeclaration
        /// </summary>
        [DataMember(Name="type-declaration", EmitDefaultValue=false)]
        public JsonEnumTypeDeclarationType TypeDeclaration { get; set; }
        /// <summary>
        /// Gets or Sets RedacteurActe
        /// </summary>
        [DataMember(Name="redacteur-acte", EmitDefaultValue=false)]
        public JsonRedacteurPviType RedacteurActe { get; set; }
        /// <summary>
        /// Gets or Sets Cedant
        /// </summary>
        [DataMember(Name="cedant", EmitDefaultValue=false)]
        public JsonCedantType Cedant { get; set; }
        /// <summary>
        /// Gets or Sets RepresentantAccredite
        /// </summary>
        [DataMember(Name="representant-accredite", EmitDefaultValue=false)]
        public JsonRepresentantAccrediteType RepresentantAccredite { get; set; }
        /// <summary>
        /// Gets or Sets BienCede
        /// </summary>
        [DataMember(Name="bien-cede", EmitDefaultValue=false)]
        public JsonDesignationBienType BienCede { get; set; }
        /// <summary>
        /// Gets or Sets Cession
        /// </summary>
        [DataMember(Name="cession", EmitDefaultValue=false)]
        public JsonRensCessionType Cession { get; set; }
        /// <summary>
        /// Gets or Sets OriginePropriete
        /// </summary>
        [DataMember(Name="origine-propriete", EmitDefaultValue=false)]
        public JsonOrigineProprieteType OriginePropriete { get; set; }
        /// <summary>
        /// Gets or Sets AttestationSignature
        /// </summary>
        [DataMember(Name="attestation-signature", EmitDefaultValue=false)]
        public string AttestationSignature { get; set; }
        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member is appended as nothing after its label, and a nested object is written
            // through its own ToString, so its text may span several lines without added
            // indentation.
            var sb = new StringBuilder();
            sb.Append("class JsonElementsCommuns {\n");
            sb.Append("  Millesime: ").Append(Millesime).Append("\n");
            sb.Append("  TypeDeclaration: ").Append(TypeDeclaration).Append("\n");
            sb.Append("  RedacteurActe: ").Append(RedacteurActe).Append("\n");
            sb.Append("  Cedant: ").Append(Cedant).Append("\n");
            sb.Append("  RepresentantAccredite: ").Append(RepresentantAccredite).Append("\n");
            sb.Append("  BienCede: ").Append(BienCede).Append("\n");
            sb.Append("  Cession: ").Append(Cession).Append("\n");
            sb.Append("  OriginePropriete: ").Append(OriginePropriete).Append("\n");
            sb.Append("  AttestationSignature: ").Append(AttestationSignature).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With EmitDefaultValue=false on every member, null members are left out of the
            // indented JSON rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null for any object that is not a JsonElementsCommuns, and the
            // typed overload then returns false for it.
            return this.Equals(input as JsonElementsCommuns);
        }

        /// <summary>
        /// Returns true if JsonElementsCommuns instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonElementsCommuns to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonElementsCommuns input)
        {
            // A null argument is never equal to an instance, which keeps x.Equals(null) false.
            if (input == null)
                return false;

            // Each member matches when == holds, which covers two nulls or the same reference, or
            // when this side is non-null and its Equals accepts the other side; a null here
            // against a non-null there gives false. TypeDeclaration skips the null test and calls
            // Equals directly, so it must not be null on this instance.
            return 
                (
                    this.Millesime == input.Millesime ||
                    (this.Millesime != null &&
                    this.Millesime.Equals(input.Millesime))
                ) && 
                (
                    this.TypeDeclaration == input.TypeDeclaration ||
                    this.TypeDeclaration.Equals(input.TypeDeclaration)
                ) && 
                (
                    this.RedacteurActe == input.RedacteurActe ||
                    (this.RedacteurActe != null &&
                    this.RedacteurActe.Equals(input.RedacteurActe))
                ) && 
                (
                    this.Cedant == input.Cedant ||
                    (this.Cedant != null &&
                    this.Cedant.Equals(input.Cedant))
                ) && 
                (
                    this.RepresentantAccredite == input.RepresentantAccredite ||
                    (this.RepresentantAccredite != null &&
                    this.RepresentantAccredite.Equals(input.RepresentantAccredite))
                ) && 
                (
                    this.BienCede == input.BienCede ||
                    (this.BienCede != null &&
                    this.BienCede.Equals(input.BienCede))
                ) && 
                (
                    this.Cession == input.Cession ||
                    (this.Cession != null &&
                    this.Cession.Equals(input.Cession))
                ) && 
                (
                    this.OriginePropriete == input.OriginePropriete ||
                    (this.OriginePropriete != null &&
                    this.OriginePropriete.Equals(input.OriginePropriete))
                ) && 
                (
                    this.AttestationSignature == input.AttestationSignature ||
                    (this.AttestationSignature != null &&
                    this.AttestationSignature.Equals(input.AttestationSignature))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic runs unchecked so that multiplying by 59 wraps around instead of
            // throwing OverflowException once the hash grows past the range of int.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the starting seed, so an instance whose members all add nothing still
                // hashes to a fixed value.
                int hashCode = 41;
                // Null members are skipped rather than mixed in as zero, so they leave the running
                // value unchanged; only the later members that are present shift it further.
                if (this.Millesime != null)
                    hashCode = hashCode * 59 + this.Millesime.GetHashCode();
                // TypeDeclaration is always folded in; with every other member null and its hash
                // equal to h, the result is 41 * 59 + h = 2419 + h.
                hashCode = hashCode * 59 + this.TypeDeclaration.GetHashCode();
                // The remaining members follow the same order as in Equals, so two instances that
                // Equals accepts go through the same steps here.
                if (this.RedacteurActe != null)
                    hashCode = hashCode * 59 + this.RedacteurActe.GetHashCode();
                if (this.Cedant != null)
                    hashCode = hashCode * 59 + this.Cedant.GetHashCode();
                if (this.RepresentantAccredite != null)
                    hashCode = hashCode * 59 + this.RepresentantAccredite.GetHashCode();
                if (this.BienCede != null)
                    hashCode = hashCode * 59 + this.BienCede.GetHashCode();
                if (this.Cession != null)
                    hashCode = hashCode * 59 + this.Cession.GetHashCode();
                if (this.OriginePropriete != null)
                    hashCode = hashCode * 59 + this.OriginePropriete.GetHashCode();
                if (this.AttestationSignature != null)
                    hashCode = hashCode * 59 + this.AttestationSignature.GetHashCode();
                // The result is the final wrapped value and may be negative after an overflow.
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
            // Yields no results, so validating through IValidatableObject never reports an error
            // for this model and sets no rule on its members.
            yield break;
        }
    }
}
