using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Filter for repertoire searches. Newtonsoft.Json honours DataContract and DataMember, so only
    /// the marked properties are written, under the names given. With EmitDefaultValue=false a null
    /// member is left out, so a filter built with no arguments serializes as {}.
    /// </summary>
    [DataContract]
    public class JsonRepertoireFilter : IEquatable<JsonRepertoireFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRepertoireFilter" /> class.
        /// </summary>
        /// <param name="parapheurId">ParapheurId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="acteId">ActeId.</param>
        /// <param name="suiteCode">SuiteCode.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        public JsonRepertoireFilter(decimal? parapheurId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), JsonSuiteCode suiteCode = default(JsonSuiteCode), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Every parameter is optional and defaults to null, so callers pass only the criteria
            // they need. Values are stored as given, with no checks.
            this.ParapheurId = parapheurId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            this.SuiteCode = suiteCode;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets ParapheurId
        /// </summary>
        [DataMember(Name="parapheurId", EmitDefaultValue=false)]
        public decimal? ParapheurId { get; set; }
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }
        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }
        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets SuiteCode
        /// </summary>
        [DataMember(Name="suiteCode", EmitDefaultValue=false)]
        public JsonSuiteCode SuiteCode { get; set; }
        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }
        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }
        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append writes nothing for null, so an unset member shows as an empty
            // value after its label. Decimals print with the current culture's separator.
            var sb = new StringBuilder();
            sb.Append("class JsonRepertoireFilter {\n");
            sb.Append("  ParapheurId: ").Append(ParapheurId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  SuiteCode: ").Append(SuiteCode).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys come from the DataMember names, not the property names, so renaming a
            // property leaves the wire format unchanged. Any global JsonConvert default settings
            // also apply here.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // Null, or any object that is not a JsonRepertoireFilter, becomes null here and so
            // compares unequal.
            return this.Equals(obj as JsonRepertoireFilter);
        }

        /// <summary>
        /// Returns true if JsonRepertoireFilter instances are equal
        /// </summary>
        /// <param name="other">Instance of JsonRepertoireFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRepertoireFilter other)
        {
            if (other == null)
                return false;

            // && binds tighter than ||, so each nullable pair matches when both are null or both
            // hold equal values. A null on one side only gives false. Decimal comparison ignores
            // trailing zeros, so 2.0 and 2.00 match.
            return 
                (
                    this.ParapheurId == other.ParapheurId ||
                    this.ParapheurId != null &&
                    this.ParapheurId.Equals(other.ParapheurId)
                ) && 
                (
                    this.DossierId == other.DossierId ||
                    this.DossierId != null &&
                    this.DossierId.Equals(other.DossierId)
                ) && 
                (
                    this.SousDossierNumero == other.SousDossierNumero ||
                    this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(other.SousDossierNumero)
                ) && 
                (
                    this.ActeId == other.ActeId ||
                    this.ActeId != null &&
                    this.ActeId.Equals(other.ActeId)
                ) && 
                (
                    this.SuiteCode == other.SuiteCode ||
                    this.SuiteCode.Equals(other.SuiteCode)
                ) && 
                (
                    this.RepriseSoft == other.RepriseSoft ||
                    this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(other.RepriseSoft)
                ) && 
                (
                    this.RepriseCrpcen == other.RepriseCrpcen ||
                    this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(other.RepriseCrpcen)
                ) && 
                (
                    this.RepriseId == other.RepriseId ||
                    this.RepriseId != null &&
                    this.RepriseId.Equals(other.RepriseId)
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
                // Each non-null member is folded in as hash * 59 + its hash, in declaration order.
                // With only SuiteCode set, hashing to s, the result is 41 * 59 + s = 2419 + s.
                int hash = 41;
                if (this.ParapheurId != null)
                    hash = hash * 59 + this.ParapheurId.GetHashCode();
                if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hash = hash * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hash = hash * 59 + this.ActeId.GetHashCode();
                // SuiteCode is mixed in on every call, unlike the other members, which are skipped
                // while null.
                hash = hash * 59 + this.SuiteCode.GetHashCode();
                // String hash codes can differ between processes, so this value must not be stored
                // or compared across runs.
                if (this.RepriseSoft != null)
                    hash = hash * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hash = hash * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hash = hash * 59 + this.RepriseId.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Returns no results, and the properties carry no validation attributes, so validation
            // of an instance always passes.
            yield break;
        }
    }
}
