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
    /// Property-tax situation model. Newtonsoft honours the DataContract attributes, so only
    /// DataMember members are serialised, under the hyphenated names given, and a null member is
    /// left out of the JSON.
    /// </summary>
    [DataContract]
    public class JsonSituationPviType :  IEquatable<JsonSituationPviType>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSituationPviType" /> class.
        /// </summary>
        /// <param name="identifiantPersonne">IdentifiantPersonne.</param>
        /// <param name="identifiantImmeuble">IdentifiantImmeuble.</param>
        /// <param name="identifiantDeclaration">IdentifiantDeclaration.</param>
        /// <param name="groupePVI">GroupePVI.</param>
        /// <param name="groupeTFCTC">GroupeTFCTC.</param>
        /// <param name="groupeTCTNRC">GroupeTCTNRC.</param>
        public JsonSituationPviType(string identifiantPersonne = null, string identifiantImmeuble = null, decimal? identifiantDeclaration = null, JsonGroupePVI groupePVI = null, JsonGroupeTFCTC groupeTFCTC = null, JsonGroupeTCTNRC groupeTCTNRC = null)
        {
            // Every argument is optional; an instance built with none of them serialises to an
            // empty JSON object.
            this.IdentifiantPersonne = identifiantPersonne;
            this.IdentifiantImmeuble = identifiantImmeuble;
            this.IdentifiantDeclaration = identifiantDeclaration;
            this.GroupePVI = groupePVI;
            this.GroupeTFCTC = groupeTFCTC;
            this.GroupeTCTNRC = groupeTCTNRC;
        }
        
        /// <summary>
        /// Gets or Sets IdentifiantPersonne
        /// </summary>
        [DataMember(Name="identifiant-personne", EmitDefaultValue=false)]
        public string IdentifiantPersonne { get; set; }

        /// <summary>
        /// Gets or Sets IdentifiantImmeuble
        /// </summary>
        [DataMember(Name="identifiant-immeuble", EmitDefaultValue=false)]
        public string IdentifiantImmeuble { get; set; }

        /// <summary>
        /// Gets or Sets IdentifiantDeclaration
        /// </summary>
        [DataMember(Name="identifiant-declaration", EmitDefaultValue=false)]
        public decimal? IdentifiantDeclaration { get; set; }

        /// <summary>
        /// Gets or Sets GroupePVI
        /// </summary>
        [DataMember(Name="groupe-PVI", EmitDefaultValue=false)]
        public JsonGroupePVI GroupePVI { get; set; }

        /// <summary>
        /// Gets or Sets GroupeTFCTC
        /// </summary>
        [DataMember(Name="groupe-TFCTC", EmitDefaultValue=false)]
        public JsonGroupeTFCTC GroupeTFCTC { get; set; }

        /// <summary>
        /// Gets or Sets GroupeTCTNRC
        /// </summary>
        [DataMember(Name="groupe-TCTNRC", EmitDefaultValue=false)]
        public JsonGroupeTCTNRC GroupeTCTNRC { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonSituationPviType {\n");
            sb.Append("  IdentifiantPersonne: ").Append(IdentifiantPersonne).Append("\n");
            sb.Append("  IdentifiantImmeuble: ").Append(IdentifiantImmeuble).Append("\n");
            // A null decimal appends nothing after the label. A set one is formatted with the
            // current culture, so the decimal separator can differ between machines.
            sb.Append("  IdentifiantDeclaration: ").Append(IdentifiantDeclaration).Append("\n");
            sb.Append("  GroupePVI: ").Append(GroupePVI).Append("\n");
            sb.Append("  GroupeTFCTC: ").Append(GroupeTFCTC).Append("\n");
            sb.Append("  GroupeTCTNRC: ").Append(GroupeTCTNRC).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output is indented and uses the DataMember names, such as identifiant-personne, not
            // the C# property names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for null or for an object of another type, so both compare
            // unequal. A derived instance is compared on these six members only.
            return this.Equals(input as JsonSituationPviType);
        }

        /// <summary>
        /// Returns true if JsonSituationPviType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSituationPviType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSituationPviType input)
        {
            if (input == null)
                return false;

            // Each clause counts two nulls as equal and one null as unequal. Decimals compare by
            // value, so 1.0m equals 1.00m although they print differently. Nested groups compare
            // through their own Equals.
            return 
                (
                    this.IdentifiantPersonne == input.IdentifiantPersonne ||
                    (this.IdentifiantPersonne != null &&
                    this.IdentifiantPersonne.Equals(input.IdentifiantPersonne))
                ) && 
                (
                    this.IdentifiantImmeuble == input.IdentifiantImmeuble ||
                    (this.IdentifiantImmeuble != null &&
                    this.IdentifiantImmeuble.Equals(input.IdentifiantImmeuble))
                ) && 
                (
                    this.IdentifiantDeclaration == input.IdentifiantDeclaration ||
                    (this.IdentifiantDeclaration != null &&
                    this.IdentifiantDeclaration.Equals(input.IdentifiantDeclaration))
                ) && 
                (
                    this.GroupePVI == input.GroupePVI ||
                    (this.GroupePVI != null &&
                    this.GroupePVI.Equals(input.GroupePVI))
                ) && 
                (
                    this.GroupeTFCTC == input.GroupeTFCTC ||
                    (this.GroupeTFCTC != null &&
                    this.GroupeTFCTC.Equals(input.GroupeTFCTC))
                ) && 
                (
                    this.GroupeTCTNRC == input.GroupeTCTNRC ||
                    (this.GroupeTCTNRC != null &&
                    this.GroupeTCTNRC.Equals(input.GroupeTCTNRC))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Six folds by 59 leave int range early: 41 × 59^5 is already about 29 billion, so a
            // checked build would throw without this block.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41 and fold each non-null member as hash × 59 + member hash, skipping
                // nulls. With nothing set the result is 41; with only IdentifiantPersonne set to a
                // string hashing to h it is 2419 + h. Every property is settable, so changing one
                // while the instance is a dictionary key or set member makes it unfindable.
                int hashCode = 41;
                if (this.IdentifiantPersonne != null)
                    hashCode = hashCode * 59 + this.IdentifiantPersonne.GetHashCode();
                if (this.IdentifiantImmeuble != null)
                    hashCode = hashCode * 59 + this.IdentifiantImmeuble.GetHashCode();
                if (this.IdentifiantDeclaration != null)
                    hashCode = hashCode * 59 + this.IdentifiantDeclaration.GetHashCode();
                if (this.GroupePVI != null)
                    hashCode = hashCode * 59 + this.GroupePVI.GetHashCode();
                if (this.GroupeTFCTC != null)
                    hashCode = hashCode * 59 + this.GroupeTFCTC.GetHashCode();
                if (this.GroupeTCTNRC != null)
                    hashCode = hashCode * 59 + this.GroupeTCTNRC.GetHashCode();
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
            // No rules are declared, so validation of this model always succeeds.
            yield break;
        }
    }

}
