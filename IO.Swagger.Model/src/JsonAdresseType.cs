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
    /// Address in the standard layout. The JSON names here are PascalCase (AdresseLigne2, Voie,
    /// Pays), unlike the camelCase of the flat-file model. Only the DataMember Name decides them.
    /// Public setters feed Equals and GetHashCode, so an instance must not change while it serves
    /// as a hash key.
    /// </summary>
    [DataContract]
    public class JsonAdresseType :  IEquatable<JsonAdresseType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAdresseType" /> class.
        /// </summary>
        /// <param name="adresseLigne2">AdresseLigne2.</param>
        /// <param name="adresseLigne3">AdresseLigne3.</param>
        /// <param name="voieNumero">VoieNumero.</param>
        /// <param name="voieExtension">VoieExtension.</param>
        /// <param name="voieType">VoieType.</param>
        /// <param name="voie">Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères.</param>
        /// <param name="lieuDit">Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères.</param>
        /// <param name="codePostal">CodePostal.</param>
        /// <param name="localite">Pour avoir assez de caractere: (localité + BP) &lt;&#x3D; 27.</param>
        /// <param name="pays">Sélectionne dans le referentiel des pays (non spécifié dans l&#39;exemple).</param>
        public JsonAdresseType(string adresseLigne2 = null, string adresseLigne3 = null, string voieNumero = null, string voieExtension = null, JsonValeurReferentielType voieType = null, string voie = null, string lieuDit = null, string codePostal = null, string localite = null, string pays = null)
        {
            // All parameters are optional and default to null. Nine of the ten are strings, so
            // pass them by name to stay correct if the parameter list changes.
            this.AdresseLigne2 = adresseLigne2;
            this.AdresseLigne3 = adresseLigne3;
            this.VoieNumero = voieNumero;
            this.VoieExtension = voieExtension;
            // VoieType holds a JsonValeurReferentielType object. Equals, GetHashCode and ToString
            // below defer to that type's own members for it.
            this.VoieType = voieType;
            this.Voie = voie;
            this.LieuDit = lieuDit;
            this.CodePostal = codePostal;
            this.Localite = localite;
            this.Pays = pays;
        }
        
        /// <summary>
        /// Gets or Sets AdresseLigne2
        /// </summary>
        [DataMember(Name="AdresseLigne2", EmitDefaultValue=false)]
        public string AdresseLigne2 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseLigne3
        /// </summary>
        [DataMember(Name="AdresseLigne3", EmitDefaultValue=false)]
        public string AdresseLigne3 { get; set; }

        /// <summary>
        /// Gets or Sets VoieNumero
        /// </summary>
        [DataMember(Name="VoieNumero", EmitDefaultValue=false)]
        public string VoieNumero { get; set; }

        /// <summary>
        /// Gets or Sets VoieExtension
        /// </summary>
        [DataMember(Name="VoieExtension", EmitDefaultValue=false)]
        public string VoieExtension { get; set; }

        /// <summary>
        /// Gets or Sets VoieType
        /// </summary>
        [DataMember(Name="VoieType", EmitDefaultValue=false)]
        public JsonValeurReferentielType VoieType { get; set; }

        /// <summary>
        /// Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères
        /// </summary>
        /// <value>Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères</value>
        [DataMember(Name="Voie", EmitDefaultValue=false)]
        public string Voie { get; set; }

        /// <summary>
        /// Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères
        /// </summary>
        /// <value>Pour avoir assez de caractere: (Lieu-dit - voie) &lt;&#x3D; 38 caractères</value>
        [DataMember(Name="LieuDit", EmitDefaultValue=false)]
        public string LieuDit { get; set; }

        /// <summary>
        /// Gets or Sets CodePostal
        /// </summary>
        [DataMember(Name="CodePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Pour avoir assez de caractere: (localité + BP) &lt;&#x3D; 27
        /// </summary>
        /// <value>Pour avoir assez de caractere: (localité + BP) &lt;&#x3D; 27</value>
        [DataMember(Name="Localite", EmitDefaultValue=false)]
        public string Localite { get; set; }

        /// <summary>
        /// Sélectionne dans le referentiel des pays (non spécifié dans l&#39;exemple)
        /// </summary>
        /// <value>Sélectionne dans le referentiel des pays (non spécifié dans l&#39;exemple)</value>
        [DataMember(Name="Pays", EmitDefaultValue=false)]
        public string Pays { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members print as nothing after their label, the same as empty strings. Lines
            // end in "\n" whatever the platform.
            var sb = new StringBuilder();
            sb.Append("class JsonAdresseType {\n");
            sb.Append("  AdresseLigne2: ").Append(AdresseLigne2).Append("\n");
            sb.Append("  AdresseLigne3: ").Append(AdresseLigne3).Append("\n");
            sb.Append("  VoieNumero: ").Append(VoieNumero).Append("\n");
            sb.Append("  VoieExtension: ").Append(VoieExtension).Append("\n");
            sb.Append("  VoieType: ").Append(VoieType).Append("\n");
            sb.Append("  Voie: ").Append(Voie).Append("\n");
            sb.Append("  LieuDit: ").Append(LieuDit).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Localite: ").Append(Localite).Append("\n");
            sb.Append("  Pays: ").Append(Pays).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members, including a null VoieType, are left out of the JSON because of
            // EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-JsonAdresseType objects and null become null through `as` and compare unequal.
            return this.Equals(input as JsonAdresseType);
        }

        /// <summary>
        /// Returns true if JsonAdresseType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAdresseType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAdresseType input)
        {
            if (input == null)
                return false;

            // Two nulls count as equal. Strings compare ordinally and case-sensitively. When the
            // two VoieType values are not == to each other, the result rests on
            // JsonValeurReferentielType.Equals. All ten terms must hold.
            return 
                (
                    this.AdresseLigne2 == input.AdresseLigne2 ||
                    (this.AdresseLigne2 != null &&
                    this.AdresseLigne2.Equals(input.AdresseLigne2))
                ) && 
                (
                    this.AdresseLigne3 == input.AdresseLigne3 ||
                    (this.AdresseLigne3 != null &&
                    this.AdresseLigne3.Equals(input.AdresseLigne3))
                ) && 
                (
                    this.VoieNumero == input.VoieNumero ||
                    (this.VoieNumero != null &&
                    this.VoieNumero.Equals(input.VoieNumero))
                ) && 
                (
                    this.VoieExtension == input.VoieExtension ||
                    (this.VoieExtension != null &&
                    this.VoieExtension.Equals(input.VoieExtension))
                ) && 
                (
                    this.VoieType == input.VoieType ||
                    (this.VoieType != null &&
                    this.VoieType.Equals(input.VoieType))
                ) && 
                (
                    this.Voie == input.Voie ||
                    (this.Voie != null &&
                    this.Voie.Equals(input.Voie))
                ) && 
                (
                    this.LieuDit == input.LieuDit ||
                    (this.LieuDit != null &&
                    this.LieuDit.Equals(input.LieuDit))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.Localite == input.Localite ||
                    (this.Localite != null &&
                    this.Localite.Equals(input.Localite))
                ) && 
                (
                    this.Pays == input.Pays ||
                    (this.Pays != null &&
                    this.Pays.Equals(input.Pays))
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
                // Every field here is skipped when null, so an instance with all ten members null
                // hashes to exactly 41. AdresseLigne2 = "A" alone and AdresseLigne3 = "A" alone
                // both give 41 * 59 + hash("A").
                int hashCode = 41;
                if (this.AdresseLigne2 != null)
                    hashCode = hashCode * 59 + this.AdresseLigne2.GetHashCode();
                if (this.AdresseLigne3 != null)
                    hashCode = hashCode * 59 + this.AdresseLigne3.GetHashCode();
                if (this.VoieNumero != null)
                    hashCode = hashCode * 59 + this.VoieNumero.GetHashCode();
                if (this.VoieExtension != null)
                    hashCode = hashCode * 59 + this.VoieExtension.GetHashCode();
                if (this.VoieType != null)
                    hashCode = hashCode * 59 + this.VoieType.GetHashCode();
                if (this.Voie != null)
                    hashCode = hashCode * 59 + this.Voie.GetHashCode();
                if (this.LieuDit != null)
                    hashCode = hashCode * 59 + this.LieuDit.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Localite != null)
                    hashCode = hashCode * 59 + this.Localite.GetHashCode();
                if (this.Pays != null)
                    hashCode = hashCode * 59 + this.Pays.GetHashCode();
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
            // Yields no results. The 38-character limit on lieu-dit plus voie and the 27-character
            // limit on localité plus BP are not enforced by this class.
            yield break;
        }
    }

}
