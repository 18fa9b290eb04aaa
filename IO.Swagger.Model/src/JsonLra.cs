using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Indication du modèle de LRA ayant servi de base au formulaire.
    /// </summary>
    [DataContract]
        public partial class JsonLra :  IEquatable<JsonLra>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLra" /> class.
        /// </summary>
        /// <param name="nom">Nom du modèle de LRA utilisé. La valeur ne doit pas contenir l&#39;extension .tex..</param>
        /// <param name="version">Version courante du modèle utilisé, exemple 6.02.05..</param>
        public JsonLra(string nom = default(string), string version = default(string))
        {
            // Both arguments are optional and default to null. A null Nom or Version is left out
            // of ToJson output.
            this.Nom = nom;
            this.Version = version;
        }
        
        /// <summary>
        /// Nom du modèle de LRA utilisé. La valeur ne doit pas contenir l&#39;extension .tex.
        /// </summary>
        /// <value>Nom du modèle de LRA utilisé. La valeur ne doit pas contenir l&#39;extension .tex.</value>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Version courante du modèle utilisé, exemple 6.02.05.
        /// </summary>
        /// <value>Version courante du modèle utilisé, exemple 6.02.05.</value>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public string Version { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonLra {\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only the [DataMember] properties are written, as "nom" and "version". Null members
            // are dropped, while an empty string is still written.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonLra);
        }

        /// <summary>
        /// Returns true if JsonLra instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLra to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLra input)
        {
            if (input == null)
                return false;

            // Both members are compared as ordinal, case-sensitive strings. "6.02.05" and "6.2.5"
            // are therefore different versions, and a Nom that differs only in letter case does
            // not match.
            return 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Version == input.Version ||
                    (this.Version != null &&
                    this.Version.Equals(input.Version))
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
                // Null members are skipped, so an instance with neither member set hashes to 41,
                // and one with only Nom set hashes to 2419 plus Nom's hash. String hashes can vary
                // between processes, so this value holds only within one run.
                int hashCode = 41;
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Version != null)
                    hashCode = hashCode * 59 + this.Version.GetHashCode();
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
            // No results are ever produced, so every instance validates, whatever Nom and Version
            // contain.
            yield break;
        }
    }
}
