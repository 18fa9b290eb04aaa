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
    /// JSON équivalent à l&#39;objet C# ClassJsonArticle
    /// </summary>
    [DataContract]
    public class JsonArticle : IEquatable<JsonArticle>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonArticle" /> class.
        /// </summary>
        /// <param name="cginuart">Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg1">Valeur mappée sur le champ &#x60;Cgirg1&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg2">Valeur mappée sur le champ &#x60;Cgirg2&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg3">Valeur mappée sur le champ &#x60;Cgirg3&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg4">Valeur mappée sur le champ &#x60;Cgirg4&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg5">Valeur mappée sur le champ &#x60;Cgirg5&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgirg6">Valeur mappée sur le champ &#x60;Cgirg6&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgillart">Valeur mappée sur le champ &#x60;Cgillart&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgidadeb">Valeur mappée sur le champ &#x60;Cgidadeb&#x60; CGI_RGLE_TOP_BASE.</param>
        /// <param name="cgidafin">Valeur mappée sur le champ &#x60;Cgidafin&#x60; CGI_RGLE_TOP_BASE.</param>
        public JsonArticle(decimal? cginuart = default(decimal?), string cgirg1 = default(string), string cgirg2 = default(string), string cgirg3 = default(string), string cgirg4 = default(string), string cgirg5 = default(string), string cgirg6 = default(string), string cgillart = default(string), string cgidadeb = default(string), string cgidafin = default(string))
        {
            // All ten values are stored exactly as given. The string fields are not trimmed,
            // parsed or checked against each other.
            this.Cginuart = cginuart;
            this.Cgirg1 = cgirg1;
            this.Cgirg2 = cgirg2;
            this.Cgirg3 = cgirg3;
            this.Cgirg4 = cgirg4;
            this.Cgirg5 = cgirg5;
            this.Cgirg6 = cgirg6;
            this.Cgillart = cgillart;
            this.Cgidadeb = cgidadeb;
            this.Cgidafin = cgidafin;
        }
        
        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cginuart&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cginuart", EmitDefaultValue=false)]
        public decimal? Cginuart { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg1&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg1&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg1", EmitDefaultValue=false)]
        public string Cgirg1 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg2&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg2&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg2", EmitDefaultValue=false)]
        public string Cgirg2 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg3&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg3&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg3", EmitDefaultValue=false)]
        public string Cgirg3 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg4&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg4&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg4", EmitDefaultValue=false)]
        public string Cgirg4 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg5&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg5&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg5", EmitDefaultValue=false)]
        public string Cgirg5 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgirg6&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgirg6&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgirg6", EmitDefaultValue=false)]
        public string Cgirg6 { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgillart&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgillart&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgillart", EmitDefaultValue=false)]
        public string Cgillart { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgidadeb&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgidadeb&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgidadeb", EmitDefaultValue=false)]
        public string Cgidadeb { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cgidafin&#x60; CGI_RGLE_TOP_BASE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cgidafin&#x60; CGI_RGLE_TOP_BASE</value>
        [DataMember(Name="cgidafin", EmitDefaultValue=false)]
        public string Cgidafin { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonArticle {\n");
            // Nulls print as nothing, so a null field and "" look the same here; ToJson or Equals
            // tell them apart. Cginuart is formatted with the current culture.
            sb.Append("  Cginuart: ").Append(Cginuart).Append("\n");
            sb.Append("  Cgirg1: ").Append(Cgirg1).Append("\n");
            sb.Append("  Cgirg2: ").Append(Cgirg2).Append("\n");
            sb.Append("  Cgirg3: ").Append(Cgirg3).Append("\n");
            sb.Append("  Cgirg4: ").Append(Cgirg4).Append("\n");
            sb.Append("  Cgirg5: ").Append(Cgirg5).Append("\n");
            sb.Append("  Cgirg6: ").Append(Cgirg6).Append("\n");
            sb.Append("  Cgillart: ").Append(Cgillart).Append("\n");
            sb.Append("  Cgidadeb: ").Append(Cgidadeb).Append("\n");
            sb.Append("  Cgidafin: ").Append(Cgidafin).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted. An empty string is not the default for a string, so it is
            // written as "", and "" and null stay distinct after a round trip.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonArticle);
        }

        /// <summary>
        /// Returns true if JsonArticle instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonArticle to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonArticle input)
        {
            if (input == null)
                return false;

            // All ten fields must match. Strings compare ordinally and case-sensitively: "a" does
            // not match "A", and "" does not match null. Cginuart compares numerically, so 12
            // equals 12.00.
            return 
                (
                    this.Cginuart == input.Cginuart ||
                    (this.Cginuart != null &&
                    this.Cginuart.Equals(input.Cginuart))
                ) && 
                (
                    this.Cgirg1 == input.Cgirg1 ||
                    (this.Cgirg1 != null &&
                    this.Cgirg1.Equals(input.Cgirg1))
                ) && 
                (
                    this.Cgirg2 == input.Cgirg2 ||
                    (this.Cgirg2 != null &&
                    this.Cgirg2.Equals(input.Cgirg2))
                ) && 
                (
                    this.Cgirg3 == input.Cgirg3 ||
                    (this.Cgirg3 != null &&
                    this.Cgirg3.Equals(input.Cgirg3))
                ) && 
                (
                    this.Cgirg4 == input.Cgirg4 ||
                    (this.Cgirg4 != null &&
                    this.Cgirg4.Equals(input.Cgirg4))
                ) && 
                (
                    this.Cgirg5 == input.Cgirg5 ||
                    (this.Cgirg5 != null &&
                    this.Cgirg5.Equals(input.Cgirg5))
                ) && 
                (
                    this.Cgirg6 == input.Cgirg6 ||
                    (this.Cgirg6 != null &&
                    this.Cgirg6.Equals(input.Cgirg6))
                ) && 
                (
                    this.Cgillart == input.Cgillart ||
                    (this.Cgillart != null &&
                    this.Cgillart.Equals(input.Cgillart))
                ) && 
                (
                    this.Cgidadeb == input.Cgidadeb ||
                    (this.Cgidadeb != null &&
                    this.Cgidadeb.Equals(input.Cgidadeb))
                ) && 
                (
                    this.Cgidafin == input.Cgidafin ||
                    (this.Cgidafin != null &&
                    this.Cgidafin.Equals(input.Cgidafin))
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
                // A null field contributes nothing to the hash. An article with only Cgirg1 = "x"
                // and one with only Cgirg2 = "x" therefore share the hash 41 * 59 + hash("x"), and
                // Equals separates them. String hash codes are not guaranteed stable across
                // processes, so this value must not be persisted.
                int hashCode = 41;
                if (this.Cginuart != null)
                    hashCode = hashCode * 59 + this.Cginuart.GetHashCode();
                if (this.Cgirg1 != null)
                    hashCode = hashCode * 59 + this.Cgirg1.GetHashCode();
                if (this.Cgirg2 != null)
                    hashCode = hashCode * 59 + this.Cgirg2.GetHashCode();
                if (this.Cgirg3 != null)
                    hashCode = hashCode * 59 + this.Cgirg3.GetHashCode();
                if (this.Cgirg4 != null)
                    hashCode = hashCode * 59 + this.Cgirg4.GetHashCode();
                if (this.Cgirg5 != null)
                    hashCode = hashCode * 59 + this.Cgirg5.GetHashCode();
                if (this.Cgirg6 != null)
                    hashCode = hashCode * 59 + this.Cgirg6.GetHashCode();
                if (this.Cgillart != null)
                    hashCode = hashCode * 59 + this.Cgillart.GetHashCode();
                if (this.Cgidadeb != null)
                    hashCode = hashCode * 59 + this.Cgidadeb.GetHashCode();
                if (this.Cgidafin != null)
                    hashCode = hashCode * 59 + this.Cgidafin.GetHashCode();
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
            // Adds no errors and ties no field to another, so any values in any combination are
            // accepted.
            yield break;
        }
    }
}
