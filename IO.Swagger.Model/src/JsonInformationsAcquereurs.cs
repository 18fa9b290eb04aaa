using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonInformationsAcquereurs
    /// </summary>
    [DataContract]
    public class JsonInformationsAcquereurs : IEquatable<JsonInformationsAcquereurs>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonInformationsAcquereurs" /> class.
        /// </summary>
        /// <param name="typeIndivision">typeIndivision.</param>
        /// <param name="primoAcquereurs">primoAcquereurs.</param>
        /// <param name="travauxPrevus">travauxPrevus.</param>
        /// <param name="achatEnNomPropre">Utilisé pour les cas InvestLocatif si achatEnNomPropre -&gt; primoAccédentPropriétaire &#x3D; false, et si &#x3D; !achatEnNomPropre locatifFrancais &#x3D; false.</param>
        /// <param name="acquisitionSociete">acquisitionSociete.</param>
        /// <param name="informationsSCI">informationsSCI.</param>
        /// <param name="motivationAchat">motivationAchat.</param>
        /// <param name="dispositifFiscal">Concerne le dispositif fiscal pour les cas investLocaitfs. Multi-choix (renvoie un any).</param>
        /// <param name="destinationLogement">destinationLogement.</param>
        /// <param name="utilisationProfessionnelle">utilisationProfessionnelle.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        public JsonInformationsAcquereurs(JsonEnumTypeIndivision typeIndivision = default(JsonEnumTypeIndivision), JsonEnumOuiNon primoAcquereurs = default(JsonEnumOuiNon), object travauxPrevus = default(object), JsonEnumOuiNon achatEnNomPropre = default(JsonEnumOuiNon), JsonEnumOuiNon acquisitionSociete = default(JsonEnumOuiNon), JsonDetailsSCIType informationsSCI = default(JsonDetailsSCIType), string motivationAchat = default(string), object dispositifFiscal = default(object), JsonEnumTypeDestination destinationLogement = default(JsonEnumTypeDestination), object utilisationProfessionnelle = default(object), List<object> delimiterAndAny = default(List<object>))
        {
            // Members are taken from the arguments as given, with no checks. Every parameter is
            // optional, so new JsonInformationsAcquereurs() leaves each member at its default.
            this.TypeIndivision = typeIndivision;
            this.PrimoAcquereurs = primoAcquereurs;
            // TravauxPrevus, DispositifFiscal and UtilisationProfessionnelle are typed object.
            // They accept any value, and equality, hashing and printing then depend on that
            // value's runtime type.
            this.TravauxPrevus = travauxPrevus;
            this.AchatEnNomPropre = achatEnNomPropre;
            this.AcquisitionSociete = acquisitionSociete;
            this.InformationsSCI = informationsSCI;
            this.MotivationAchat = motivationAchat;
            this.DispositifFiscal = dispositifFiscal;
            this.DestinationLogement = destinationLogement;
            this.UtilisationProfessionnelle = utilisationProfessionnelle;
            // The list is kept by reference, so caller changes after construction are visible
            // here.
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets TypeIndivision
        /// </summary>
        [DataMember(Name="typeIndivision", EmitDefaultValue=false)]
        public JsonEnumTypeIndivision TypeIndivision { get; set; }

        /// <summary>
        /// Gets or Sets PrimoAcquereurs
        /// </summary>
        [DataMember(Name="primoAcquereurs", EmitDefaultValue=false)]
        public JsonEnumOuiNon PrimoAcquereurs { get; set; }

        /// <summary>
        /// Gets or Sets TravauxPrevus
        /// </summary>
        [DataMember(Name="travauxPrevus", EmitDefaultValue=false)]
        public object TravauxPrevus { get; set; }

        /// <summary>
        /// Utilisé pour les cas InvestLocatif si achatEnNomPropre -&gt; primoAccédentPropriétaire &#x3D; false, et si &#x3D; !achatEnNomPropre locatifFrancais &#x3D; false
        /// </summary>
        /// <value>Utilisé pour les cas InvestLocatif si achatEnNomPropre -&gt; primoAccédentPropriétaire &#x3D; false, et si &#x3D; !achatEnNomPropre locatifFrancais &#x3D; false</value>
        [DataMember(Name="achatEnNomPropre", EmitDefaultValue=false)]
        public JsonEnumOuiNon AchatEnNomPropre { get; set; }

        /// <summary>
        /// Gets or Sets AcquisitionSociete
        /// </summary>
        [DataMember(Name="acquisitionSociete", EmitDefaultValue=false)]
        public JsonEnumOuiNon AcquisitionSociete { get; set; }

        /// <summary>
        /// Gets or Sets InformationsSCI
        /// </summary>
        [DataMember(Name="informationsSCI", EmitDefaultValue=false)]
        public JsonDetailsSCIType InformationsSCI { get; set; }

        /// <summary>
        /// Gets or Sets MotivationAchat
        /// </summary>
        [DataMember(Name="motivationAchat", EmitDefaultValue=false)]
        public string MotivationAchat { get; set; }

        /// <summary>
        /// Concerne le dispositif fiscal pour les cas investLocaitfs. Multi-choix (renvoie un any)
        /// </summary>
        /// <value>Concerne le dispositif fiscal pour les cas investLocaitfs. Multi-choix (renvoie un any)</value>
        [DataMember(Name="dispositifFiscal", EmitDefaultValue=false)]
        public object DispositifFiscal { get; set; }

        /// <summary>
        /// Gets or Sets DestinationLogement
        /// </summary>
        [DataMember(Name="destinationLogement", EmitDefaultValue=false)]
        public JsonEnumTypeDestination DestinationLogement { get; set; }

        /// <summary>
        /// Gets or Sets UtilisationProfessionnelle
        /// </summary>
        [DataMember(Name="utilisationProfessionnelle", EmitDefaultValue=false)]
        public object UtilisationProfessionnelle { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member leaves its line empty after the name. The DelimiterAndAny list prints
            // its type name rather than its items.
            var sb = new StringBuilder();
            sb.Append("class JsonInformationsAcquereurs {\n");
            sb.Append("  TypeIndivision: ").Append(TypeIndivision).Append("\n");
            sb.Append("  PrimoAcquereurs: ").Append(PrimoAcquereurs).Append("\n");
            sb.Append("  TravauxPrevus: ").Append(TravauxPrevus).Append("\n");
            sb.Append("  AchatEnNomPropre: ").Append(AchatEnNomPropre).Append("\n");
            sb.Append("  AcquisitionSociete: ").Append(AcquisitionSociete).Append("\n");
            sb.Append("  InformationsSCI: ").Append(InformationsSCI).Append("\n");
            sb.Append("  MotivationAchat: ").Append(MotivationAchat).Append("\n");
            sb.Append("  DispositifFiscal: ").Append(DispositifFiscal).Append("\n");
            sb.Append("  DestinationLogement: ").Append(DestinationLogement).Append("\n");
            sb.Append("  UtilisationProfessionnelle: ").Append(UtilisationProfessionnelle).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // DataMember names become the JSON keys. Null or default members are dropped because
            // of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // Any other type, or null, gives false through the typed overload.
            return this.Equals(input as JsonInformationsAcquereurs);
        }

        /// <summary>
        /// Returns true if JsonInformationsAcquereurs instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonInformationsAcquereurs to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonInformationsAcquereurs input) {
            // An instance never equals null.
            if (input == null)
                return false;

            // For the object-typed members, == compares references only, so separate values match
            // through the runtime type's Equals. Two separately boxed ints of 3 are different
            // references, yet Equals is true. DelimiterAndAny must hold the same items in the same
            // order, and a null list never equals an empty one.
            return 
                (
                    this.TypeIndivision == input.TypeIndivision ||
                    (this.TypeIndivision != null &&
                    this.TypeIndivision.Equals(input.TypeIndivision))
                ) && 
                (
                    this.PrimoAcquereurs == input.PrimoAcquereurs ||
                    (this.PrimoAcquereurs != null &&
                    this.PrimoAcquereurs.Equals(input.PrimoAcquereurs))
                ) && 
                (
                    this.TravauxPrevus == input.TravauxPrevus ||
                    (this.TravauxPrevus != null &&
                    this.TravauxPrevus.Equals(input.TravauxPrevus))
                ) && 
                (
                    this.AchatEnNomPropre == input.AchatEnNomPropre ||
                    (this.AchatEnNomPropre != null &&
                    this.AchatEnNomPropre.Equals(input.AchatEnNomPropre))
                ) && 
                (
                    this.AcquisitionSociete == input.AcquisitionSociete ||
                    (this.AcquisitionSociete != null &&
                    this.AcquisitionSociete.Equals(input.AcquisitionSociete))
                ) && 
                (
                    this.InformationsSCI == input.InformationsSCI ||
                    (this.InformationsSCI != null &&
                    this.InformationsSCI.Equals(input.InformationsSCI))
                ) && 
                (
                    this.MotivationAchat == input.MotivationAchat ||
                    (this.MotivationAchat != null &&
                    this.MotivationAchat.Equals(input.MotivationAchat))
                ) && 
                (
                    this.DispositifFiscal == input.DispositifFiscal ||
                    (this.DispositifFiscal != null &&
                    this.DispositifFiscal.Equals(input.DispositifFiscal))
                ) && 
                (
                    this.DestinationLogement == input.DestinationLogement ||
                    (this.DestinationLogement != null &&
                    this.DestinationLogement.Equals(input.DestinationLogement))
                ) && 
                (
                    this.UtilisationProfessionnelle == input.UtilisationProfessionnelle ||
                    (this.UtilisationProfessionnelle != null &&
                    this.UtilisationProfessionnelle.Equals(input.UtilisationProfessionnelle))
                ) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
            {
                // Seeds 41, then hash * 59 + member hash for each non-null member in declaration
                // order. If an object-typed member hashes by content, changing that content
                // changes this hash. An instance used as a dictionary key or set item must not be
                // altered in place.
                var hashCode = 41;
                if (this.TypeIndivision != null)
                    hashCode = hashCode * 59 + this.TypeIndivision.GetHashCode();
                if (this.PrimoAcquereurs != null)
                    hashCode = hashCode * 59 + this.PrimoAcquereurs.GetHashCode();
                if (this.TravauxPrevus != null)
                    hashCode = hashCode * 59 + this.TravauxPrevus.GetHashCode();
                if (this.AchatEnNomPropre != null)
                    hashCode = hashCode * 59 + this.AchatEnNomPropre.GetHashCode();
                if (this.AcquisitionSociete != null)
                    hashCode = hashCode * 59 + this.AcquisitionSociete.GetHashCode();
                if (this.InformationsSCI != null)
                    hashCode = hashCode * 59 + this.InformationsSCI.GetHashCode();
                if (this.MotivationAchat != null)
                    hashCode = hashCode * 59 + this.MotivationAchat.GetHashCode();
                if (this.DispositifFiscal != null)
                    hashCode = hashCode * 59 + this.DispositifFiscal.GetHashCode();
                if (this.DestinationLogement != null)
                    hashCode = hashCode * 59 + this.DestinationLogement.GetHashCode();
                if (this.UtilisationProfessionnelle != null)
                    hashCode = hashCode * 59 + this.UtilisationProfessionnelle.GetHashCode();
                if (this.DelimiterAndAny != null)
                    foreach (var item in this.DelimiterAndAny)
                        hashCode = hashCode * 59 + (item != null ? item.GetHashCode() : 0);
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
            // Yields no results, so this model always validates, whatever its members hold.
            yield break;
        }
    }

}
