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
    /// Address in the registration-form layout. The JSON names are lower-case with hyphens
    /// ("code-postal", "voie-numero"), so they cannot be derived from the C# names by a naming
    /// convention. VoieNumero and CodePays are decimal? and travel as JSON numbers, not strings.
    /// Public setters feed Equals and GetHashCode, so an instance must not change while it serves
    /// as a hash key.
    /// </summary>
    [DataContract]
    public class JsonAdresseTypeImm2048 :  IEquatable<JsonAdresseTypeImm2048>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAdresseTypeImm2048" /> class.
        /// </summary>
        /// <param name="codePostal">Code postal.</param>
        /// <param name="ligne3">Ligne3.</param>
        /// <param name="voieNumero">Numéro dans la voie.</param>
        /// <param name="ligne2">Ligne2.</param>
        /// <param name="localite">Localité.</param>
        /// <param name="libellePays">Libellé ou nom du pays.</param>
        /// <param name="bp">Boite postale.</param>
        /// <param name="lieuDit">Lieu-dit.</param>
        /// <param name="codePays">Code du pays (norme ISO 3166-1 numérique).</param>
        /// <param name="voie">Nom de la voie.</param>
        /// <param name="voieType">Type de voie (cédex).</param>
        /// <param name="voieExtension">indice de répétition du numéro.</param>
        public JsonAdresseTypeImm2048(string codePostal = null, string ligne3 = null, decimal? voieNumero = null, string ligne2 = null, string localite = null, string libellePays = null, string bp = null, string lieuDit = null, decimal? codePays = null, string voie = null, JsonEnumTypeVoies voieType = default(JsonEnumTypeVoies), string voieExtension = null)
        {
            // All parameters are optional. Several strings sit side by side, so name the arguments
            // when calling.
            this.CodePostal = codePostal;
            this.Ligne3 = ligne3;
            // As a decimal, a country code written with leading zeros, such as 040, is held as 40
            // and prints as 40.
            this.VoieNumero = voieNumero;
            this.Ligne2 = ligne2;
            this.Localite = localite;
            this.LibellePays = libellePays;
            this.Bp = bp;
            this.LieuDit = lieuDit;
            this.CodePays = codePays;
            this.Voie = voie;
            // At default(JsonEnumTypeVoies), VoieType is left out of the JSON by
            // EmitDefaultValue=false.
            this.VoieType = voieType;
            this.VoieExtension = voieExtension;
        }
        
        /// <summary>
        /// Code postal
        /// </summary>
        /// <value>Code postal</value>
        [DataMember(Name="code-postal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Ligne3
        /// </summary>
        /// <value>Ligne3</value>
        [DataMember(Name="ligne3", EmitDefaultValue=false)]
        public string Ligne3 { get; set; }

        /// <summary>
        /// Numéro dans la voie
        /// </summary>
        /// <value>Numéro dans la voie</value>
        [DataMember(Name="voie-numero", EmitDefaultValue=false)]
        public decimal? VoieNumero { get; set; }

        /// <summary>
        /// Ligne2
        /// </summary>
        /// <value>Ligne2</value>
        [DataMember(Name="ligne2", EmitDefaultValue=false)]
        public string Ligne2 { get; set; }

        /// <summary>
        /// Localité
        /// </summary>
        /// <value>Localité</value>
        [DataMember(Name="localite", EmitDefaultValue=false)]
        public string Localite { get; set; }

        /// <summary>
        /// Libellé ou nom du pays
        /// </summary>
        /// <value>Libellé ou nom du pays</value>
        [DataMember(Name="libelle-pays", EmitDefaultValue=false)]
        public string LibellePays { get; set; }

        /// <summary>
        /// Boite postale
        /// </summary>
        /// <value>Boite postale</value>
        [DataMember(Name="bp", EmitDefaultValue=false)]
        public string Bp { get; set; }

        /// <summary>
        /// Lieu-dit
        /// </summary>
        /// <value>Lieu-dit</value>
        [DataMember(Name="lieu-dit", EmitDefaultValue=false)]
        public string LieuDit { get; set; }

        /// <summary>
        /// Code du pays (norme ISO 3166-1 numérique)
        /// </summary>
        /// <value>Code du pays (norme ISO 3166-1 numérique)</value>
        [DataMember(Name="code-pays", EmitDefaultValue=false)]
        public decimal? CodePays { get; set; }

        /// <summary>
        /// Nom de la voie
        /// </summary>
        /// <value>Nom de la voie</value>
        [DataMember(Name="voie", EmitDefaultValue=false)]
        public string Voie { get; set; }

        /// <summary>
        /// Gets or Sets VoieType
        /// </summary>
        [DataMember(Name="voie-type", EmitDefaultValue=false)]
        public JsonEnumTypeVoies VoieType { get; set; }

        /// <summary>
        /// indice de répétition du numéro
        /// </summary>
        /// <value>indice de répétition du numéro</value>
        [DataMember(Name="voie-extension", EmitDefaultValue=false)]
        public string VoieExtension { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members print as nothing after their label. Lines end in "\n" on every
            // platform.
            var sb = new StringBuilder();
            sb.Append("class JsonAdresseTypeImm2048 {\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ligne3: ").Append(Ligne3).Append("\n");
            // A decimal goes through its ToString under the current culture: 12.5 prints as "12,5"
            // under a French culture.
            sb.Append("  VoieNumero: ").Append(VoieNumero).Append("\n");
            sb.Append("  Ligne2: ").Append(Ligne2).Append("\n");
            sb.Append("  Localite: ").Append(Localite).Append("\n");
            sb.Append("  LibellePays: ").Append(LibellePays).Append("\n");
            sb.Append("  Bp: ").Append(Bp).Append("\n");
            sb.Append("  LieuDit: ").Append(LieuDit).Append("\n");
            sb.Append("  CodePays: ").Append(CodePays).Append("\n");
            sb.Append("  Voie: ").Append(Voie).Append("\n");
            // Printed through the ToString of JsonEnumTypeVoies.
            sb.Append("  VoieType: ").Append(VoieType).Append("\n");
            sb.Append("  VoieExtension: ").Append(VoieExtension).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Members at their default value are omitted from the JSON, including a null
            // VoieNumero or CodePays and a default VoieType.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null and objects of any other type give null through `as` and compare unequal.
            return this.Equals(input as JsonAdresseTypeImm2048);
        }

        /// <summary>
        /// Returns true if JsonAdresseTypeImm2048 instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAdresseTypeImm2048 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAdresseTypeImm2048 input)
        {
            if (input == null)
                return false;

            // Two nulls count as equal. Strings compare ordinally and case-sensitively. Decimal
            // equality ignores trailing zeros, so VoieNumero 12 and 12.0 are equal, and hash
            // alike, even though they print differently. The VoieType term has no null test.
            return 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.Ligne3 == input.Ligne3 ||
                    (this.Ligne3 != null &&
                    this.Ligne3.Equals(input.Ligne3))
                ) && 
                (
                    this.VoieNumero == input.VoieNumero ||
                    (this.VoieNumero != null &&
                    this.VoieNumero.Equals(input.VoieNumero))
                ) && 
                (
                    this.Ligne2 == input.Ligne2 ||
                    (this.Ligne2 != null &&
                    this.Ligne2.Equals(input.Ligne2))
                ) && 
                (
                    this.Localite == input.Localite ||
                    (this.Localite != null &&
                    this.Localite.Equals(input.Localite))
                ) && 
                (
                    this.LibellePays == input.LibellePays ||
                    (this.LibellePays != null &&
                    this.LibellePays.Equals(input.LibellePays))
                ) && 
                (
                    this.Bp == input.Bp ||
                    (this.Bp != null &&
                    this.Bp.Equals(input.Bp))
                ) && 
                (
                    this.LieuDit == input.LieuDit ||
                    (this.LieuDit != null &&
                    this.LieuDit.Equals(input.LieuDit))
                ) && 
                (
                    this.CodePays == input.CodePays ||
                    (this.CodePays != null &&
                    this.CodePays.Equals(input.CodePays))
                ) && 
                (
                    this.Voie == input.Voie ||
                    (this.Voie != null &&
                    this.Voie.Equals(input.Voie))
                ) && 
                (
                    this.VoieType == input.VoieType ||
                    this.VoieType.Equals(input.VoieType)
                ) && 
                (
                    this.VoieExtension == input.VoieExtension ||
                    (this.VoieExtension != null &&
                    this.VoieExtension.Equals(input.VoieExtension))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running value soon leaves the int range. Outside this block, a build with
            // overflow checking would throw.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, then hash = hash * 59 + fieldHash for each field present. Null fields
                // add no step, so the same string in Ligne2 alone or in Ligne3 alone gives the
                // same hash.
                int hashCode = 41;
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ligne3 != null)
                    hashCode = hashCode * 59 + this.Ligne3.GetHashCode();
                if (this.VoieNumero != null)
                    hashCode = hashCode * 59 + this.VoieNumero.GetHashCode();
                if (this.Ligne2 != null)
                    hashCode = hashCode * 59 + this.Ligne2.GetHashCode();
                if (this.Localite != null)
                    hashCode = hashCode * 59 + this.Localite.GetHashCode();
                if (this.LibellePays != null)
                    hashCode = hashCode * 59 + this.LibellePays.GetHashCode();
                if (this.Bp != null)
                    hashCode = hashCode * 59 + this.Bp.GetHashCode();
                if (this.LieuDit != null)
                    hashCode = hashCode * 59 + this.LieuDit.GetHashCode();
                if (this.CodePays != null)
                    hashCode = hashCode * 59 + this.CodePays.GetHashCode();
                if (this.Voie != null)
                    hashCode = hashCode * 59 + this.Voie.GetHashCode();
                // This step has no null test and runs even at VoieType's default value. It shifts
                // the VoieExtension step after it, so the order of the steps fixes the result.
                hashCode = hashCode * 59 + this.VoieType.GetHashCode();
                if (this.VoieExtension != null)
                    hashCode = hashCode * 59 + this.VoieExtension.GetHashCode();
                // String hashes can differ between processes, so this value must not be persisted.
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
            // Yields no results, so object validation accepts any combination of values, including
            // a negative VoieNumero or CodePays.
            yield break;
        }
    }

}
