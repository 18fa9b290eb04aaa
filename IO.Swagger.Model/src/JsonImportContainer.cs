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
    /// JsonImportContainer
    /// </summary>
    [DataContract]
    public class JsonImportContainer : IEquatable<JsonImportContainer>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImportContainer" /> class.
        /// </summary>
        /// <param name="interopId">Identifiant unique du document.</param>
        /// <param name="type">Type du document :  - Portrait_Physique_Client = 1,  - Portrait_Juridique_Client = 2,  - Portrait_Invest_Client = 3,  - Portrait_Conjoint_Associe = 4,  - Portrait_Physique_Caution = 5,  - Portrait_Juridique_Caution = 6,  - Portrait_Conjoint_Caution = 7,  - Portrait_Juridique_EtatCivil = 101,  - Portrait_Patrimonial_Charges = 102,  - Portrait_Patrimonial_ActifPassif = 103,  - Portrait_Patrimonial_Budget = 104,  - Client_NombreOuGroupe = 105,  - Portrait_Patrimonial_SituationPro = 106,  - Client_InfoGestion = 107,  - Client_AutreInformationsPersonnalisees = 108,  - Client_PieceIdentite = 201,  - Client_PiecesFiscales = 202,  - Client_PiecesDiverses = 203,  -  - Client_ContratPI = 214,  -  - Avant_Projet_Simple = 301,  - Avant_Projet_Details = 302,  - DocumentPret_AideStructuration = 303,  - DocumentPret_FinancementDetail = 304,  - DocumentPret_DossierFInance = 305,  - DocumentPret_Etude = 306,  - DocumentPret_DocumentsFinalises = 307. (required).</param>
        /// <param name="flux">flux (required).</param>
        /// <param name="intitule">Nom du fichier du document (required).</param>
        /// <param name="details">details.</param>
        /// <param name="existeEnBase">Permet de savoir si le document xml ou pdf existe déjà en base en comparant le partenaireId avec les partenaires deja existant.</param>
        /// <param name="action">action.</param>
        /// <param name="cheminDossier">Permet de stocker le chemin du dossier sur le pc pour les partenaires qui n&#39;en ont pas besoin pour l&#39;instant (ISR).</param>
        /// <param name="partenaireID">Liste des id des partenaires ayant fait le flux, sauf lorsque la demande viens d&#39;une action effectué dans Authentic.</param>
        public JsonImportContainer(string interopId = default(string), JsonEnumTypeFicheType type = default(JsonEnumTypeFicheType), JsonFlux flux = default(JsonFlux), string intitule = default(string), List<string> details = default(List<string>), bool? existeEnBase = default(bool?), JsonEnumActionImport action = default(JsonEnumActionImport), string cheminDossier = default(string), List<string> partenaireID = default(List<string>))
        {
            // Every member is taken from the arguments as given, with no null or range check.
            // Arguments listed as required, such as type, flux and intitule, can still be left at
            // their default here.
            this.InteropId = interopId;
            this.Type = type;
            this.Flux = flux;
            this.Intitule = intitule;
            // The lists are stored by reference. Later changes the caller makes to details or
            // partenaireID show up in this instance, and in its equality and output.
            this.Details = details;
            this.ExisteEnBase = existeEnBase;
            this.Action = action;
            this.CheminDossier = cheminDossier;
            this.PartenaireID = partenaireID;
        }
        
        /// <summary>
        /// Identifiant unique du document
        /// </summary>
        /// <value>Identifiant unique du document</value>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }

        /// <summary>
        /// Type du document :  - Portrait_Physique_Client &#x3D; 1,  - Portrait_Juridique_Client &#x3D; 2,  - Portrait_Invest_Client &#x3D; 3,  - Portrait_Conjoint_Associe &#x3D; 4,  - Portrait_Physique_Caution &#x3D; 5,  - Portrait_Juridique_Caution &#x3D; 6,  - Portrait_Conjoint_Caution &#x3D; 7,  - Portrait_Juridique_EtatCivil &#x3D; 101,  - Portrait_Patrimonial_Charges &#x3D; 102,  - Portrait_Patrimonial_ActifPassif &#x3D; 103,  - Portrait_Patrimonial_Budget &#x3D; 104,  - Client_NombreOuGroupe &#x3D; 105,  - Portrait_Patrimonial_SituationPro &#x3D; 106,  - Client_InfoGestion &#x3D; 107,  - Client_AutreInformationsPersonnalisees &#x3D; 108,  - Client_PieceIdentite &#x3D; 201,  - Client_PiecesFiscales &#x3D; 202,  - Client_PiecesDiverses &#x3D; 203,  -  - Client_ContratPI &#x3D; 214,  -  - Avant_Projet_Simple &#x3D; 301,  - Avant_Projet_Details &#x3D; 302,  - DocumentPret_AideStructuration &#x3D; 303,  - DocumentPret_FinancementDetail &#x3D; 304,  - DocumentPret_DossierFInance &#x3D; 305,  - DocumentPret_Etude &#x3D; 306,  - DocumentPret_DocumentsFinalises &#x3D; 307
        /// </summary>
        /// <value>Type du document :  - Portrait_Physique_Client &#x3D; 1,  - Portrait_Juridique_Client &#x3D; 2,  - Portrait_Invest_Client &#x3D; 3,  - Portrait_Conjoint_Associe &#x3D; 4,  - Portrait_Physique_Caution &#x3D; 5,  - Portrait_Juridique_Caution &#x3D; 6,  - Portrait_Conjoint_Caution &#x3D; 7,  - Portrait_Juridique_EtatCivil &#x3D; 101,  - Portrait_Patrimonial_Charges &#x3D; 102,  - Portrait_Patrimonial_ActifPassif &#x3D; 103,  - Portrait_Patrimonial_Budget &#x3D; 104,  - Client_NombreOuGroupe &#x3D; 105,  - Portrait_Patrimonial_SituationPro &#x3D; 106,  - Client_InfoGestion &#x3D; 107,  - Client_AutreInformationsPersonnalisees &#x3D; 108,  - Client_PieceIdentite &#x3D; 201,  - Client_PiecesFiscales &#x3D; 202,  - Client_PiecesDiverses &#x3D; 203,  -  - Client_ContratPI &#x3D; 214,  -  - Avant_Projet_Simple &#x3D; 301,  - Avant_Projet_Details &#x3D; 302,  - DocumentPret_AideStructuration &#x3D; 303,  - DocumentPret_FinancementDetail &#x3D; 304,  - DocumentPret_DossierFInance &#x3D; 305,  - DocumentPret_Etude &#x3D; 306,  - DocumentPret_DocumentsFinalises &#x3D; 307</value>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonEnumTypeFicheType Type { get; set; }

        /// <summary>
        /// Gets or Sets Flux
        /// </summary>
        [DataMember(Name="flux", EmitDefaultValue=false)]
        public JsonFlux Flux { get; set; }

        /// <summary>
        /// Nom du fichier du document
        /// </summary>
        /// <value>Nom du fichier du document</value>
        [DataMember(Name="intitule", EmitDefaultValue=false)]
        public string Intitule { get; set; }

        /// <summary>
        /// Gets or Sets Details
        /// </summary>
        [DataMember(Name="details", EmitDefaultValue=false)]
        public List<string> Details { get; set; }

        /// <summary>
        /// Permet de savoir si le document xml ou pdf existe déjà en base en comparant le partenaireId avec les partenaires deja existant
        /// </summary>
        /// <value>Permet de savoir si le document xml ou pdf existe déjà en base en comparant le partenaireId avec les partenaires deja existant</value>
        [DataMember(Name="existeEnBase", EmitDefaultValue=false)]
        public bool? ExisteEnBase { get; set; }

        /// <summary>
        /// Gets or Sets Action
        /// </summary>
        [DataMember(Name="action", EmitDefaultValue=false)]
        public JsonEnumActionImport Action { get; set; }

        /// <summary>
        /// Permet de stocker le chemin du dossier sur le pc pour les partenaires qui n&#39;en ont pas besoin pour l&#39;instant (ISR)
        /// </summary>
        /// <value>Permet de stocker le chemin du dossier sur le pc pour les partenaires qui n&#39;en ont pas besoin pour l&#39;instant (ISR)</value>
        [DataMember(Name="cheminDossier", EmitDefaultValue=false)]
        public string CheminDossier { get; set; }

        /// <summary>
        /// Liste des id des partenaires ayant fait le flux, sauf lorsque la demande viens d&#39;une action effectué dans Authentic
        /// </summary>
        /// <value>Liste des id des partenaires ayant fait le flux, sauf lorsque la demande viens d&#39;une action effectué dans Authentic</value>
        [DataMember(Name="partenaireID", EmitDefaultValue=false)]
        public List<string> PartenaireID { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes one "Name: value" line per member between braces. A null member appends
            // nothing, so its line ends after "Name: ". Lists go through List<T>.ToString, which
            // prints the type name rather than the items.
            var sb = new StringBuilder();
            sb.Append("class JsonImportContainer {\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Flux: ").Append(Flux).Append("\n");
            sb.Append("  Intitule: ").Append(Intitule).Append("\n");
            sb.Append("  Details: ").Append(Details).Append("\n");
            sb.Append("  ExisteEnBase: ").Append(ExisteEnBase).Append("\n");
            sb.Append("  Action: ").Append(Action).Append("\n");
            sb.Append("  CheminDossier: ").Append(CheminDossier).Append("\n");
            sb.Append("  PartenaireID: ").Append(PartenaireID).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Newtonsoft honours DataContract and DataMember, so keys use the camelCase names
            // given there. Members marked EmitDefaultValue=false are left out when null or
            // default. Virtual so a derived model can shape its own output.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // The "as" cast yields null for any other type, and the typed overload turns that into
            // false.
            return this.Equals(input as JsonImportContainer);
        }

        /// <summary>
        /// Returns true if JsonImportContainer instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImportContainer to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImportContainer input) {
            // An instance never equals null, so x.Equals(null) is always false.
            if (input == null)
                return false;

            // A member matches when both sides are null or the same reference, or when this side's
            // value Equals the other's. If this side is null and the other is not, the member
            // differs. Lists match only with the same items in the same order, so ["a","b"] and
            // ["b","a"] differ and duplicates count. A null list never equals an empty one.
            return 
                (
                    this.InteropId == input.InteropId ||
                    (this.InteropId != null &&
                    this.InteropId.Equals(input.InteropId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Flux == input.Flux ||
                    (this.Flux != null &&
                    this.Flux.Equals(input.Flux))
                ) && 
                (
                    this.Intitule == input.Intitule ||
                    (this.Intitule != null &&
                    this.Intitule.Equals(input.Intitule))
                ) && 
                (
                    this.Details == input.Details ||
                    this.Details != null &&
                    input.Details != null &&
                    this.Details.SequenceEqual(input.Details)
                ) && 
                (
                    this.ExisteEnBase == input.ExisteEnBase ||
                    (this.ExisteEnBase != null &&
                    this.ExisteEnBase.Equals(input.ExisteEnBase))
                ) && 
                (
                    this.Action == input.Action ||
                    (this.Action != null &&
                    this.Action.Equals(input.Action))
                ) && 
                (
                    this.CheminDossier == input.CheminDossier ||
                    (this.CheminDossier != null &&
                    this.CheminDossier.Equals(input.CheminDossier))
                ) && 
                (
                    this.PartenaireID == input.PartenaireID ||
                    this.PartenaireID != null &&
                    input.PartenaireID != null &&
                    this.PartenaireID.SequenceEqual(input.PartenaireID)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            // The checked or unchecked setting of the build does not matter here.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds in each non-null member as hash * 59 + member hash, in
                // declaration order. Null members are skipped, not counted as zero. With only
                // Intitule set and a string hash of 7, the result is 41 * 59 + 7 = 2426. Any
                // member added to Equals needs a matching step here.
                var hashCode = 41;
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.Flux != null)
                    hashCode = hashCode * 59 + this.Flux.GetHashCode();
                if (this.Intitule != null)
                    hashCode = hashCode * 59 + this.Intitule.GetHashCode();
                if (this.Details != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Details);
                if (this.ExisteEnBase != null)
                    hashCode = hashCode * 59 + this.ExisteEnBase.GetHashCode();
                if (this.Action != null)
                    hashCode = hashCode * 59 + this.Action.GetHashCode();
                if (this.CheminDossier != null)
                    hashCode = hashCode * 59 + this.CheminDossier.GetHashCode();
                if (this.PartenaireID != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenaireID);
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
            // Yields no results, so DataAnnotations validation accepts every instance, whatever
            // its members hold.
            yield break;
        }
    }

}
