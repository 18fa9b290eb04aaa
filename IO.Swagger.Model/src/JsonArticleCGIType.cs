using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// JsonArticleCGIType
    /// </summary>
    [DataContract]
    public class JsonArticleCGIType : IEquatable<JsonArticleCGIType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonArticleCGIType" /> class.
        /// </summary>
        /// <param name="Numero">Numero.</param>
        /// <param name="Libelle">Libelle.</param>
        /// <param name="Niveau1">Niveau1.</param>
        /// <param name="Niveau2">Niveau2.</param>
        /// <param name="Niveau3">Niveau3.</param>
        /// <param name="Niveau4">Niveau4.</param>
        /// <param name="Niveau5">Niveau5.</param>
        /// <param name="Niveau6">Niveau6.</param>
        public JsonArticleCGIType(decimal? numero = default(decimal?), string libelle = default(string), string niveau1 = default(string), string niveau2 = default(string), string niveau3 = default(string), string niveau4 = default(string), string niveau5 = default(string), string niveau6 = default(string))
        {
            // Every argument is optional and defaults to null. A bare new JsonArticleCGIType()
            // therefore serializes through ToJson as an empty object, because null members are
            // left out.
            this.Numero = numero;
            this.Libelle = libelle;
            this.Niveau1 = niveau1;
            this.Niveau2 = niveau2;
            this.Niveau3 = niveau3;
            this.Niveau4 = niveau4;
            this.Niveau5 = niveau5;
            this.Niveau6 = niveau6;
        }

        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets Niveau1
        /// </summary>
        [DataMember(Name="niveau1", EmitDefaultValue=false)]
        public string Niveau1 { get; set; }

        /// <summary>
        /// Gets or Sets Niveau2
        /// </summary>
        [DataMember(Name="niveau2", EmitDefaultValue=false)]
        public string Niveau2 { get; set; }

        /// <summary>
        /// Gets or Sets Niveau3
        /// </summary>
        [DataMember(Name="niveau3", EmitDefaultValue=false)]
        public string Niveau3 { get; set; }

        /// <summary>
        /// Gets or Sets Niveau4
        /// </summary>
        [DataMember(Name="niveau4", EmitDefaultValue=false)]
        public string Niveau4 { get; set; }

        /// <summary>
        /// Gets or Sets Niveau5
        /// </summary>
        [DataMember(Name="niveau5", EmitDefaultValue=false)]
        public string Niveau5 { get; set; }

        /// <summary>
        /// Gets or Sets Niveau6
        /// </summary>
        [DataMember(Name="niveau6", EmitDefaultValue=false)]
        public string Niveau6 { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This output is for reading, not parsing. A null member prints as nothing, just like
            // an empty string. Numero is formatted with the current culture, so 12.5 reads "12,5"
            // under a French culture.
            var sb = new StringBuilder();
            sb.Append("class JsonArticleCGIType {\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Niveau1: ").Append(Niveau1).Append("\n");
            sb.Append("  Niveau2: ").Append(Niveau2).Append("\n");
            sb.Append("  Niveau3: ").Append(Niveau3).Append("\n");
            sb.Append("  Niveau4: ").Append(Niveau4).Append("\n");
            sb.Append("  Niveau5: ").Append(Niveau5).Append("\n");
            sb.Append("  Niveau6: ").Append(Niveau6).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET uses the DataMember names, so keys come out as "numero", "libelle",
            // "niveau1" and so on. EmitDefaultValue=false drops null members. A Numero of 0 is
            // still written, because the default of decimal? is null, not zero.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input, or an object of another type, becomes null through "as" and so
            // compares unequal.
            return this.Equals(input as JsonArticleCGIType);
        }

        /// <summary>
        /// Returns true if JsonArticleCGIType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonArticleCGIType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonArticleCGIType input)
        {
            // Never equal to null, so x.Equals(null) is false even when every member of x is null.
            if (input == null)
                return false;

            // For each member, null on both sides counts as equal and null on one side does not.
            // Strings compare ordinally and case-sensitively, so "A" differs from "a". Numero
            // compares by decimal value, so 1.0 equals 1.00.
            return 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.Niveau1 == input.Niveau1 ||
                    (this.Niveau1 != null &&
                    this.Niveau1.Equals(input.Niveau1))
                ) && 
                (
                    this.Niveau2 == input.Niveau2 ||
                    (this.Niveau2 != null &&
                    this.Niveau2.Equals(input.Niveau2))
                ) && 
                (
                    this.Niveau3 == input.Niveau3 ||
                    (this.Niveau3 != null &&
                    this.Niveau3.Equals(input.Niveau3))
                ) && 
                (
                    this.Niveau4 == input.Niveau4 ||
                    (this.Niveau4 != null &&
                    this.Niveau4.Equals(input.Niveau4))
                ) && 
                (
                    this.Niveau5 == input.Niveau5 ||
                    (this.Niveau5 != null &&
                    this.Niveau5.Equals(input.Niveau5))
                ) && 
                (
                    this.Niveau6 == input.Niveau6 ||
                    (this.Niveau6 != null &&
                    this.Niveau6.Equals(input.Niveau6))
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
                // Starts at 41 and, for each non-null member in declaration order, multiplies by
                // 59 and adds that member's hash. Null members are skipped. If only Numero is set,
                // with hash h, the result is 41 * 59 + h = 2419 + h. Equal instances have the same
                // null members, so they get the same hash.
                int hashCode = 41;
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Niveau1 != null)
                    hashCode = hashCode * 59 + this.Niveau1.GetHashCode();
                if (this.Niveau2 != null)
                    hashCode = hashCode * 59 + this.Niveau2.GetHashCode();
                if (this.Niveau3 != null)
                    hashCode = hashCode * 59 + this.Niveau3.GetHashCode();
                if (this.Niveau4 != null)
                    hashCode = hashCode * 59 + this.Niveau4.GetHashCode();
                if (this.Niveau5 != null)
                    hashCode = hashCode * 59 + this.Niveau5.GetHashCode();
                if (this.Niveau6 != null)
                    hashCode = hashCode * 59 + this.Niveau6.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No member carries any constraint, so validation always succeeds. The method is
            // implemented explicitly and is reachable only through IValidatableObject.
            yield break;
        }
    }
}
