using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using VelveRel.Base.RestClient;


namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonFinanceType
    /// </summary>
    [DataContract]
    public class JsonFinanceType :  IEquatable<JsonFinanceType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFinanceType" /> class.
        /// </summary>
        /// <param name="PrixGlobal">PrixGlobal.</param>
        /// <param name="PrixBien">PrixBien.</param>
        /// <param name="Financements">Financements.</param>
        public JsonFinanceType(JsonPrixBienType prixGlobal = default(JsonPrixBienType), List<JsonPrixBienType> prixBien = default(List<JsonPrixBienType>), JsonFinancementsType financements = default(JsonFinancementsType))
        {
            // PrixGlobal and each PrixBien entry share the JsonPrixBienType shape. The PrixBien
            // list is kept by reference, so the caller's later edits to it show up here.
            this.PrixGlobal = prixGlobal;
            this.PrixBien = prixBien;
            this.Financements = financements;
        }
        
        /// <summary>
        /// Gets or Sets PrixGlobal
        /// </summary>
        [DataMember(Name="prixGlobal", EmitDefaultValue=false)]
        public JsonPrixBienType PrixGlobal { get; set; }

        /// <summary>
        /// Gets or Sets PrixBien
        /// </summary>
        [DataMember(Name="prixBien", EmitDefaultValue=false)]
        public List<JsonPrixBienType> PrixBien { get; set; }

        /// <summary>
        /// Gets or Sets Financements
        /// </summary>
        [DataMember(Name="financements", EmitDefaultValue=false)]
        public JsonFinancementsType Financements { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonFinanceType {\n");
            // PrixBien prints as its list type name rather than its prices, and a null member
            // prints as empty text.
            sb.Append("  PrixGlobal: ").Append(PrixGlobal).Append("\n");
            sb.Append("  PrixBien: ").Append(PrixBien).Append("\n");
            sb.Append("  Financements: ").Append(Financements).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only the three DataMember properties are written. A null one is left out, while an
            // empty PrixBien list is not null and is still written as an empty array.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonFinanceType);
        }

        /// <summary>
        /// Returns true if JsonFinanceType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFinanceType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFinanceType input)
        {
            if (input == null)
                return false;

            // PrixGlobal and Financements rely on their own Equals. PrixBien matches only with
            // equal items in the same order, and a null list never equals an empty one.
            return 
                (
                    this.PrixGlobal == input.PrixGlobal ||
                    (this.PrixGlobal != null &&
                    this.PrixGlobal.Equals(input.PrixGlobal))
                ) && 
                (
                    this.PrixBien == input.PrixBien ||
                    this.PrixBien != null &&
                    input.PrixBien != null &&
                    this.PrixBien.SequenceEqual(input.PrixBien)
                ) && 
                (
                    this.Financements == input.Financements ||
                    (this.Financements != null &&
                    this.Financements.Equals(input.Financements))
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
                // This uses the same scheme as the other models: 41, then hash * 59 + field hash
                // for each non-null member. Only Financements set, to hash f, gives 2419 + f. With
                // PrixGlobal g and Financements f it gives (2419 + g) * 59 + f.
                int hashCode = 41;
                if (this.PrixGlobal != null)
                    hashCode = hashCode * 59 + this.PrixGlobal.GetHashCode();
                if (this.PrixBien != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PrixBien);
                if (this.Financements != null)
                    hashCode = hashCode * 59 + this.Financements.GetHashCode();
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
            // Nothing is checked, so every instance validates.
            yield break;
        }
    }
}
