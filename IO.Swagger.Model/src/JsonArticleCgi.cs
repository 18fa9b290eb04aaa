using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JSON représentant un JsonArticleCgi
    /// </summary>
    [DataContract]
    public class JsonArticleCgi : IEquatable<JsonArticleCgi>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonArticleCgi" /> class.
        /// </summary>
        /// <param name="libelleLigne">libellé de la ligne de l&#39;article.</param>
        /// <param name="baseTaxable">Valeur mappée sur le champ &#x60;Cgimbas&#x60; CGI_IMPO_QTE.</param>
        /// <param name="abattement">Valeur mappée sur le champ &#x60;Cgimabat&#x60;CGI_IMPO_QTE.</param>
        /// <param name="article">Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE.</param>
        public JsonArticleCgi(string libelleLigne = default(string), decimal? baseTaxable = default(decimal?), decimal? abattement = default(decimal?), JsonArticle article = default(JsonArticle))
        {
            // Article is kept by reference, so several lines may share one JsonArticle, and a
            // change to it shows in all of them.
            this.LibelleLigne = libelleLigne;
            this.BaseTaxable = baseTaxable;
            this.Abattement = abattement;
            this.Article = article;
        }
        
        /// <summary>
        /// libellé de la ligne de l&#39;article
        /// </summary>
        /// <value>libellé de la ligne de l&#39;article</value>
        [DataMember(Name="libelleLigne", EmitDefaultValue=false)]
        public string LibelleLigne { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgimbas&#x60; CGI_IMPO_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgimbas&#x60; CGI_IMPO_QTE</value>
        [DataMember(Name="baseTaxable", EmitDefaultValue=false)]
        public decimal? BaseTaxable { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgimabat&#x60;CGI_IMPO_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgimabat&#x60;CGI_IMPO_QTE</value>
        [DataMember(Name="abattement", EmitDefaultValue=false)]
        public decimal? Abattement { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="article", EmitDefaultValue=false)]
        public JsonArticle Article { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonArticleCgi {\n");
            sb.Append("  LibelleLigne: ").Append(LibelleLigne).Append("\n");
            // Amounts are formatted with the current culture, so 1500.5 may print as 1500,5. A
            // null amount prints as nothing.
            sb.Append("  BaseTaxable: ").Append(BaseTaxable).Append("\n");
            sb.Append("  Abattement: ").Append(Abattement).Append("\n");
            sb.Append("  Article: ").Append(Article).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A zero amount is still written, as "abattement": 0, because only null counts as the
            // default for a nullable decimal. A null amount or a null Article is left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonArticleCgi);
        }

        /// <summary>
        /// Returns true if JsonArticleCgi instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonArticleCgi to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonArticleCgi input)
        {
            if (input == null)
                return false;

            // BaseTaxable and Abattement compare numerically, so 100 equals 100.00, but 0 does not
            // equal null. Article is compared field by field through JsonArticle.Equals.
            return 
                (
                    this.LibelleLigne == input.LibelleLigne ||
                    (this.LibelleLigne != null &&
                    this.LibelleLigne.Equals(input.LibelleLigne))
                ) && 
                (
                    this.BaseTaxable == input.BaseTaxable ||
                    (this.BaseTaxable != null &&
                    this.BaseTaxable.Equals(input.BaseTaxable))
                ) && 
                (
                    this.Abattement == input.Abattement ||
                    (this.Abattement != null &&
                    this.Abattement.Equals(input.Abattement))
                ) && 
                (
                    this.Article == input.Article ||
                    (this.Article != null &&
                    this.Article.Equals(input.Article))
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
                // Includes the nested article's hash, so editing a shared JsonArticle changes the
                // hash of every line holding it.
                int hashCode = 41;
                if (this.LibelleLigne != null)
                    hashCode = hashCode * 59 + this.LibelleLigne.GetHashCode();
                if (this.BaseTaxable != null)
                    hashCode = hashCode * 59 + this.BaseTaxable.GetHashCode();
                if (this.Abattement != null)
                    hashCode = hashCode * 59 + this.Abattement.GetHashCode();
                if (this.Article != null)
                    hashCode = hashCode * 59 + this.Article.GetHashCode();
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
            // Nothing compares BaseTaxable with Abattement, so an Abattement larger than
            // BaseTaxable, or a negative amount, passes.
            yield break;
        }
    }
}
