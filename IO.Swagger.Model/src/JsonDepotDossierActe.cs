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
    /// Groups a filing with its deed and its case file. The three parts are independent references.
    /// A JsonDepot also carries its own Acte and Dossier, and nothing here keeps those in step with
    /// the ones held on this object.
    /// </summary>
    [DataContract]
    public class JsonDepotDossierActe :  IEquatable<JsonDepotDossierActe>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepotDossierActe" /> class.
        /// </summary>
        /// <param name="depot">Depot.</param>
        /// <param name="acte">Acte.</param>
        /// <param name="dossier">Dossier.</param>
        public JsonDepotDossierActe(JsonDepot depot = null, JsonActe acte = null, JsonDossier dossier = null)
        {
            // Stored as passed, without copying.
            this.Depot = depot;
            this.Acte = acte;
            this.Dossier = dossier;
        }
        
        /// <summary>
        /// Gets or Sets Depot
        /// </summary>
        [DataMember(Name="depot", EmitDefaultValue=false)]
        public JsonDepot Depot { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="acte", EmitDefaultValue=false)]
        public JsonActe Acte { get; set; }

        /// <summary>
        /// Gets or Sets Dossier
        /// </summary>
        [DataMember(Name="dossier", EmitDefaultValue=false)]
        public JsonDossier Dossier { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDepotDossierActe {\n");
            // Nested ToString output is multi-line, so the filing's whole block follows the
            // "Depot: " label.
            sb.Append("  Depot: ").Append(Depot).Append("\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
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
            return this.Equals(input as JsonDepotDossierActe);
        }
        /// <summary>
        /// Returns true if JsonDepotDossierActe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepotDossierActe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepotDossierActe input)
        {
            if (input == null)
                return false;

            // Equal only when all three parts match. Depot equality in turn checks every field of
            // the filing, including its own nested deed and case file.
            return 
                (
                    this.Depot == input.Depot ||
                    (this.Depot != null &&
                    this.Depot.Equals(input.Depot))
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    (this.Dossier != null &&
                    this.Dossier.Equals(input.Dossier))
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
                // Same 41/59 scheme. The Depot hash already folds in that filing's own nested
                // members.
                int hashCode = 41;
                if (this.Depot != null)
                    hashCode = hashCode * 59 + this.Depot.GetHashCode();
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + this.Dossier.GetHashCode();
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
            yield break;
        }
    }

}
