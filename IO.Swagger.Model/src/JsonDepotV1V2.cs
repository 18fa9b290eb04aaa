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
    /// JsonDepotV1V2
    /// </summary>
    [DataContract]
    public class JsonDepotV1V2 : IEquatable<JsonDepotV1V2>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotV1V2" /> class.
        /// </summary>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="libelleDepot">libelleDepot.</param>
        /// <param name="depotId">depotId.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="typeDepot">typeDepot.</param>
        /// <param name="libelleDossier">libelleDossier.</param>
        /// <param name="numeroDossier">numeroDossier.</param>
        /// <param name="dossierId">dossierId.</param>
        public JsonDepotV1V2(decimal? sousDossierNumero = default(decimal?), string libelleDepot = default(string), decimal? depotId = default(decimal?), decimal? acteId = default(decimal?), JsonTypeDepot typeDepot = default(JsonTypeDepot), string libelleDossier = default(string), string numeroDossier = default(string), decimal? dossierId = default(decimal?))
        {
            // A flat record of ids and labels for a deposit and its folder. Every argument is
            // optional and stored as given without checks, so any field may be null.
            this.SousDossierNumero = sousDossierNumero;
            this.LibelleDepot = libelleDepot;
            this.DepotId = depotId;
            this.ActeId = acteId;
            this.TypeDepot = typeDepot;
            this.LibelleDossier = libelleDossier;
            this.NumeroDossier = numeroDossier;
            this.DossierId = dossierId;
        }
        
        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets LibelleDepot
        /// </summary>
        [DataMember(Name="libelleDepot", EmitDefaultValue=false)]
        public string LibelleDepot { get; set; }

        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets TypeDepot
        /// </summary>
        [DataMember(Name="typeDepot", EmitDefaultValue=false)]
        public JsonTypeDepot TypeDepot { get; set; }

        /// <summary>
        /// Gets or Sets LibelleDossier
        /// </summary>
        [DataMember(Name="libelleDossier", EmitDefaultValue=false)]
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Gets or Sets NumeroDossier
        /// </summary>
        [DataMember(Name="numeroDossier", EmitDefaultValue=false)]
        public string NumeroDossier { get; set; }

        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This output is for reading, not parsing: a null field prints as an empty value after
            // its label, and decimals format with the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonDepotV1V2 {\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  LibelleDepot: ").Append(LibelleDepot).Append("\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  TypeDepot: ").Append(TypeDepot).Append("\n");
            sb.Append("  LibelleDossier: ").Append(LibelleDossier).Append("\n");
            sb.Append("  NumeroDossier: ").Append(NumeroDossier).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JSON keys come from the DataMember names, and EmitDefaultValue=false leaves out null
            // fields. A zero decimal is still written, since the default of decimal? is null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonDepotV1V2, including null, becomes null through the cast
            // and compares unequal.
            return this.Equals(input as JsonDepotV1V2);
        }

        /// <summary>
        /// Returns true if JsonDepotV1V2 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotV1V2 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotV1V2 input)
        {
            if (input == null)
                return false;

            // Each field matches when both sides are null or both hold equal values, so a null on
            // one side only makes the records differ. Strings compare ordinally and
            // case-sensitively. Decimals compare by value, so 1.0 and 1.00 count as equal.
            // TypeDepot goes through its own == and Equals.
            return 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.LibelleDepot == input.LibelleDepot ||
                    (this.LibelleDepot != null &&
                    this.LibelleDepot.Equals(input.LibelleDepot))
                ) && 
                (
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.TypeDepot == input.TypeDepot ||
                    (this.TypeDepot != null &&
                    this.TypeDepot.Equals(input.TypeDepot))
                ) && 
                (
                    this.LibelleDossier == input.LibelleDossier ||
                    (this.LibelleDossier != null &&
                    this.LibelleDossier.Equals(input.LibelleDossier))
                ) && 
                (
                    this.NumeroDossier == input.NumeroDossier ||
                    (this.NumeroDossier != null &&
                    this.NumeroDossier.Equals(input.NumeroDossier))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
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
                // Starts at 41, then each non-null field multiplies the running value by 59 and
                // adds its own hash. With only DepotId set to hash h the result is 41 * 59 + h =
                // 2419 + h; with every field null it stays 41. Null fields add nothing, so records
                // that differ only in which field holds a value can collide, and Equals settles
                // those.
                int hashCode = 41;
                // The hash reads mutable properties, so a record must not change while it is a
                // dictionary key or set member. String hashes can differ between processes, so
                // this value is not fit for storage.
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.LibelleDepot != null)
                    hashCode = hashCode * 59 + this.LibelleDepot.GetHashCode();
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.TypeDepot != null)
                    hashCode = hashCode * 59 + this.TypeDepot.GetHashCode();
                if (this.LibelleDossier != null)
                    hashCode = hashCode * 59 + this.LibelleDossier.GetHashCode();
                if (this.NumeroDossier != null)
                    hashCode = hashCode * 59 + this.NumeroDossier.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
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
            // No rules are checked, so validation never yields an error from this record.
            yield break;
        }
    }

}
