using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Mode d&#39;acquisition de type MIC00001
    /// </summary>
    [DataContract]
    public class JsonModeAcquisitionType : IEquatable<JsonModeAcquisitionType>, IValidatableObject
    {        
        /// <summary>
        /// Constructor de la classe JsonModeAcquisitionType
        /// </summary>
        public JsonModeAcquisitionType(bool? titreOnereux = null, bool? parSuccession = null, bool? parDonation = null)
        {
            // The three flags are independent nullable booleans. Nothing stops several from being
            // true at once or all of them from being unset.
            this.TitreOnereux = titreOnereux;
            this.ParSuccession = parSuccession;
            this.ParDonation = parDonation;
        }
        
        /// <summary>
        /// Acquisition à titre onéreux (VF_BOOLEEN)
        /// </summary>
        /// <value>Acquisition à titre onéreux (VF_BOOLEEN)</value>
        [DataMember(Name="titre-onereux", EmitDefaultValue=false)]
        public bool? TitreOnereux { get; set; }

        /// <summary>
        /// Acquisition par succession (VF_BOOLEEN)
        /// </summary>
        /// <value>Acquisition par succession (VF_BOOLEEN)</value>
        [DataMember(Name="par-succession", EmitDefaultValue=false)]
        public bool? ParSuccession { get; set; }

        /// <summary>
        /// Acquisition par donation (VF_BOOLEEN)
        /// </summary>
        /// <value>Acquisition par donation (VF_BOOLEEN)</value>
        [DataMember(Name="par-donation", EmitDefaultValue=false)]
        public bool? ParDonation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A set flag prints as "True" or "False". An unset flag prints nothing after its
            // label.
            var sb = new StringBuilder();
            sb.Append("class JsonModeAcquisitionType {\n");
            sb.Append("  TitreOnereux: ").Append(TitreOnereux).Append("\n");
            sb.Append("  ParSuccession: ").Append(ParSuccession).Append("\n");
            sb.Append("  ParDonation: ").Append(ParDonation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The keys are hyphenated: "titre-onereux", "par-succession" and "par-donation". Only
            // null flags are dropped. False differs from the null default of bool?, so it is still
            // written.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonModeAcquisitionType);
        }

        /// <summary>
        /// Returns true if JsonModeAcquisitionType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonModeAcquisitionType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonModeAcquisitionType input)
        {
            if (input == null)
                return false;

            // Null, false and true are three distinct states here. A null flag equals only another
            // null flag.
            return 
                (
                    this.TitreOnereux == input.TitreOnereux ||
                    (this.TitreOnereux != null && this.TitreOnereux.Equals(input.TitreOnereux))
                ) && 
                (
                    this.ParSuccession == input.ParSuccession ||
                    (this.ParSuccession != null && this.ParSuccession.Equals(input.ParSuccession))
                ) && 
                (
                    this.ParDonation == input.ParDonation ||
                    (this.ParDonation != null && this.ParDonation.Equals(input.ParDonation))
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
                // true hashes to 1 and false to 0. TitreOnereux true with the rest null gives 41 *
                // 59 + 1 = 2420, and adding ParSuccession false gives 2420 * 59 + 0 = 142780. All
                // null gives 41, while a lone false gives 2419, so false and null hash apart.
                int hashCode = 41;
                if (this.TitreOnereux != null)
                    hashCode = hashCode * 59 + this.TitreOnereux.GetHashCode();
                if (this.ParSuccession != null)
                    hashCode = hashCode * 59 + this.ParSuccession.GetHashCode();
                if (this.ParDonation != null)
                    hashCode = hashCode * 59 + this.ParDonation.GetHashCode();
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
            // No constraints are declared, so this yields no results and validation always passes.
            yield break;
        }
    }
}
