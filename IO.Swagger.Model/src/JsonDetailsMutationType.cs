using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Détail des propriétés spécifiques aux mutations de propriété via une sortie de groupement foncier.
    /// </summary>
    [DataContract]
        public class JsonDetailsMutationType :  IEquatable<JsonDetailsMutationType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDetailsMutationType" /> class.
        /// </summary>
        /// <param name="natureMutation">P&#x27;arcellaire, total ou un nouveau pour les lotissements.</param>
        /// <param name="natureFormaliteDepot">Précise si l&#x27;acte est en formalité de dépôt Numérique, avec le SDACE, en Papier ou Mixte (voir enumération nature formalite depot)..</param>
        /// <param name="dateSignaturePrevue">Date de signatures prévue des parties, si l&#x27;information n&#x27;est pas connu utilisé la propriété dateSignature..</param>
        /// <param name="dateSignature">Date de signature de l&#x27;acte au format AAAAMMJJ.</param>
        /// <param name="propriete">propriete.</param>
        /// <param name="redaction">redaction.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        public JsonDetailsMutationType(JsonEnumNatureMutation natureMutation = default(JsonEnumNatureMutation), JsonEnumNatureFormaliteDepotActe natureFormaliteDepot = default(JsonEnumNatureFormaliteDepotActe), decimal? dateSignaturePrevue = default(decimal?), decimal? dateSignature = default(decimal?), JsonPropriete propriete = default(JsonPropriete), JsonRedaction redaction = default(JsonRedaction), List<object> delimiterAndAny = default(List<object>))
        {
            // All arguments are optional, so a parameterless call is valid. An omitted argument
            // leaves its property at the type's default, and ToJson then drops that property
            // because every member sets EmitDefaultValue to false.
            this.NatureMutation = natureMutation;
            this.NatureFormaliteDepot = natureFormaliteDepot;
            this.DateSignaturePrevue = dateSignaturePrevue;
            this.DateSignature = dateSignature;
            this.Propriete = propriete;
            this.Redaction = redaction;
            // The caller's list is stored by reference, not copied. Later changes made through the
            // caller's reference are seen here and can change what Equals returns.
            this.DelimiterAndAny = delimiterAndAny;
        }

        /// <summary>
        /// P&#x27;arcellaire, total ou un nouveau pour les lotissements
        /// </summary>
        /// <value>P&#x27;arcellaire, total ou un nouveau pour les lotissements</value>
        [DataMember(Name="natureMutation", EmitDefaultValue=false)]
        public JsonEnumNatureMutation NatureMutation { get; set; }

        /// <summary>
        /// Précise si l&#x27;acte est en formalité de dépôt Numérique, avec le SDACE, en Papier ou Mixte (voir enumération nature formalite depot).
        /// </summary>
        /// <value>Précise si l&#x27;acte est en formalité de dépôt Numérique, avec le SDACE, en Papier ou Mixte (voir enumération nature formalite depot).</value>
        [DataMember(Name="natureFormaliteDepot", EmitDefaultValue=false)]
        public JsonEnumNatureFormaliteDepotActe NatureFormaliteDepot { get; set; }

        /// <summary>
        /// Date de signatures prévue des parties, si l&#x27;information n&#x27;est pas connu utilisé la propriété dateSignature.
        /// </summary>
        /// <value>Date de signatures prévue des parties, si l&#x27;information n&#x27;est pas connu utilisé la propriété dateSignature.</value>
        [DataMember(Name="dateSignaturePrevue", EmitDefaultValue=false)]
        public decimal? DateSignaturePrevue { get; set; }

        /// <summary>
        /// Date de signature de l&#x27;acte au format AAAAMMJJ
        /// </summary>
        /// <value>Date de signature de l&#x27;acte au format AAAAMMJJ</value>
        [DataMember(Name="dateSignature", EmitDefaultValue=false)]
        public decimal? DateSignature { get; set; }

        /// <summary>
        /// Gets or Sets Propriete
        /// </summary>
        [DataMember(Name="propriete", EmitDefaultValue=false)]
        public JsonPropriete Propriete { get; set; }

        /// <summary>
        /// Gets or Sets Redaction
        /// </summary>
        [DataMember(Name="redaction", EmitDefaultValue=false)]
        public JsonRedaction Redaction { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property goes on its own line, indented by two spaces. A null value appends
            // nothing, so an unset date prints as "  DateSignature: " with nothing after it.
            // Propriete and Redaction print through their own ToString. The list prints through
            // List<T>.ToString, which gives the type name and not the items.
            var sb = new StringBuilder();
            sb.Append("class JsonDetailsMutationType {\n");
            sb.Append("  NatureMutation: ").Append(NatureMutation).Append("\n");
            sb.Append("  NatureFormaliteDepot: ").Append(NatureFormaliteDepot).Append("\n");
            sb.Append("  DateSignaturePrevue: ").Append(DateSignaturePrevue).Append("\n");
            sb.Append("  DateSignature: ").Append(DateSignature).Append("\n");
            sb.Append("  Propriete: ").Append(Propriete).Append("\n");
            sb.Append("  Redaction: ").Append(Redaction).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes. The JSON keys are
            // therefore the DataMember names, and any member equal to its type's default is left
            // out. A DateSignature of 0 is still written, because the default of decimal? is null
            // and not 0.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object that is not a JsonDetailsMutationType, becomes null
            // through "as" and compares unequal. A derived instance still passes the cast.
            return Equals(input as JsonDetailsMutationType);
        }

        /// <summary>
        /// Returns true if JsonDetailsMutationType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDetailsMutationType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDetailsMutationType input)
        {
            // A null argument is never equal, even when every field of this instance is unset.
            if (input == null)
                return false;

            // For each single-valued field, two nulls are equal, and otherwise this side's Equals
            // decides. The decimal fields compare by value, so 1.0m equals 1.00m. For the list,
            // two nulls are equal and exactly one null is unequal. Otherwise the lists must have
            // the same length and the same items in the same order, so [a, b] does not equal [b,
            // a].
            return 
                (
                    this.NatureMutation == input.NatureMutation ||
                    (this.NatureMutation != null &&
                    this.NatureMutation.Equals(input.NatureMutation))
                ) && 
                (
                    this.NatureFormaliteDepot == input.NatureFormaliteDepot ||
                    (this.NatureFormaliteDepot != null &&
                    this.NatureFormaliteDepot.Equals(input.NatureFormaliteDepot))
                ) && 
                (
                    this.DateSignaturePrevue == input.DateSignaturePrevue ||
                    (this.DateSignaturePrevue != null &&
                    this.DateSignaturePrevue.Equals(input.DateSignaturePrevue))
                ) && 
                (
                    this.DateSignature == input.DateSignature ||
                    (this.DateSignature != null &&
                    this.DateSignature.Equals(input.DateSignature))
                ) && 
                (
                    this.Propriete == input.Propriete ||
                    (this.Propriete != null &&
                    this.Propriete.Equals(input.Propriete))
                ) && 
                (
                    this.Redaction == input.Redaction ||
                    (this.Redaction != null &&
                    this.Redaction.Equals(input.Redaction))
                ) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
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
                // The hash starts at 41, and each field multiplies it by 59 before adding its own
                // hash. With two fields the result is (41*59 + h1)*59 + h2 = 142721 + 59*h1 + h2.
                // NatureMutation and NatureFormaliteDepot are always mixed in. Every other field
                // is skipped when null, so a null field adds nothing to the hash, not even a zero.
                int hashCode = 41;
                // NatureMutation (JsonEnumNatureMutation) 
                hashCode = (hashCode * 59) + this.NatureMutation.GetHashCode();
                // NatureFormaliteDepot (JsonEnumNatureFormaliteDepotActe) 
                hashCode = (hashCode * 59) + this.NatureFormaliteDepot.GetHashCode();
                // DateSignaturePrevue (decimal?) 
                if (this.DateSignaturePrevue != null)
                    hashCode = (hashCode * 59) + this.DateSignaturePrevue.GetHashCode();
                // DateSignature (decimal?) 
                if (this.DateSignature != null)
                    hashCode = (hashCode * 59) + this.DateSignature.GetHashCode();
                // Propriete (JsonPropriete) 
                if (this.Propriete != null)
                    hashCode = (hashCode * 59) + this.Propriete.GetHashCode();
                // Redaction (JsonRedaction) 
                if (this.Redaction != null)
                    hashCode = (hashCode * 59) + this.Redaction.GetHashCode();
                // DelimiterAndAny (List<object>) 
                if (this.DelimiterAndAny != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.DelimiterAndAny);
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // This method always yields an empty sequence, so validation of this object never
            // reports an error, whatever its fields hold.
            yield break;
        }
    }

}
