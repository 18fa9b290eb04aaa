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
    /// The JSON names here are hyphenated ("transfert-propriete", "acquereur-personne-physique"),
    /// so they differ from the property names. Renaming a property leaves the wire format
    /// unchanged, but editing a Name breaks it. Null members are omitted.
    /// </summary>
    [DataContract]
    public class JsonRensCessionType : IEquatable<JsonRensCessionType>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRensCessionType" /> class.
        /// </summary>
        /// <param name="transfertPropriete">TransfertPropriete.</param>
        /// <param name="acquereurPersonnePhysique">AcquereurPersonnePhysique.</param>
        /// <param name="acquereurPersonneMorale">AcquereurPersonneMorale.</param>
        /// <param name="sirenApe">SirenApe.</param>
        public JsonRensCessionType(JsonTransfertProprieteType transfertPropriete = default, List<JsonPersonnePhysiqueTypeImm2048> acquereurPersonnePhysique = default, List<JsonPersonneMoraleType> acquereurPersonneMorale = default, List<JsonSirenApeType> sirenApe = default)
        {
            // The lists are stored by reference, not copied. Items the caller adds or removes
            // afterwards show up in this record and in its JSON.
            TransfertPropriete = transfertPropriete;
            AcquereurPersonnePhysique = acquereurPersonnePhysique;
            AcquereurPersonneMorale = acquereurPersonneMorale;
            SirenApe = sirenApe;
        }

        /// <summary>
        /// Gets or Sets TransfertPropriete
        /// </summary>
        [DataMember(Name="transfert-propriete", EmitDefaultValue=false)]
        public JsonTransfertProprieteType TransfertPropriete { get; set; }

        /// <summary>
        /// Gets or Sets AcquereurPersonnePhysique
        /// </summary>
        [DataMember(Name="acquereur-personne-physique", EmitDefaultValue=false)]
        public List<JsonPersonnePhysiqueTypeImm2048> AcquereurPersonnePhysique { get; set; }

        /// <summary>
        /// Gets or Sets AcquereurPersonneMorale
        /// </summary>
        [DataMember(Name="acquereur-personne-morale", EmitDefaultValue=false)]
        public List<JsonPersonneMoraleType> AcquereurPersonneMorale { get; set; }

        /// <summary>
        /// Gets or Sets SirenApe
        /// </summary>
        [DataMember(Name="siren-ape", EmitDefaultValue=false)]
        public List<JsonSirenApeType> SirenApe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonRensCessionType {\n");
            sb.Append("  TransfertPropriete: ").Append(TransfertPropriete).Append("\n");
            sb.Append("  AcquereurPersonnePhysique: ").Append(AcquereurPersonnePhysique).Append("\n");
            sb.Append("  AcquereurPersonneMorale: ").Append(AcquereurPersonneMorale).Append("\n");
            sb.Append("  SirenApe: ").Append(SirenApe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast gives null for a null argument or another type, so the result is false.
            return this.Equals(input as JsonRensCessionType);
        }

        /// <summary>
        /// Returns true if JsonRensCessionType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRensCessionType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRensCessionType input)
        {
            if (input == null)
                return false;

            // TransfertPropriete is compared through its own Equals. The buyer lists use
            // SequenceEqual: they must have the same length and the same order, with each pair
            // equal. [a, b] therefore differs from [b, a]. Two empty lists are equal, but an empty
            // list never equals a null one.
            return 
                (
                    this.TransfertPropriete == input.TransfertPropriete ||
                    (this.TransfertPropriete != null &&
                    this.TransfertPropriete.Equals(input.TransfertPropriete))
                ) && 
                (
                    this.AcquereurPersonnePhysique == input.AcquereurPersonnePhysique ||
                    this.AcquereurPersonnePhysique != null &&
                    input.AcquereurPersonnePhysique != null &&
                    this.AcquereurPersonnePhysique.SequenceEqual(input.AcquereurPersonnePhysique)
                ) && 
                (
                    this.AcquereurPersonneMorale == input.AcquereurPersonneMorale ||
                    this.AcquereurPersonneMorale != null &&
                    input.AcquereurPersonneMorale != null &&
                    this.AcquereurPersonneMorale.SequenceEqual(input.AcquereurPersonneMorale)
                ) && 
                (
                    this.SirenApe == input.SirenApe ||
                    this.SirenApe != null &&
                    input.SirenApe != null &&
                    this.SirenApe.SequenceEqual(input.SirenApe)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts at 41 and adds each non-null member as hash * 59 + memberHash,
            // wrapping on overflow. A null member leaves the running value unchanged.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.TransfertPropriete != null)
                    hashCode = hashCode * 59 + this.TransfertPropriete.GetHashCode();
                if (this.AcquereurPersonnePhysique != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.AcquereurPersonnePhysique);
                if (this.AcquereurPersonneMorale != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.AcquereurPersonneMorale);
                if (this.SirenApe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SirenApe);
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
            // No rule is checked, so this method never yields a validation error.
            yield break;
        }
    }
}
