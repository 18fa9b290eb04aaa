using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
 
namespace IO.Swagger.Model
{ 
    /// <summary>
    /// The JSON names here are hyphenated ("etat-civil", "nom-conjoint", "regime-matrimonial") and
    /// differ from the property names, so the DataMember Name values must match what the service
    /// sends. EmitDefaultValue=false omits null members, and also any member equal to its type's
    /// default.
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueTypeImm2048 : IEquatable<JsonPersonnePhysiqueTypeImm2048>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueTypeImm2048" /> class.
        /// </summary>
        /// <param name="etatCivil">EtatCivil.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="nomConjoint">NomConjoint.</param>
        /// <param name="regimeMatrimonial">RegimeMatrimonial.</param>
        public JsonPersonnePhysiqueTypeImm2048(JsonEtatCivilType etatCivil = null, JsonAdresseTypeImm2048 adresse = null, string nomConjoint = null, JsonEnumRegimeMatrimonial regimeMatrimonial = default(JsonEnumRegimeMatrimonial))
        {
            this.EtatCivil = etatCivil;
            this.Adresse = adresse;
            this.NomConjoint = nomConjoint;
            this.RegimeMatrimonial = regimeMatrimonial;
        }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etat-civil", EmitDefaultValue=false)]
        public JsonEtatCivilType EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresseTypeImm2048 Adresse { get; set; }

        /// <summary>
        /// Gets or Sets NomConjoint
        /// </summary>
        [DataMember(Name="nom-conjoint", EmitDefaultValue=false)]
        public string NomConjoint { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonial
        /// </summary>
        [DataMember(Name="regime-matrimonial", EmitDefaultValue=false)]
        public JsonEnumRegimeMatrimonial RegimeMatrimonial { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePhysiqueTypeImm2048 {\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  NomConjoint: ").Append(NomConjoint).Append("\n");
            sb.Append("  RegimeMatrimonial: ").Append(RegimeMatrimonial).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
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
            return this.Equals(input as JsonPersonnePhysiqueTypeImm2048);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueTypeImm2048 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueTypeImm2048 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueTypeImm2048 input)
        {
            if (input == null)
                return false;

            // EtatCivil and Adresse are compared through their own Equals, so equality here is
            // only as deep as theirs. NomConjoint compares ordinally and case-sensitively.
            return 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.NomConjoint == input.NomConjoint ||
                    (this.NomConjoint != null &&
                    this.NomConjoint.Equals(input.NomConjoint))
                ) && 
                (
                    this.RegimeMatrimonial == input.RegimeMatrimonial ||
                    this.RegimeMatrimonial.Equals(input.RegimeMatrimonial)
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
                // Nested objects contribute their own GetHashCode. Those types' Equals and
                // GetHashCode must agree for this class's pair to agree.
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.NomConjoint != null)
                    hashCode = hashCode * 59 + this.NomConjoint.GetHashCode();
                // RegimeMatrimonial is always mixed in, so an instance with every other field null
                // hashes to 2419 + RegimeMatrimonial.GetHashCode().
                hashCode = hashCode * 59 + this.RegimeMatrimonial.GetHashCode();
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
            // This yields no results, and the nested EtatCivil and Adresse objects are not
            // validated from here either.
            yield break;
        }
    }
}
