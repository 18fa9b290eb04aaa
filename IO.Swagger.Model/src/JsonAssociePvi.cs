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
    /// JsonAssociePvi
    /// </summary>
    [DataContract]
    public class JsonAssociePvi : IEquatable<JsonAssociePvi>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAssociePvi" /> class.
        /// </summary>
        /// <param name="Nom">Nom.</param>
        /// <param name="Adresse">Adresse.</param>
        /// <param name="CpVille">CpVille.</param>
        /// <param name="CodePersonne">CodePersonne.</param>
        /// <param name="TypePersonne">TypePersonne.</param>
        /// <param name="TypePV">TypePV.</param>
        /// <param name="NumeroSIREN">NumeroSIREN.</param>
        /// <param name="Pourcentage">Pourcentage.</param>
        /// <param name="ExonerationResidencePrincipale">ExonerationResidencePrincipale.</param>
        public JsonAssociePvi(string nom = default(string), string adresse = default(string), string cpVille = default(string), int? codePersonne = default(int?), int? typePersonne = default(int?), string typePV = default(string), string numeroSIREN = default(string), double? pourcentage = default(double?), bool? exonerationResidencePrincipale = default(bool?))
        {
            // Every argument is optional and defaults to null. An instance built with no arguments
            // has every member null and serializes as an empty object.
            this.Nom = nom;
            this.Adresse = adresse;
            this.CpVille = cpVille;
            this.CodePersonne = codePersonne;
            this.TypePersonne = typePersonne;
            this.TypePV = typePV;
            this.NumeroSIREN = numeroSIREN;
            this.Pourcentage = pourcentage;
            this.ExonerationResidencePrincipale = exonerationResidencePrincipale;
        }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public string Adresse { get; set; }

        /// <summary>
        /// Gets or Sets CpVille
        /// </summary>
        [DataMember(Name="cpVille", EmitDefaultValue=false)]
        public string CpVille { get; set; }

        /// <summary>
        /// Gets or Sets CodePersonne
        /// </summary>
        [DataMember(Name="codePersonne", EmitDefaultValue=false)]
        public int? CodePersonne { get; set; }

        /// <summary>
        /// Gets or Sets TypePersonne
        /// </summary>
        [DataMember(Name="typePersonne", EmitDefaultValue=false)]
        public int? TypePersonne { get; set; }

        /// <summary>
        /// Gets or Sets TypePV
        /// </summary>
        [DataMember(Name="typePV", EmitDefaultValue=false)]
        public string TypePV { get; set; }

        /// <summary>
        /// Gets or Sets NumeroSIREN
        /// </summary>
        [DataMember(Name="numeroSIREN", EmitDefaultValue=false)]
        public string NumeroSIREN { get; set; }

        /// <summary>
        /// Gets or Sets Pourcentage
        /// </summary>
        [DataMember(Name="pourcentage", EmitDefaultValue=false)]
        public double? Pourcentage { get; set; }

        /// <summary>
        /// Gets or Sets ExonerationResidencePrincipale
        /// </summary>
        [DataMember(Name="exonerationResidencePrincipale", EmitDefaultValue=false)]
        public bool? ExonerationResidencePrincipale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Pourcentage is formatted with the current culture, so 33.5 reads "33,5" under a
            // French culture. ExonerationResidencePrincipale prints "True" or "False". A null
            // prints nothing, the same as an empty string.
            var sb = new StringBuilder();
            sb.Append("class JsonAssociePvi {\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  CpVille: ").Append(CpVille).Append("\n");
            sb.Append("  CodePersonne: ").Append(CodePersonne).Append("\n");
            sb.Append("  TypePersonne: ").Append(TypePersonne).Append("\n");
            sb.Append("  TypePV: ").Append(TypePV).Append("\n");
            sb.Append("  NumeroSIREN: ").Append(NumeroSIREN).Append("\n");
            sb.Append("  Pourcentage: ").Append(Pourcentage).Append("\n");
            sb.Append("  ExonerationResidencePrincipale: ").Append(ExonerationResidencePrincipale).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted. An ExonerationResidencePrincipale of false and a
            // Pourcentage of 0 are still written, because the default of each nullable type is
            // null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Inputs of another type, or null, fall through "as" to null and compare unequal.
            return this.Equals(input as JsonAssociePvi);
        }

        /// <summary>
        /// Returns true if JsonAssociePvi instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAssociePvi to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAssociePvi input)
        {
            // Never equal to null, whatever the members of this instance hold.
            if (input == null)
                return false;

            // Both-null members count as equal. Strings such as NumeroSIREN compare ordinally and
            // exactly, so surrounding spaces or a different case make a difference. Pourcentage is
            // compared exactly, with no tolerance, so 0.1 + 0.2 differs from 0.3. When == fails on
            // NaN, double.Equals still treats NaN as equal to NaN, so two NaN percentages compare
            // equal.
            return 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.CpVille == input.CpVille ||
                    (this.CpVille != null &&
                    this.CpVille.Equals(input.CpVille))
                ) && 
                (
                    this.CodePersonne == input.CodePersonne ||
                    (this.CodePersonne != null &&
                    this.CodePersonne.Equals(input.CodePersonne))
                ) && 
                (
                    this.TypePersonne == input.TypePersonne ||
                    (this.TypePersonne != null &&
                    this.TypePersonne.Equals(input.TypePersonne))
                ) && 
                (
                    this.TypePV == input.TypePV ||
                    (this.TypePV != null &&
                    this.TypePV.Equals(input.TypePV))
                ) && 
                (
                    this.NumeroSIREN == input.NumeroSIREN ||
                    (this.NumeroSIREN != null &&
                    this.NumeroSIREN.Equals(input.NumeroSIREN))
                ) && 
                (
                    this.Pourcentage == input.Pourcentage ||
                    (this.Pourcentage != null &&
                    this.Pourcentage.Equals(input.Pourcentage))
                ) && 
                (
                    this.ExonerationResidencePrincipale == input.ExonerationResidencePrincipale ||
                    (this.ExonerationResidencePrincipale != null &&
                    this.ExonerationResidencePrincipale.Equals(input.ExonerationResidencePrincipale))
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
                // The hash uses seed 41 and multiplier 59, and null members are skipped. With only
                // CodePersonne set to 7, whose int hash is 7, the result is 41 * 59 + 7 = 2426.
                int hashCode = 41;
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.CpVille != null)
                    hashCode = hashCode * 59 + this.CpVille.GetHashCode();
                if (this.CodePersonne != null)
                    hashCode = hashCode * 59 + this.CodePersonne.GetHashCode();
                if (this.TypePersonne != null)
                    hashCode = hashCode * 59 + this.TypePersonne.GetHashCode();
                if (this.TypePV != null)
                    hashCode = hashCode * 59 + this.TypePV.GetHashCode();
                if (this.NumeroSIREN != null)
                    hashCode = hashCode * 59 + this.NumeroSIREN.GetHashCode();
                if (this.Pourcentage != null)
                    hashCode = hashCode * 59 + this.Pourcentage.GetHashCode();
                if (this.ExonerationResidencePrincipale != null)
                    hashCode = hashCode * 59 + this.ExonerationResidencePrincipale.GetHashCode();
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
            // No check is made, so any Pourcentage value and any NumeroSIREN text pass validation.
            yield break;
        }
    }
}
