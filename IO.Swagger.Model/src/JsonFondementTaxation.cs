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
    /// JsonFondementTaxation
    /// </summary>
    [DataContract]
    public class JsonFondementTaxation :  IEquatable<JsonFondementTaxation>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFondementTaxation" /> class.
        /// </summary>
        /// <param name="TypeBaseTaxation">TypeBaseTaxation.</param>
        /// <param name="BaseTaxation">BaseTaxation.</param>
        /// <param name="AbattementArtCGI">AbattementArtCGI.</param>
        /// <param name="ArticleCgiAssocie">ArticleCgiAssocie.</param>
        public JsonFondementTaxation(string typeBaseTaxation = default(string), decimal? baseTaxation = default(decimal?), decimal? abattementArtCGI = default(decimal?), JsonArticleCGIType articleCgiAssocie = default(JsonArticleCGIType))
        {
            // The values are stored as given. Nothing here checks that BaseTaxation or
            // AbattementArtCGI is positive or that TypeBaseTaxation is non-empty.
            this.TypeBaseTaxation = typeBaseTaxation;
            this.BaseTaxation = baseTaxation;
            this.AbattementArtCGI = abattementArtCGI;
            this.ArticleCgiAssocie = articleCgiAssocie;
        }
        
        /// <summary>
        /// Gets or Sets TypeBaseTaxation
        /// </summary>
        [DataMember(Name="type-base-taxation", EmitDefaultValue=false)]
        public string TypeBaseTaxation { get; set; }

        /// <summary>
        /// Gets or Sets BaseTaxation
        /// </summary>
        [DataMember(Name="base-taxation", EmitDefaultValue=false)]
        public decimal? BaseTaxation { get; set; }

        /// <summary>
        /// Gets or Sets AbattementArtCGI
        /// </summary>
        [DataMember(Name="abattement-art-CGI", EmitDefaultValue=false)]
        public decimal? AbattementArtCGI { get; set; }

        /// <summary>
        /// Gets or Sets ArticleCgiAssocie
        /// </summary>
        [DataMember(Name="article-cgi-associe", EmitDefaultValue=false)]
        public JsonArticleCGIType ArticleCgiAssocie { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonFondementTaxation {\n");
            // These labels are the C# property names, not the hyphenated JSON keys that ToJson
            // writes.
            sb.Append("  TypeBaseTaxation: ").Append(TypeBaseTaxation).Append("\n");
            sb.Append("  BaseTaxation: ").Append(BaseTaxation).Append("\n");
            sb.Append("  AbattementArtCGI: ").Append(AbattementArtCGI).Append("\n");
            sb.Append("  ArticleCgiAssocie: ").Append(ArticleCgiAssocie).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys are the hyphenated DataMember names, such as type-base-taxation and
            // abattement-art-CGI. Renaming a C# property leaves the JSON unchanged, while editing
            // a Name changes the wire format. A null decimal is left out, but 0 is still written,
            // because the default of decimal? is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonFondementTaxation);
        }

        /// <summary>
        /// Returns true if JsonFondementTaxation instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFondementTaxation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFondementTaxation input)
        {
            if (input == null)
                return false;

            // TypeBaseTaxation is an ordinal, case-sensitive comparison. BaseTaxation and
            // AbattementArtCGI compare decimal values, so 100 equals 100.00. ArticleCgiAssocie
            // uses its own Equals.
            return 
                (
                    this.TypeBaseTaxation == input.TypeBaseTaxation ||
                    (this.TypeBaseTaxation != null &&
                    this.TypeBaseTaxation.Equals(input.TypeBaseTaxation))
                ) && 
                (
                    this.BaseTaxation == input.BaseTaxation ||
                    (this.BaseTaxation != null &&
                    this.BaseTaxation.Equals(input.BaseTaxation))
                ) && 
                (
                    this.AbattementArtCGI == input.AbattementArtCGI ||
                    (this.AbattementArtCGI != null &&
                    this.AbattementArtCGI.Equals(input.AbattementArtCGI))
                ) && 
                (
                    this.ArticleCgiAssocie == input.ArticleCgiAssocie ||
                    (this.ArticleCgiAssocie != null &&
                    this.ArticleCgiAssocie.Equals(input.ArticleCgiAssocie))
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
                // The hash is 41 with every member null. With only TypeBaseTaxation set, to hash
                // s, it is 2419 + s. Adding BaseTaxation b makes it (2419 + s) * 59 + b = 142721 +
                // 59s + b.
                int hashCode = 41;
                if (this.TypeBaseTaxation != null)
                    hashCode = hashCode * 59 + this.TypeBaseTaxation.GetHashCode();
                if (this.BaseTaxation != null)
                    hashCode = hashCode * 59 + this.BaseTaxation.GetHashCode();
                if (this.AbattementArtCGI != null)
                    hashCode = hashCode * 59 + this.AbattementArtCGI.GetHashCode();
                if (this.ArticleCgiAssocie != null)
                    hashCode = hashCode * 59 + this.ArticleCgiAssocie.GetHashCode();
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
            // No results are ever yielded, so every tax basis validates whatever its amounts.
            yield break;
        }
    }
}
