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
    /// JsonActeComplet
    /// </summary>
    [DataContract]
    public class JsonActeComplet :  IEquatable<JsonActeComplet>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeComplet" /> class.
        /// </summary>
        /// <param name="acte">acte.</param>
        /// <param name="dossier">dossier.</param>
        /// <param name="sousDossierIntervenantList">sousDossierIntervenantList.</param>
        /// <param name="sousDossierImmeubleList">sousDossierImmeubleList.</param>
        public JsonActeComplet(JsonActe acte = null, JsonDossier dossier = null, List<JsonSousDossierIntervenant> sousDossierIntervenantList = null, List<JsonSousDossierImmeuble> sousDossierImmeubleList = null)
        {
            // Every argument is optional. The lists are stored by reference, not copied, so later
            // changes the caller makes to them show through this instance.
            this.Acte = acte;
            this.Dossier = dossier;
            this.SousDossierIntervenantList = sousDossierIntervenantList;
            this.SousDossierImmeubleList = sousDossierImmeubleList;
        }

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
        /// Gets or Sets SousDossierIntervenantList
        /// </summary>
        [DataMember(Name="sousDossierIntervenantList", EmitDefaultValue=false)]
        public List<JsonSousDossierIntervenant> SousDossierIntervenantList { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierImmeubleList
        /// </summary>
        [DataMember(Name="sousDossierImmeubleList", EmitDefaultValue=false)]
        public List<JsonSousDossierImmeuble> SousDossierImmeubleList { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonActeComplet {\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
            sb.Append("  SousDossierIntervenantList: ").Append(SousDossierIntervenantList).Append("\n");
            sb.Append("  SousDossierImmeubleList: ").Append(SousDossierImmeubleList).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract attributes here. Only DataMember properties
            // are written, under their camelCase names. With EmitDefaultValue=false, a null
            // property is left out of the JSON rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for a null argument and for any other type, so either
            // case ends as false.
            return this.Equals(input as JsonActeComplet);
        }

        /// <summary>
        /// Returns true if JsonActeComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeComplet input)
        {
            if (input == null)
                return false;

            // A property matches when both sides are the same reference, which includes both being
            // null. Nested models otherwise use their own Equals. Lists must hold equal items in
            // the same order, so a reordered list is unequal. A null list never equals an empty
            // one.
            return 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    (this.Dossier != null &&
                    this.Dossier.Equals(input.Dossier))
                ) && 
                (
                    this.SousDossierIntervenantList == input.SousDossierIntervenantList ||
                    this.SousDossierIntervenantList != null &&
                    input.SousDossierIntervenantList != null &&
                    this.SousDossierIntervenantList.SequenceEqual(input.SousDossierIntervenantList)
                ) && 
                (
                    this.SousDossierImmeubleList == input.SousDossierImmeubleList ||
                    this.SousDossierImmeubleList != null &&
                    input.SousDossierImmeubleList != null &&
                    this.SousDossierImmeubleList.SequenceEqual(input.SousDossierImmeubleList)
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
                // The hash starts at 41. For each non-null property, in declaration order, it
                // multiplies by 59 and adds that property's hash. Null properties are skipped and
                // add nothing, so an instance with every property null hashes to 41.
                int hashCode = 41;
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + this.Dossier.GetHashCode();
                if (this.SousDossierIntervenantList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierIntervenantList);
                if (this.SousDossierImmeubleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierImmeubleList);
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
            // No rule is declared, so validation yields no error for any instance, even one with
            // every property null.
            yield break;
        }
    }
}
