/*
 * A mutable data model of seven optional values: four decimal? identifiers or numbers
 * (MonsieurPersonnePhysiqueId, MadamePersonnePhysiqueId, TribunalInstanceNumero, PersonneId) and
 * three strings (RepriseId, RepriseCrpcen, RepriseSoft). Newtonsoft.Json maps it to and from JSON
 * through DataContract names. ToString, ToJson, Equals and GetHashCode each cover all seven
 * properties in the same order, so any new property has to be added to each and to the
 * constructor. Null is treated alike in Equals and GetHashCode, which keeps equal instances on
 * equal hashes.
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
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Only the [DataMember] properties are serialized, under their camel-case names.
    /// EmitDefaultValue=false leaves out every property that is null, while 0 or an empty string is
    /// still written.
    /// </summary>
    [DataContract]
    public class JsonRelationMatFilter : IEquatable<JsonRelationMatFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonRelationMatFilter" /> class.
        /// </summary>
        /// <param name="monsieurPersonnePhysiqueId">monsieurPersonnePhysiqueId.</param>
        /// <param name="madamePersonnePhysiqueId">madamePersonnePhysiqueId.</param>
        /// <param name="tribunalInstanceNumero">tribunalInstanceNumero.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="personneId">personneId.</param>
        public JsonRelationMatFilter(decimal? monsieurPersonnePhysiqueId = default(decimal?), decimal? madamePersonnePhysiqueId = default(decimal?), decimal? tribunalInstanceNumero = default(decimal?), string repriseId = default(string), string repriseCrpcen = default(string), string repriseSoft = default(string), decimal? personneId = default(decimal?))
        {
            // There is no separate parameterless constructor. Because every parameter has a null
            // default, new JsonRelationMatFilter() still works, and Newtonsoft.Json can bind JSON
            // keys to these parameters by name. Values are stored as passed, with no checks, so
            // all seven may stay null.
            this.MonsieurPersonnePhysiqueId = monsieurPersonnePhysiqueId;
            this.MadamePersonnePhysiqueId = madamePersonnePhysiqueId;
            this.TribunalInstanceNumero = tribunalInstanceNumero;
            this.RepriseId = repriseId;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseSoft = repriseSoft;
            this.PersonneId = personneId;
        }

        /// <summary>
        /// Gets or Sets MonsieurPersonnePhysiqueId
        /// </summary>
        [DataMember(Name="monsieurPersonnePhysiqueId", EmitDefaultValue=false)]
        public decimal? MonsieurPersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets MadamePersonnePhysiqueId
        /// </summary>
        [DataMember(Name="madamePersonnePhysiqueId", EmitDefaultValue=false)]
        public decimal? MadamePersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets TribunalInstanceNumero
        /// </summary>
        [DataMember(Name="tribunalInstanceNumero", EmitDefaultValue=false)]
        public decimal? TribunalInstanceNumero { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets PersonneId
        /// </summary>
        [DataMember(Name="personneId", EmitDefaultValue=false)]
        public decimal? PersonneId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints one "  Name: value" line per property. A null value appends nothing, and
            // decimals follow the current culture's number format, so the text is for reading
            // only.
            var sb = new StringBuilder();
            sb.Append("class JsonRelationMatFilter {\n");
            sb.Append("  MonsieurPersonnePhysiqueId: ").Append(MonsieurPersonnePhysiqueId).Append("\n");
            sb.Append("  MadamePersonnePhysiqueId: ").Append(MadamePersonnePhysiqueId).Append("\n");
            sb.Append("  TribunalInstanceNumero: ").Append(TribunalInstanceNumero).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  PersonneId: ").Append(PersonneId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Produces indented JSON containing only the properties that are set. An instance with
            // just PersonneId = 7 serializes to an object with the single key "personneId".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is null or not a JsonRelationMatFilter becomes null through "as",
            // which makes the typed overload return false.
            return this.Equals(input as JsonRelationMatFilter);
        }

        /// <summary>
        /// Returns true if JsonRelationMatFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonRelationMatFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonRelationMatFilter input)
        {
            if (input == null)
                return false;

            // Each property matches when both are null or both hold equal values. Decimals compare
            // by value, so 2.0m equals 2m, and strings compare ordinally and case-sensitively. The
            // && chain stops at the first mismatch.
            return 
                (
                    this.MonsieurPersonnePhysiqueId == input.MonsieurPersonnePhysiqueId ||
                    (this.MonsieurPersonnePhysiqueId != null &&
                    this.MonsieurPersonnePhysiqueId.Equals(input.MonsieurPersonnePhysiqueId))
                ) && 
                (
                    this.MadamePersonnePhysiqueId == input.MadamePersonnePhysiqueId ||
                    (this.MadamePersonnePhysiqueId != null &&
                    this.MadamePersonnePhysiqueId.Equals(input.MadamePersonnePhysiqueId))
                ) && 
                (
                    this.TribunalInstanceNumero == input.TribunalInstanceNumero ||
                    (this.TribunalInstanceNumero != null &&
                    this.TribunalInstanceNumero.Equals(input.TribunalInstanceNumero))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.PersonneId == input.PersonneId ||
                    (this.PersonneId != null &&
                    this.PersonneId.Equals(input.PersonneId))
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
                // Starts at 41 and, for each non-null property, multiplies by 59 and adds its
                // hash, wrapping on overflow. All null gives 41, and only PersonneId set with hash
                // h gives 2419 + h. Null properties add nothing, so different single-property
                // instances holding equal values can collide. Changing a property changes the
                // hash, so an instance should not be mutated while it is a key in a hash-based
                // collection.
                int hashCode = 41;
                if (this.MonsieurPersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.MonsieurPersonnePhysiqueId.GetHashCode();
                if (this.MadamePersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.MadamePersonnePhysiqueId.GetHashCode();
                if (this.TribunalInstanceNumero != null)
                    hashCode = hashCode * 59 + this.TribunalInstanceNumero.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.PersonneId != null)
                    hashCode = hashCode * 59 + this.PersonneId.GetHashCode();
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
            // Yields no results, so validation through IValidatableObject always passes.
            yield break;
        }
    }
}
