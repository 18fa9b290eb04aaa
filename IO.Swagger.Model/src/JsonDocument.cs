using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Identifie un document dans une enveloppe. Elle regroupe les liens vers les différentes versions, les métadonnées, les droits de lecture et de modification qui lui sont associés, les horodatages, les validations de contrôle de forme.
    /// </summary>
    [DataContract]
        public class JsonDocument :  IEquatable<JsonDocument>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocument" /> class.
        /// </summary>
        /// <param name="enveloppeId">Délégation Authentic Acte qui identifie l&#x27;id de l&#x27;enveloppe dans le parapheur. (Obligatoire).</param>
        /// <param name="documentElementId">Authentic Acte. (Obligatoire).</param>
        /// <param name="sourceElementId">Authentic Acte. (Obligatoire).</param>
        /// <param name="numeroOrdre">Référence à l&#x27;ordre du ou des documents à signer. Si dans la structure des métadonnées la propriété &#x27;O&#x27; manque donc il faut reprendre l&#x27;ordre saisi dans l&#x27;enveloppe..</param>
        /// <param name="aSigner">Permet de dire si le document qui est éventuellement dans une structure enveloppe possède des actes à signer attachés à lui. (Obligatoire).</param>
        /// <param name="signe">Informe si il y a eu signature à un moment ou à un autre. (Obligatoire).</param>
        public JsonDocument(decimal? enveloppeId = default(decimal?), decimal? documentElementId = default(decimal?), decimal? sourceElementId = default(decimal?), decimal? numeroOrdre = default(decimal?), bool? aSigner = default(bool?), bool? signe = default(bool?))
        {
            // Every argument is optional. The fields marked (Obligatoire) in the docs can still be
            // left null here. A null field is omitted from the JSON output.
            this.EnveloppeId = enveloppeId;
            this.DocumentElementId = documentElementId;
            this.SourceElementId = sourceElementId;
            this.NumeroOrdre = numeroOrdre;
            this.ASigner = aSigner;
            this.Signe = signe;
        }

        /// <summary>
        /// Délégation Authentic Acte qui identifie l&#x27;id de l&#x27;enveloppe dans le parapheur. (Obligatoire)
        /// </summary>
        /// <value>Délégation Authentic Acte qui identifie l&#x27;id de l&#x27;enveloppe dans le parapheur. (Obligatoire)</value>
        [DataMember(Name="enveloppeId", EmitDefaultValue=false)]
        public decimal? EnveloppeId { get; set; }

        /// <summary>
        /// Authentic Acte. (Obligatoire)
        /// </summary>
        /// <value>Authentic Acte. (Obligatoire)</value>
        [DataMember(Name="documentElementId", EmitDefaultValue=false)]
        public decimal? DocumentElementId { get; set; }

        /// <summary>
        /// Authentic Acte. (Obligatoire)
        /// </summary>
        /// <value>Authentic Acte. (Obligatoire)</value>
        [DataMember(Name="sourceElementId", EmitDefaultValue=false)]
        public decimal? SourceElementId { get; set; }

        /// <summary>
        /// Référence à l&#x27;ordre du ou des documents à signer. Si dans la structure des métadonnées la propriété &#x27;O&#x27; manque donc il faut reprendre l&#x27;ordre saisi dans l&#x27;enveloppe.
        /// </summary>
        /// <value>Référence à l&#x27;ordre du ou des documents à signer. Si dans la structure des métadonnées la propriété &#x27;O&#x27; manque donc il faut reprendre l&#x27;ordre saisi dans l&#x27;enveloppe.</value>
        [DataMember(Name="numeroOrdre", EmitDefaultValue=false)]
        public decimal? NumeroOrdre { get; set; }

        /// <summary>
        /// Permet de dire si le document qui est éventuellement dans une structure enveloppe possède des actes à signer attachés à lui. (Obligatoire)
        /// </summary>
        /// <value>Permet de dire si le document qui est éventuellement dans une structure enveloppe possède des actes à signer attachés à lui. (Obligatoire)</value>
        [DataMember(Name="ASigner", EmitDefaultValue=false)]
        public bool? ASigner { get; set; }

        /// <summary>
        /// Informe si il y a eu signature à un moment ou à un autre. (Obligatoire)
        /// </summary>
        /// <value>Informe si il y a eu signature à un moment ou à un autre. (Obligatoire)</value>
        [DataMember(Name="signe", EmitDefaultValue=false)]
        public bool? Signe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property prints on its own indented line. A null id or flag leaves nothing
            // after its label. Booleans print as "True" or "False".
            var sb = new StringBuilder();
            sb.Append("class JsonDocument {\n");
            sb.Append("  EnveloppeId: ").Append(EnveloppeId).Append("\n");
            sb.Append("  DocumentElementId: ").Append(DocumentElementId).Append("\n");
            sb.Append("  SourceElementId: ").Append(SourceElementId).Append("\n");
            sb.Append("  NumeroOrdre: ").Append(NumeroOrdre).Append("\n");
            sb.Append("  ASigner: ").Append(ASigner).Append("\n");
            sb.Append("  Signe: ").Append(Signe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys follow the DataMember names. The ASigner flag is written as "ASigner",
            // with a capital A, unlike the camelCase keys around it. Only null values are dropped:
            // a Signe of false and an EnveloppeId of 0 are both written, because the default of a
            // nullable type is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of another type, fails the "as" cast and compares
            // unequal.
            return Equals(input as JsonDocument);
        }

        /// <summary>
        /// Returns true if JsonDocument instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocument to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocument input)
        {
            if (input == null)
                return false;

            // Each field is equal when both sides are null or when the values are equal. An unset
            // flag does not equal false, and a null id does not equal 0. Decimal ids compare by
            // value, so 5m equals 5.0m.
            return 
                (
                    this.EnveloppeId == input.EnveloppeId ||
                    (this.EnveloppeId != null &&
                    this.EnveloppeId.Equals(input.EnveloppeId))
                ) && 
                (
                    this.DocumentElementId == input.DocumentElementId ||
                    (this.DocumentElementId != null &&
                    this.DocumentElementId.Equals(input.DocumentElementId))
                ) && 
                (
                    this.SourceElementId == input.SourceElementId ||
                    (this.SourceElementId != null &&
                    this.SourceElementId.Equals(input.SourceElementId))
                ) && 
                (
                    this.NumeroOrdre == input.NumeroOrdre ||
                    (this.NumeroOrdre != null &&
                    this.NumeroOrdre.Equals(input.NumeroOrdre))
                ) && 
                (
                    this.ASigner == input.ASigner ||
                    (this.ASigner != null &&
                    this.ASigner.Equals(input.ASigner))
                ) && 
                (
                    this.Signe == input.Signe ||
                    (this.Signe != null &&
                    this.Signe.Equals(input.Signe))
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
                // Seed 41, multiplier 59, and a null field adds nothing. With only EnveloppeId
                // set, the hash is 2419 + h. Two documents that set only one different id to the
                // same number hash alike.
                int hashCode = 41;
                // EnveloppeId (decimal?) 
                if (this.EnveloppeId != null)
                    hashCode = (hashCode * 59) + this.EnveloppeId.GetHashCode();
                // DocumentElementId (decimal?) 
                if (this.DocumentElementId != null)
                    hashCode = (hashCode * 59) + this.DocumentElementId.GetHashCode();
                // SourceElementId (decimal?) 
                if (this.SourceElementId != null)
                    hashCode = (hashCode * 59) + this.SourceElementId.GetHashCode();
                // NumeroOrdre (decimal?) 
                if (this.NumeroOrdre != null)
                    hashCode = (hashCode * 59) + this.NumeroOrdre.GetHashCode();
                // ASigner (bool?) 
                if (this.ASigner != null)
                    hashCode = (hashCode * 59) + this.ASigner.GetHashCode();
                // Signe (bool?) 
                if (this.Signe != null)
                    hashCode = (hashCode * 59) + this.Signe.GetHashCode();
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
            // Always yields an empty sequence. Validation of this object never fails, even when
            // fields marked (Obligatoire) are null.
            yield break;
        }
    }

}
