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
    /// Lot de copropriété.
    /// </summary>
    [DataContract]
        public partial class JsonLotCoproprieteType :  IEquatable<JsonLotCoproprieteType>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonLotCoproprieteType" /> class.
        /// </summary>
        /// <param name="numero">Code du lot de copropriété référencé dans le MODELE DES DONNEES CADASTRALES SPECIFIQUE MAJIC. Stockage sous forme d&#39;AN 6 (ex. 000010). Renseigné si UF&#39;.</param>
        /// <param name="surface">Surface de copropriété. Caractéristiques de l&#39;immeuble par lots de copropriété. Elle comprend sauf exception (locaux visés à l&#39;article 43 de la loi du 10 juillet 1965 et à l&#39;article 2 du décret du 27 juin 1967) les surfaces des balcons, loggias, terrasses, etc. (soumis à un taux de 50%). Cette surface est affectée du prorata détenu par le lot exprimé dans les parties communes spéciales de l&#39;immeuble. Exprimée au mètre carré, arrondi à l&#39;entier.</param>
        public JsonLotCoproprieteType(string numero = default(string), decimal? surface = default(decimal?))
        {
            // Both arguments default to null. A null member is left out of ToJson output because
            // of EmitDefaultValue=false, so a JsonLotCoproprieteType built with no arguments
            // serializes as an empty JSON object.
            this.Numero = numero;
            this.Surface = surface;
        }
        
        /// <summary>
        /// Code du lot de copropriété référencé dans le MODELE DES DONNEES CADASTRALES SPECIFIQUE MAJIC. Stockage sous forme d&#39;AN 6 (ex. 000010). Renseigné si UF&#39;.
        /// </summary>
        /// <value>Code du lot de copropriété référencé dans le MODELE DES DONNEES CADASTRALES SPECIFIQUE MAJIC. Stockage sous forme d&#39;AN 6 (ex. 000010). Renseigné si UF&#39;.</value>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }

        /// <summary>
        /// Surface de copropriété. Caractéristiques de l&#39;immeuble par lots de copropriété. Elle comprend sauf exception (locaux visés à l&#39;article 43 de la loi du 10 juillet 1965 et à l&#39;article 2 du décret du 27 juin 1967) les surfaces des balcons, loggias, terrasses, etc. (soumis à un taux de 50%). Cette surface est affectée du prorata détenu par le lot exprimé dans les parties communes spéciales de l&#39;immeuble. Exprimée au mètre carré, arrondi à l&#39;entier. 
        /// </summary>
        /// <value>Surface de copropriété. Caractéristiques de l&#39;immeuble par lots de copropriété. Elle comprend sauf exception (locaux visés à l&#39;article 43 de la loi du 10 juillet 1965 et à l&#39;article 2 du décret du 27 juin 1967) les surfaces des balcons, loggias, terrasses, etc. (soumis à un taux de 50%). Cette surface est affectée du prorata détenu par le lot exprimé dans les parties communes spéciales de l&#39;immeuble. Exprimée au mètre carré, arrondi à l&#39;entier. </value>
        [DataMember(Name="surface", EmitDefaultValue=false)]
        public decimal? Surface { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonLotCoproprieteType {\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            // Surface goes through Append(object), so it prints with the current culture: 12.5
            // shows as "12,5" under a French culture. A null member prints nothing after its
            // label.
            sb.Append("  Surface: ").Append(Surface).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // With [DataContract], Newtonsoft.Json writes only the [DataMember] properties, under
            // the names "numero" and "surface". A Surface of 0 is still written, because only null
            // is the default for decimal?.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or for any other type, and the typed
            // overload then returns false.
            return this.Equals(input as JsonLotCoproprieteType);
        }

        /// <summary>
        /// Returns true if JsonLotCoproprieteType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLotCoproprieteType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLotCoproprieteType input)
        {
            if (input == null)
                return false;

            // Numero is compared as an ordinal string, so "10" and "000010" are different lots.
            // Surface is compared by decimal value, so 10 and 10.0 are equal. Two nulls are equal.
            return 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Surface == input.Surface ||
                    (this.Surface != null &&
                    this.Surface.Equals(input.Surface))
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
                // Null members are skipped, so an empty instance hashes to 41. With only Numero
                // set, the result is 41 * 59 + Numero's hash, which is 2419 plus that hash. String
                // hashes can differ between processes (they do on .NET Core), so this value only
                // holds within one run.
                int hashCode = 41;
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Surface != null)
                    hashCode = hashCode * 59 + this.Surface.GetHashCode();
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
            // No results are ever produced, so any combination validates, including both members
            // null.
            yield break;
        }
    }
}
