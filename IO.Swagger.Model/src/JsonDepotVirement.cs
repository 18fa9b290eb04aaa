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
    /// JsonDepotVirement
    /// </summary>
    [DataContract]
    public class JsonDepotVirement : IEquatable<JsonDepotVirement>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotVirement" /> class.
        /// </summary>
        /// <param name="depotVirementId">depotVirementId.</param>
        /// <param name="depotId">depotId.</param>
        /// <param name="version">version.</param>
        /// <param name="donnee">donnee.</param>
        /// <param name="aop">aop.</param>
        /// <param name="labelFichierAOP">labelFichierAOP.</param>
        /// <param name="libelleErreurVirement">libelleErreurVirement.</param>
        public JsonDepotVirement(decimal? depotVirementId = default(decimal?), decimal? depotId = default(decimal?), string version = default(string), JsonDepotVirementDonnees donnee = default(JsonDepotVirementDonnees), JsonDonneeAop aop = default(JsonDonneeAop), string labelFichierAOP = default(string), string libelleErreurVirement = default(string))
        {
            // Holds the transfer record attached to a deposit. Nothing is validated or copied:
            // Donnee and Aop keep the caller's instances, so later changes to them show through
            // here.
            this.DepotVirementId = depotVirementId;
            this.DepotId = depotId;
            this.Version = version;
            this.Donnee = donnee;
            this.Aop = aop;
            this.LabelFichierAOP = labelFichierAOP;
            this.LibelleErreurVirement = libelleErreurVirement;
        }
        
        /// <summary>
        /// Gets or Sets DepotVirementId
        /// </summary>
        [DataMember(Name="depotVirementId", EmitDefaultValue=false)]
        public decimal? DepotVirementId { get; set; }

        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Gets or Sets Donnee
        /// </summary>
        [DataMember(Name="donnee", EmitDefaultValue=false)]
        public JsonDepotVirementDonnees Donnee { get; set; }

        /// <summary>
        /// Gets or Sets Aop
        /// </summary>
        [DataMember(Name="aop", EmitDefaultValue=false)]
        public JsonDonneeAop Aop { get; set; }

        /// <summary>
        /// Gets or Sets LabelFichierAOP
        /// </summary>
        [DataMember(Name="labelFichierAOP", EmitDefaultValue=false)]
        public string LabelFichierAOP { get; set; }

        /// <summary>
        /// Gets or Sets LibelleErreurVirement
        /// </summary>
        [DataMember(Name="libelleErreurVirement", EmitDefaultValue=false)]
        public string LibelleErreurVirement { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested Donnee and Aop print through their own ToString, so their lines appear inside
            // this block. Null fields print as empty.
            var sb = new StringBuilder();
            sb.Append("class JsonDepotVirement {\n");
            sb.Append("  DepotVirementId: ").Append(DepotVirementId).Append("\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("  Donnee: ").Append(Donnee).Append("\n");
            sb.Append("  Aop: ").Append(Aop).Append("\n");
            sb.Append("  LabelFichierAOP: ").Append(LabelFichierAOP).Append("\n");
            sb.Append("  LibelleErreurVirement: ").Append(LibelleErreurVirement).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys follow the DataMember names and null fields are left out. Nested Donnee and Aop
            // are written inside this object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-matching types and null become null and compare unequal.
            return this.Equals(input as JsonDepotVirement);
        }

        /// <summary>
        /// Returns true if JsonDepotVirement instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotVirement to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotVirement input)
        {
            if (input == null)
                return false;

            // A field matches when both sides are null or both hold equal values. Donnee is
            // compared field by field through the value equality of JsonDepotVirementDonnees,
            // while Aop relies on whatever equality JsonDonneeAop defines. The Version here and
            // Donnee.Version are separate fields and are compared separately.
            return 
                (
                    this.DepotVirementId == input.DepotVirementId ||
                    (this.DepotVirementId != null &&
                    this.DepotVirementId.Equals(input.DepotVirementId))
                ) && 
                (
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
                ) && 
                (
                    this.Donnee == input.Donnee ||
                    (this.Donnee != null &&
                    this.Donnee.Equals(input.Donnee))
                ) && 
                (
                    this.Aop == input.Aop ||
                    (this.Aop != null &&
                    this.Aop.Equals(input.Aop))
                ) && 
                (
                    this.LabelFichierAOP == input.LabelFichierAOP ||
                    (this.LabelFichierAOP != null &&
                    this.LabelFichierAOP.Equals(input.LabelFichierAOP))
                ) && 
                (
                    this.LibelleErreurVirement == input.LibelleErreurVirement ||
                    (this.LibelleErreurVirement != null &&
                    this.LibelleErreurVirement.Equals(input.LibelleErreurVirement))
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
                // Starts at 41, then for each non-null field the running value becomes hash * 59 +
                // field hash, wrapping on overflow. Two set fields a then b give (41 * 59 + a) *
                // 59 + b = 142721 + 59a + b. The nested Donnee contributes its own combined hash.
                int hashCode = 41;
                // Fields are mutable and feed the hash, so a record must not change while it is a
                // key in a dictionary or set. String hashes may vary between processes and are not
                // fit for storage.
                if (this.DepotVirementId != null)
                    hashCode = hashCode * 59 + this.DepotVirementId.GetHashCode();
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
                if (this.Donnee != null)
                    hashCode = hashCode * 59 + this.Donnee.GetHashCode();
                if (this.Aop != null)
                    hashCode = hashCode * 59 + this.Aop.GetHashCode();
                if (this.LabelFichierAOP != null)
                    hashCode = hashCode * 59 + this.LabelFichierAOP.GetHashCode();
                if (this.LibelleErreurVirement != null)
                    hashCode = hashCode * 59 + this.LibelleErreurVirement.GetHashCode();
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
            // No checks are made, so validation never reports an error from this record.
            yield break;
        }
    }

}
