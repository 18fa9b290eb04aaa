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
    /// JSON équivalent à l&#39;objet C# ClassJsonAppelComplet
    /// </summary>
    [DataContract]
    public class JsonAppelComplet : IEquatable<JsonAppelComplet>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAppelComplet" /> class.
        /// </summary>
        /// <param name="appel">Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE.</param>
        /// <param name="dossierLibelle">Libellé du dossier.</param>
        /// <param name="clientLibelle">Libellé du tiers.</param>
        public JsonAppelComplet(JsonAppel appel = default(JsonAppel), string dossierLibelle = default(string), string clientLibelle = default(string))
        {
            // The nested call is stored by reference, not copied. Later changes made through the
            // caller's JsonAppel show up here and shift this object's hash code.
            this.Appel = appel;
            this.DossierLibelle = dossierLibelle;
            this.ClientLibelle = clientLibelle;
        }
        
        /// <summary>
        /// Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="appel", EmitDefaultValue=false)]
        public JsonAppel Appel { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        /// <value>Libellé du dossier</value>
        [DataMember(Name="dossierLibelle", EmitDefaultValue=false)]
        public string DossierLibelle { get; set; }

        /// <summary>
        /// Libellé du tiers
        /// </summary>
        /// <value>Libellé du tiers</value>
        [DataMember(Name="clientLibelle", EmitDefaultValue=false)]
        public string ClientLibelle { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonAppelComplet {\n");
            // Appending the nested object inserts its full multi-line ToString, closing brace
            // included, right after "Appel: " with no extra indentation.
            sb.Append("  Appel: ").Append(Appel).Append("\n");
            sb.Append("  DossierLibelle: ").Append(DossierLibelle).Append("\n");
            sb.Append("  ClientLibelle: ").Append(ClientLibelle).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The nested call is written as a JSON object under "appel" with its own member names.
            // A null Appel or label is left out entirely.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as JsonAppelComplet);
        }

        /// <summary>
        /// Returns true if JsonAppelComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAppelComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAppelComplet input)
        {
            if (input == null)
                return false;

            // Appel is compared through JsonAppel.Equals, field by field, so two wrappers around
            // distinct but identical calls are equal. Labels compare ordinally and
            // case-sensitively, and a null label never matches an empty one.
            return 
                (
                    this.Appel == input.Appel ||
                    (this.Appel != null &&
                    this.Appel.Equals(input.Appel))
                ) && 
                (
                    this.DossierLibelle == input.DossierLibelle ||
                    (this.DossierLibelle != null &&
                    this.DossierLibelle.Equals(input.DossierLibelle))
                ) && 
                (
                    this.ClientLibelle == input.ClientLibelle ||
                    (this.ClientLibelle != null &&
                    this.ClientLibelle.Equals(input.ClientLibelle))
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
                // Mixes in the nested call's own hash, which follows JsonAppel.Equals, so wrappers
                // around equal calls with equal labels hash alike.
                int hashCode = 41;
                if (this.Appel != null)
                    hashCode = hashCode * 59 + this.Appel.GetHashCode();
                if (this.DossierLibelle != null)
                    hashCode = hashCode * 59 + this.DossierLibelle.GetHashCode();
                if (this.ClientLibelle != null)
                    hashCode = hashCode * 59 + this.ClientLibelle.GetHashCode();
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
            // Adds no errors, and runs no checks on the nested Appel either.
            yield break;
        }
    }
}
