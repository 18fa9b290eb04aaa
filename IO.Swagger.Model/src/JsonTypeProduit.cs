/*
 * Holds one product type as 32 properties, five of them string-keyed maps, and moves it to and
 * from JSON. The constructor copies each optional argument into its property. The DataContract and
 * DataMember attributes give every property its JSON name, and ToJson passes the whole object to
 * Newtonsoft.Json. Equals and GetHashCode check the same properties in the same order, so
 * instances compare by value; the private MapHashCode helper hashes each dictionary in the same
 * entry order that SequenceEqual uses in Equals. ToString writes one line per property for
 * logging, and validation reports no results.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Type de produit
    /// </summary>
    [DataContract]
    public class JsonTypeProduit : IEquatable<JsonTypeProduit>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonTypeProduit" /> class.        /// </summary>
        /// <param name="typeProduitId">TypeProduitId.</param>
        /// <param name="categorie">Categorie.</param>
        /// <param name="numero">Numero.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="reference">Reference.</param>
        /// <param name="nouveau">Nouveau.</param>
        /// <param name="formatage">Formatage.</param>
        /// <param name="modele">Modele.</param>
        /// <param name="traitement">Traitement.</param>
        /// <param name="traitementAuto1Id">TraitementAuto1Id.</param>
        /// <param name="traitementAuto2Id">TraitementAuto2Id.</param>
        /// <param name="intervenantCondition">IntervenantCondition.</param>
        /// <param name="intervenantConditionClasseSelectionMap">IntervenantConditionClasseSelectionMap.</param>
        /// <param name="immeubleCondition">ImmeubleCondition.</param>
        /// <param name="immeubleConditionClasseSelectionMap">ImmeubleConditionClasseSelectionMap.</param>
        /// <param name="documentCondition">DocumentCondition.</param>
        /// <param name="documentConditionClasseSelectionMap">DocumentConditionClasseSelectionMap.</param>
        /// <param name="avantProduitIndexationIntervenantClasseSelectionMap">AvantProduitIndexationIntervenantClasseSelectionMap.</param>
        /// <param name="avantProduitIndexationImmeubleClasseSelectionMap">AvantProduitIndexationImmeubleClasseSelectionMap.</param>
        /// <param name="dateEnvoiAutomatique">DateEnvoiAutomatique.</param>
        /// <param name="calculDateLimiteNombreJours">CalculDateLimiteNombreJours.</param>
        /// <param name="pieceObligatoire">PieceObligatoire.</param>
        /// <param name="sousProduitIndexation1Libelle">SousProduitIndexation1Libelle.</param>
        /// <param name="sousProduitIndexation1Selection">SousProduitIndexation1Selection.</param>
        /// <param name="sousProduitIndexation1Classe">SousProduitIndexation1Classe.</param>
        /// <param name="sousProduitIndexation2Libelle">SousProduitIndexation2Libelle.</param>
        /// <param name="sousProduitIndexation2Selection">SousProduitIndexation2Selection.</param>
        /// <param name="sousProduitIndexation2Classe">SousProduitIndexation2Classe.</param>
        /// <param name="sousProduitIndexation3Libelle">SousProduitIndexation3Libelle.</param>
        /// <param name="sousProduitIndexation3Selection">SousProduitIndexation3Selection.</param>
        /// <param name="sousProduitIndexation3Classe">SousProduitIndexation3Classe.</param>
        /// <param name="domaine">Domaine (default to JsonDomaine.Unknown).</param>
        public JsonTypeProduit(decimal? typeProduitId = default(decimal?), JsonCategorieModel categorie = default(JsonCategorieModel), decimal? numero = default(decimal?), string libelle = default(string), string reference = default(string), JsonNouveau nouveau = default(JsonNouveau), JsonFormatage formatage = default(JsonFormatage), string modele = default(string), JsonTraitement traitement = default(JsonTraitement), decimal? traitementAuto1Id = default(decimal?), decimal? traitementAuto2Id = default(decimal?), JsonIntervenantCondition intervenantCondition = default(JsonIntervenantCondition), Dictionary<string, bool?> intervenantConditionClasseSelectionMap = default(Dictionary<string, bool?>), JsonImmeubleCondition? immeubleCondition = default(JsonImmeubleCondition?), Dictionary<string, bool?> immeubleConditionClasseSelectionMap = default(Dictionary<string, bool?>), JsonDocumentCondition documentCondition = default(JsonDocumentCondition), Dictionary<string, bool?> documentConditionClasseSelectionMap = default(Dictionary<string, bool?>), Dictionary<string, JsonAvantProduitIndexationSelection> avantProduitIndexationIntervenantClasseSelectionMap = default(Dictionary<string, JsonAvantProduitIndexationSelection>), Dictionary<string, JsonAvantProduitIndexationSelection> avantProduitIndexationImmeubleClasseSelectionMap = default(Dictionary<string, JsonAvantProduitIndexationSelection>), JsonDateEnvoiAutomatique dateEnvoiAutomatique = default(JsonDateEnvoiAutomatique), decimal? calculDateLimiteNombreJours = default(decimal?), JsonPieceObligatoire pieceObligatoire = default(JsonPieceObligatoire), string sousProduitIndexation1Libelle = default(string), JsonSousProduitIndexationSelection sousProduitIndexation1Selection = default(JsonSousProduitIndexationSelection), decimal? sousProduitIndexation1Classe = default(decimal?), string sousProduitIndexation2Libelle = default(string), JsonSousProduitIndexationSelection sousProduitIndexation2Selection = default(JsonSousProduitIndexationSelection), decimal? sousProduitIndexation2Classe = default(decimal?), string sousProduitIndexation3Libelle = default(string), JsonSousProduitIndexationSelection sousProduitIndexation3Selection = default(JsonSousProduitIndexationSelection), decimal? sousProduitIndexation3Classe = default(decimal?), JsonDomaine domaine = JsonDomaine.Unknown)
        {
            // Every argument has a default, so new JsonTypeProduit() leaves each property at its
            // type's default, and Domaine gets JsonDomaine.Unknown. Callers can pass only the
            // named arguments they need. The constructor checks nothing, so null or out-of-range
            // values are stored exactly as given.
            this.TypeProduitId = typeProduitId;
            this.Categorie = categorie;
            this.Numero = numero;
            this.Libelle = libelle;
            this.Reference = reference;
            this.Nouveau = nouveau;
            this.Formatage = formatage;
            this.Modele = modele;
            this.Traitement = traitement;
            // TraitementAuto1Id and TraitementAuto2Id are independent decimal? values. Nothing
            // here links them to Traitement or requires them to differ from each other.
            this.TraitementAuto1Id = traitementAuto1Id;
            this.TraitementAuto2Id = traitementAuto2Id;
            this.IntervenantCondition = intervenantCondition;
            // The dictionary is stored by reference, not copied. Later changes the caller makes to
            // it appear in this object, in its Equals result and in its hash code. This matters if
            // the instance is already held in a hash-based collection.
            this.IntervenantConditionClasseSelectionMap = intervenantConditionClasseSelectionMap;
            // ImmeubleCondition is the only condition declared with ?, so it can hold null as well
            // as its own values.
            this.ImmeubleCondition = immeubleCondition;
            this.ImmeubleConditionClasseSelectionMap = immeubleConditionClasseSelectionMap;
            this.DocumentCondition = documentCondition;
            this.DocumentConditionClasseSelectionMap = documentConditionClasseSelectionMap;
            // The two avant-produit maps hold JsonAvantProduitIndexationSelection values instead
            // of bool?. Equals and GetHashCode still handle them like the three condition maps,
            // through SequenceEqual and the generic MapHashCode.
            this.AvantProduitIndexationIntervenantClasseSelectionMap = avantProduitIndexationIntervenantClasseSelectionMap;
            this.AvantProduitIndexationImmeubleClasseSelectionMap = avantProduitIndexationImmeubleClasseSelectionMap;
            this.DateEnvoiAutomatique = dateEnvoiAutomatique;
            // CalculDateLimiteNombreJours accepts any decimal, including negative or fractional
            // values, because neither the constructor nor Validate checks it.
            this.CalculDateLimiteNombreJours = calculDateLimiteNombreJours;
            this.PieceObligatoire = pieceObligatoire;
            // The three sous-produit groups each repeat the same triple of label, selection and
            // class number, numbered 1 to 3. Each field is independent, so a caller may fill group
            // 3 and leave group 1 empty.
            this.SousProduitIndexation1Libelle = sousProduitIndexation1Libelle;
            this.SousProduitIndexation1Selection = sousProduitIndexation1Selection;
            this.SousProduitIndexation1Classe = sousProduitIndexation1Classe;
            this.SousProduitIndexation2Libelle = sousProduitIndexation2Libelle;
            this.SousProduitIndexation2Selection = sousProduitIndexation2Selection;
            this.SousProduitIndexation2Classe = sousProduitIndexation2Classe;
            this.SousProduitIndexation3Libelle = sousProduitIndexation3Libelle;
            this.SousProduitIndexation3Selection = sousProduitIndexation3Selection;
            this.SousProduitIndexation3Classe = sousProduitIndexation3Classe;
            // Domaine is assigned last. Leaving out the domaine argument gives
            // JsonDomaine.Unknown.
            this.Domaine = domaine;
        }
        
        /// <summary>
        /// Gets or Sets TypeProduitId
        /// </summary>
        [DataMember(Name="typeProduitId", EmitDefaultValue=false)]
        public decimal? TypeProduitId { get; set; }
        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorieModel Categorie { get; set; }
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
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }
        /// <summary>
        /// Gets or Sets Nouveau
        /// </summary>
        [DataMember(Name="nouveau", EmitDefaultValue=false)]
        public JsonNouveau Nouveau { get; set; }
        /// <summary>
        /// Gets or Sets Formatage
        /// </summary>
        [DataMember(Name="formatage", EmitDefaultValue=false)]
        public JsonFormatage Formatage { get; set; }
        /// <summary>
        /// Gets or Sets Modele
        /// </summary>
        [DataMember(Name="modele", EmitDefaultValue=false)]
        public string Modele { get; set; }
        /// <summary>
        /// Gets or Sets Traitement
        /// </summary>
        [DataMember(Name="traitement", EmitDefaultValue=false)]
        public JsonTraitement Traitement { get; set; }
        /// <summary>
        /// Gets or Sets TraitementAuto1Id
        /// </summary>
        [DataMember(Name="traitementAuto1Id", EmitDefaultValue=false)]
        public decimal? TraitementAuto1Id { get; set; }
        /// <summary>
        /// Gets or Sets TraitementAuto2Id
        /// </summary>
        [DataMember(Name="traitementAuto2Id", EmitDefaultValue=false)]
        public decimal? TraitementAuto2Id { get; set; }
        /// <summary>
        /// Gets or Sets IntervenantCondition
        /// </summary>
        [DataMember(Name="intervenantCondition", EmitDefaultValue=false)]
        public JsonIntervenantCondition IntervenantCondition { get; set; }
        /// <summary>
        /// Gets or Sets IntervenantConditionClasseSelectionMap
        /// </summary>
        [DataMember(Name="intervenantConditionClasseSelectionMap", EmitDefaultValue=false)]
        public Dictionary<string, bool?> IntervenantConditionClasseSelectionMap { get; set; }
        /// <summary>
        /// Gets or Sets ImmeubleCondition
        /// </summary>
        [DataMember(Name="immeubleCondition", EmitDefaultValue=false)]
        public JsonImmeubleCondition? ImmeubleCondition { get; set; }
        /// <summary>
        /// Gets or Sets ImmeubleConditionClasseSelectionMap
        /// </summary>
        [DataMember(Name="immeubleConditionClasseSelectionMap", EmitDefaultValue=false)]
        public Dictionary<string, bool?> ImmeubleConditionClasseSelectionMap { get; set; }
        /// <summary>
        /// Gets or Sets DocumentCondition
        /// </summary>
        [DataMember(Name="documentCondition", EmitDefaultValue=false)]
        public JsonDocumentCondition DocumentCondition { get; set; }
        /// <summary>
        /// Gets or Sets DocumentConditionClasseSelectionMap
        /// </summary>
        [DataMember(Name="documentConditionClasseSelectionMap", EmitDefaultValue=false)]
        public Dictionary<string, bool?> DocumentConditionClasseSelectionMap { get; set; }
        /// <summary>
        /// Gets or Sets AvantProduitIndexationIntervenantClasseSelectionMap
        /// </summary>
        [DataMember(Name="avantProduitIndexationIntervenantClasseSelectionMap", EmitDefaultValue=false)]
        public Dictionary<string, JsonAvantProduitIndexationSelection> AvantProduitIndexationIntervenantClasseSelectionMap { get; set; }
        /// <summary>
        /// Gets or Sets AvantProduitIndexationImmeubleClasseSelectionMap
        /// </summary>
        [DataMember(Name="avantProduitIndexationImmeubleClasseSelectionMap", EmitDefaultValue=false)]
        public Dictionary<string, JsonAvantProduitIndexationSelection> AvantProduitIndexationImmeubleClasseSelectionMap { get; set; }
        /// <summary>
        /// Gets or Sets DateEnvoiAutomatique
        /// </summary>
        [DataMember(Name="dateEnvoiAutomatique", EmitDefaultValue=false)]
        public JsonDateEnvoiAutomatique DateEnvoiAutomatique { get; set; }
        /// <summary>
        /// Gets or Sets CalculDateLimiteNombreJours
        /// </summary>
        [DataMember(Name="calculDateLimiteNombreJours", EmitDefaultValue=false)]
        public decimal? CalculDateLimiteNombreJours { get; set; }
        /// <summary>
        /// Gets or Sets PieceObligatoire
        /// </summary>
        [DataMember(Name="pieceObligatoire", EmitDefaultValue=false)]
        public JsonPieceObligatoire PieceObligatoire { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation1Libelle
        /// </summary>
        [DataMember(Name="sousProduitIndexation1Libelle", EmitDefaultValue=false)]
        public string SousProduitIndexation1Libelle { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation1Selection
        /// </summary>
        [DataMember(Name="sousProduitIndexation1Selection", EmitDefaultValue=false)]
        public JsonSousProduitIndexationSelection SousProduitIndexation1Selection { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation1Classe
        /// </summary>
        [DataMember(Name="sousProduitIndexation1Classe", EmitDefaultValue=false)]
        public decimal? SousProduitIndexation1Classe { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation2Libelle
        /// </summary>
        [DataMember(Name="sousProduitIndexation2Libelle", EmitDefaultValue=false)]
        public string SousProduitIndexation2Libelle { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation2Selection
        /// </summary>
        [DataMember(Name="sousProduitIndexation2Selection", EmitDefaultValue=false)]
        public JsonSousProduitIndexationSelection SousProduitIndexation2Selection { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation2Classe
        /// </summary>
        [DataMember(Name="sousProduitIndexation2Classe", EmitDefaultValue=false)]
        public decimal? SousProduitIndexation2Classe { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation3Libelle
        /// </summary>
        [DataMember(Name="sousProduitIndexation3Libelle", EmitDefaultValue=false)]
        public string SousProduitIndexation3Libelle { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation3Selection
        /// </summary>
        [DataMember(Name="sousProduitIndexation3Selection", EmitDefaultValue=false)]
        public JsonSousProduitIndexationSelection SousProduitIndexation3Selection { get; set; }
        /// <summary>
        /// Gets or Sets SousProduitIndexation3Classe
        /// </summary>
        [DataMember(Name="sousProduitIndexation3Classe", EmitDefaultValue=false)]
        public decimal? SousProduitIndexation3Classe { get; set; }
        /// <summary>
        /// Gets or Sets Domaine
        /// </summary>
        [DataMember(Name="domaine", EmitDefaultValue=false)]
        public JsonDomaine Domaine { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump wrapped in 'class JsonTypeProduit {' and '}', with one '
            // Name: value' line per property in constructor order. Lines end with a bare \n on
            // every platform, not Environment.NewLine.
            var sb = new StringBuilder();
            sb.Append("class JsonTypeProduit {\n");
            // StringBuilder.Append(object) writes nothing for null, so an unset TypeProduitId
            // prints as 'TypeProduitId: ' followed by the line break. Decimal values are formatted
            // with the current culture, so the decimal separator depends on the machine's
            // settings.
            sb.Append("  TypeProduitId: ").Append(TypeProduitId).Append("\n");
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  Nouveau: ").Append(Nouveau).Append("\n");
            sb.Append("  Formatage: ").Append(Formatage).Append("\n");
            sb.Append("  Modele: ").Append(Modele).Append("\n");
            sb.Append("  Traitement: ").Append(Traitement).Append("\n");
            sb.Append("  TraitementAuto1Id: ").Append(TraitementAuto1Id).Append("\n");
            sb.Append("  TraitementAuto2Id: ").Append(TraitementAuto2Id).Append("\n");
            sb.Append("  IntervenantCondition: ").Append(IntervenantCondition).Append("\n");
            // Maps are appended through their own ToString, not entry by entry. For Dictionary
            // that gives the type name, so the keys and values in the map do not appear in this
            // dump.
            sb.Append("  IntervenantConditionClasseSelectionMap: ").Append(IntervenantConditionClasseSelectionMap).Append("\n");
            sb.Append("  ImmeubleCondition: ").Append(ImmeubleCondition).Append("\n");
            sb.Append("  ImmeubleConditionClasseSelectionMap: ").Append(ImmeubleConditionClasseSelectionMap).Append("\n");
            sb.Append("  DocumentCondition: ").Append(DocumentCondition).Append("\n");
            sb.Append("  DocumentConditionClasseSelectionMap: ").Append(DocumentConditionClasseSelectionMap).Append("\n");
            sb.Append("  AvantProduitIndexationIntervenantClasseSelectionMap: ").Append(AvantProduitIndexationIntervenantClasseSelectionMap).Append("\n");
            sb.Append("  AvantProduitIndexationImmeubleClasseSelectionMap: ").Append(AvantProduitIndexationImmeubleClasseSelectionMap).Append("\n");
            sb.Append("  DateEnvoiAutomatique: ").Append(DateEnvoiAutomatique).Append("\n");
            sb.Append("  CalculDateLimiteNombreJours: ").Append(CalculDateLimiteNombreJours).Append("\n");
            sb.Append("  PieceObligatoire: ").Append(PieceObligatoire).Append("\n");
            sb.Append("  SousProduitIndexation1Libelle: ").Append(SousProduitIndexation1Libelle).Append("\n");
            sb.Append("  SousProduitIndexation1Selection: ").Append(SousProduitIndexation1Selection).Append("\n");
            sb.Append("  SousProduitIndexation1Classe: ").Append(SousProduitIndexation1Classe).Append("\n");
            sb.Append("  SousProduitIndexation2Libelle: ").Append(SousProduitIndexation2Libelle).Append("\n");
            sb.Append("  SousProduitIndexation2Selection: ").Append(SousProduitIndexation2Selection).Append("\n");
            sb.Append("  SousProduitIndexation2Classe: ").Append(SousProduitIndexation2Classe).Append("\n");
            sb.Append("  SousProduitIndexation3Libelle: ").Append(SousProduitIndexation3Libelle).Append("\n");
            sb.Append("  SousProduitIndexation3Selection: ").Append(SousProduitIndexation3Selection).Append("\n");
            sb.Append("  SousProduitIndexation3Classe: ").Append(SousProduitIndexation3Classe).Append("\n");
            // Domaine is written as its value's text, so an instance built without a domaine
            // argument prints Unknown here.
            sb.Append("  Domaine: ").Append(Domaine).Append("\n");
            // The closing line also ends with \n, so several dumps joined together each start on a
            // fresh line.
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with indentation through Newtonsoft.Json. Because the class has
            // [DataContract], only [DataMember] properties are written, each under its Name, such
            // as 'typeProduitId'. EmitDefaultValue=false omits properties that hold their type's
            // default, so null properties are left out of the JSON instead of being written as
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
            // The as cast turns any object that is not a JsonTypeProduit, or a subclass of it,
            // into null. The typed overload then rejects null, so Equals("x") and
            // Equals((object)null) both return false.
            return this.Equals(input as JsonTypeProduit);
        }

        /// <summary>
        /// Returns true if JsonTypeProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonTypeProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonTypeProduit input)
        {
            // A null argument is never equal. Comparing an instance with itself still walks every
            // property, and the result is true.
            if (input == null)
                return false;
            // Each clause tries == first. That is true when both sides are null, or when decimal
            // or string values match. Otherwise it calls Equals on this side's value. Example: 5
            // versus null gives == false, then 5.Equals(null) false; null versus 5 fails both
            // tests. Maps need both sides non-null and use SequenceEqual, which compares key/value
            // pairs in enumeration order. So a null map never equals an empty one, and maps with
            // the same entries in a different order compare unequal. The && chain stops at the
            // first mismatch.
            return 
                (
                    this.TypeProduitId == input.TypeProduitId ||
                    (this.TypeProduitId != null &&
                    this.TypeProduitId.Equals(input.TypeProduitId))
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    (this.Categorie != null &&
                    this.Categorie.Equals(input.Categorie))
                ) && 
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
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.Nouveau == input.Nouveau ||
                    (this.Nouveau != null &&
                    this.Nouveau.Equals(input.Nouveau))
                ) && 
                (
                    this.Formatage == input.Formatage ||
                    (this.Formatage != null &&
                    this.Formatage.Equals(input.Formatage))
                ) && 
                (
                    this.Modele == input.Modele ||
                    (this.Modele != null &&
                    this.Modele.Equals(input.Modele))
                ) && 
                (
                    this.Traitement == input.Traitement ||
                    (this.Traitement != null &&
                    this.Traitement.Equals(input.Traitement))
                ) && 
                (
                    this.TraitementAuto1Id == input.TraitementAuto1Id ||
                    (this.TraitementAuto1Id != null &&
                    this.TraitementAuto1Id.Equals(input.TraitementAuto1Id))
                ) && 
                (
                    this.TraitementAuto2Id == input.TraitementAuto2Id ||
                    (this.TraitementAuto2Id != null &&
                    this.TraitementAuto2Id.Equals(input.TraitementAuto2Id))
                ) && 
                (
                    this.IntervenantCondition == input.IntervenantCondition ||
                    (this.IntervenantCondition != null &&
                    this.IntervenantCondition.Equals(input.IntervenantCondition))
                ) && 
                (
                    this.IntervenantConditionClasseSelectionMap == input.IntervenantConditionClasseSelectionMap ||
                    this.IntervenantConditionClasseSelectionMap != null &&
                    input.IntervenantConditionClasseSelectionMap != null &&
                    this.IntervenantConditionClasseSelectionMap.SequenceEqual(input.IntervenantConditionClasseSelectionMap)
                ) && 
                (
                    this.ImmeubleCondition == input.ImmeubleCondition ||
                    (this.ImmeubleCondition != null &&
                    this.ImmeubleCondition.Equals(input.ImmeubleCondition))
                ) && 
                (
                    this.ImmeubleConditionClasseSelectionMap == input.ImmeubleConditionClasseSelectionMap ||
                    this.ImmeubleConditionClasseSelectionMap != null &&
                    input.ImmeubleConditionClasseSelectionMap != null &&
                    this.ImmeubleConditionClasseSelectionMap.SequenceEqual(input.ImmeubleConditionClasseSelectionMap)
                ) && 
                (
                    this.DocumentCondition == input.DocumentCondition ||
                    (this.DocumentCondition != null &&
                    this.DocumentCondition.Equals(input.DocumentCondition))
                ) && 
                (
                    this.DocumentConditionClasseSelectionMap == input.DocumentConditionClasseSelectionMap ||
                    this.DocumentConditionClasseSelectionMap != null &&
                    input.DocumentConditionClasseSelectionMap != null &&
                    this.DocumentConditionClasseSelectionMap.SequenceEqual(input.DocumentConditionClasseSelectionMap)
                ) && 
                (
                    this.AvantProduitIndexationIntervenantClasseSelectionMap == input.AvantProduitIndexationIntervenantClasseSelectionMap ||
                    this.AvantProduitIndexationIntervenantClasseSelectionMap != null &&
                    input.AvantProduitIndexationIntervenantClasseSelectionMap != null &&
                    this.AvantProduitIndexationIntervenantClasseSelectionMap.SequenceEqual(input.AvantProduitIndexationIntervenantClasseSelectionMap)
                ) && 
                (
                    this.AvantProduitIndexationImmeubleClasseSelectionMap == input.AvantProduitIndexationImmeubleClasseSelectionMap ||
                    this.AvantProduitIndexationImmeubleClasseSelectionMap != null &&
                    input.AvantProduitIndexationImmeubleClasseSelectionMap != null &&
                    this.AvantProduitIndexationImmeubleClasseSelectionMap.SequenceEqual(input.AvantProduitIndexationImmeubleClasseSelectionMap)
                ) && 
                (
                    this.DateEnvoiAutomatique == input.DateEnvoiAutomatique ||
                    (this.DateEnvoiAutomatique != null &&
                    this.DateEnvoiAutomatique.Equals(input.DateEnvoiAutomatique))
                ) && 
                (
                    this.CalculDateLimiteNombreJours == input.CalculDateLimiteNombreJours ||
                    (this.CalculDateLimiteNombreJours != null &&
                    this.CalculDateLimiteNombreJours.Equals(input.CalculDateLimiteNombreJours))
                ) && 
                (
                    this.PieceObligatoire == input.PieceObligatoire ||
                    (this.PieceObligatoire != null &&
                    this.PieceObligatoire.Equals(input.PieceObligatoire))
                ) && 
                (
                    this.SousProduitIndexation1Libelle == input.SousProduitIndexation1Libelle ||
                    (this.SousProduitIndexation1Libelle != null &&
                    this.SousProduitIndexation1Libelle.Equals(input.SousProduitIndexation1Libelle))
                ) && 
                (
                    this.SousProduitIndexation1Selection == input.SousProduitIndexation1Selection ||
                    (this.SousProduitIndexation1Selection != null &&
                    this.SousProduitIndexation1Selection.Equals(input.SousProduitIndexation1Selection))
                ) && 
                (
                    this.SousProduitIndexation1Classe == input.SousProduitIndexation1Classe ||
                    (this.SousProduitIndexation1Classe != null &&
                    this.SousProduitIndexation1Classe.Equals(input.SousProduitIndexation1Classe))
                ) && 
                (
                    this.SousProduitIndexation2Libelle == input.SousProduitIndexation2Libelle ||
                    (this.SousProduitIndexation2Libelle != null &&
                    this.SousProduitIndexation2Libelle.Equals(input.SousProduitIndexation2Libelle))
                ) && 
                (
                    this.SousProduitIndexation2Selection == input.SousProduitIndexation2Selection ||
                    (this.SousProduitIndexation2Selection != null &&
                    this.SousProduitIndexation2Selection.Equals(input.SousProduitIndexation2Selection))
                ) && 
                (
                    this.SousProduitIndexation2Classe == input.SousProduitIndexation2Classe ||
                    (this.SousProduitIndexation2Classe != null &&
                    this.SousProduitIndexation2Classe.Equals(input.SousProduitIndexation2Classe))
                ) && 
                (
                    this.SousProduitIndexation3Libelle == input.SousProduitIndexation3Libelle ||
                    (this.SousProduitIndexation3Libelle != null &&
                    this.SousProduitIndexation3Libelle.Equals(input.SousProduitIndexation3Libelle))
                ) && 
                (
                    this.SousProduitIndexation3Selection == input.SousProduitIndexation3Selection ||
                    (this.SousProduitIndexation3Selection != null &&
                    this.SousProduitIndexation3Selection.Equals(input.SousProduitIndexation3Selection))
                ) && 
                (
                    this.SousProduitIndexation3Classe == input.SousProduitIndexation3Classe ||
                    (this.SousProduitIndexation3Classe != null &&
                    this.SousProduitIndexation3Classe.Equals(input.SousProduitIndexation3Classe))
                ) && 
                (
                    this.Domaine == input.Domaine ||
                    (this.Domaine != null &&
                    this.Domaine.Equals(input.Domaine))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from the seed 41. For each non-null property, in the order Equals checks
            // them, it multiplies by 59 and adds that value's hash. Under C#'s default unchecked
            // arithmetic, overflow wraps instead of throwing. Example: a set TypeProduitId whose
            // hash is h gives 41 * 59 + h = 2419 + h, while an unset one leaves 41 for the next
            // step.
            int hashCode = 41;
            // Skipping null properties instead of adding 0 keeps equal instances hashing alike.
            // Equals treats null as equal only to null, so equal instances always share the same
            // pattern of set and unset properties.
            if (this.TypeProduitId != null)
                hashCode = hashCode * 59 + this.TypeProduitId.GetHashCode();
                // These if statements are indented under the previous assignment, but each is a
                // separate statement. It runs whatever the result of the check before it.
                if (this.Categorie != null)
                hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.Numero != null)
                hashCode = hashCode * 59 + this.Numero.GetHashCode();
                // String hash codes are ordinal and case-sensitive, matching the string Equals
                // used above. So 'Abc' and 'abc' neither compare nor hash as equal.
                if (this.Libelle != null)
                hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.Reference != null)
                hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.Nouveau != null)
                hashCode = hashCode * 59 + this.Nouveau.GetHashCode();
                if (this.Formatage != null)
                hashCode = hashCode * 59 + this.Formatage.GetHashCode();
                if (this.Modele != null)
                hashCode = hashCode * 59 + this.Modele.GetHashCode();
                if (this.Traitement != null)
                hashCode = hashCode * 59 + this.Traitement.GetHashCode();
                if (this.TraitementAuto1Id != null)
                hashCode = hashCode * 59 + this.TraitementAuto1Id.GetHashCode();
                if (this.TraitementAuto2Id != null)
                hashCode = hashCode * 59 + this.TraitementAuto2Id.GetHashCode();
                if (this.IntervenantCondition != null)
                hashCode = hashCode * 59 + this.IntervenantCondition.GetHashCode();
                // Maps go through MapHashCode, not their own GetHashCode, which for Dictionary is
                // based on object identity. This keeps maps that SequenceEqual accepts hashing
                // alike. A non-null empty map adds hashCode * 59 + 0, while a null map leaves
                // hashCode unchanged, which matches Equals treating null and empty as different.
                if (this.IntervenantConditionClasseSelectionMap != null)
                hashCode = hashCode * 59 + MapHashCode(this.IntervenantConditionClasseSelectionMap);
                // ImmeubleCondition is a nullable value type. Once null has been ruled out, the
                // Nullable wrapper's GetHashCode returns the underlying value's hash.
                if (this.ImmeubleCondition != null)
                hashCode = hashCode * 59 + this.ImmeubleCondition.GetHashCode();
                if (this.ImmeubleConditionClasseSelectionMap != null)
                hashCode = hashCode * 59 + MapHashCode(this.ImmeubleConditionClasseSelectionMap);
                if (this.DocumentCondition != null)
                hashCode = hashCode * 59 + this.DocumentCondition.GetHashCode();
                if (this.DocumentConditionClasseSelectionMap != null)
                hashCode = hashCode * 59 + MapHashCode(this.DocumentConditionClasseSelectionMap);
                if (this.AvantProduitIndexationIntervenantClasseSelectionMap != null)
                hashCode = hashCode * 59 + MapHashCode(this.AvantProduitIndexationIntervenantClasseSelectionMap);
                if (this.AvantProduitIndexationImmeubleClasseSelectionMap != null)
                hashCode = hashCode * 59 + MapHashCode(this.AvantProduitIndexationImmeubleClasseSelectionMap);
                if (this.DateEnvoiAutomatique != null)
                hashCode = hashCode * 59 + this.DateEnvoiAutomatique.GetHashCode();
                // For decimal, values such as 1.0 and 1.00 are equal and produce the same hash.
                // Scale alone therefore never splits otherwise equal instances.
                if (this.CalculDateLimiteNombreJours != null)
                hashCode = hashCode * 59 + this.CalculDateLimiteNombreJours.GetHashCode();
                if (this.PieceObligatoire != null)
                hashCode = hashCode * 59 + this.PieceObligatoire.GetHashCode();
                if (this.SousProduitIndexation1Libelle != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation1Libelle.GetHashCode();
                // Selection values are hashed with their own GetHashCode. The result stays
                // consistent with Equals only as far as that type's Equals and GetHashCode agree.
                if (this.SousProduitIndexation1Selection != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation1Selection.GetHashCode();
                if (this.SousProduitIndexation1Classe != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation1Classe.GetHashCode();
                if (this.SousProduitIndexation2Libelle != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation2Libelle.GetHashCode();
                if (this.SousProduitIndexation2Selection != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation2Selection.GetHashCode();
                if (this.SousProduitIndexation2Classe != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation2Classe.GetHashCode();
                if (this.SousProduitIndexation3Libelle != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation3Libelle.GetHashCode();
                if (this.SousProduitIndexation3Selection != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation3Selection.GetHashCode();
                if (this.SousProduitIndexation3Classe != null)
                hashCode = hashCode * 59 + this.SousProduitIndexation3Classe.GetHashCode();
                if (this.Domaine != null)
                hashCode = hashCode * 59 + this.Domaine.GetHashCode();
                // The result depends on dictionary enumeration order and on the current contents
                // of stored maps and objects. Changing any of them after the instance is used as a
                // key changes its hash.
                return hashCode;
        }

        /// <summary>
        /// Folds a string-keyed map into one int by hashing each key and then its value, in
        /// enumeration order, the same order SequenceEqual walks in Equals. Being generic, it
        /// serves both the bool? maps and the JsonAvantProduitIndexationSelection maps.
        /// </summary>
        private static int MapHashCode<TValue>(Dictionary<string, TValue> map)
        {
            // Starting from 0 means an empty map returns 0.
            int hash = 0;
            // Example with one entry whose key hashes to k and value to v: after the key step hash
            // = 0 * 31 + k = k, and after the value step hash = 31k + v. A second entry multiplies
            // by 31 twice more. So the same two entries enumerated in the opposite order usually
            // give a different result.
            foreach (var pair in map)
            {
                // Dictionary keys cannot be null, so the key needs no null check. String hash
                // codes may differ between process runs, so this value should not be saved or
                // compared across processes.
                hash = hash * 31 + pair.Key.GetHashCode();
                // A null value counts as 0. For the bool? maps, false also hashes to 0 and true to
                // 1, so a key mapped to null and the same key mapped to false hash alike. Equals
                // still tells them apart.
                hash = hash * 31 + (pair.Value == null ? 0 : pair.Value.GetHashCode());
            }
            // The multiplications wrap under default unchecked arithmetic, so even large maps
            // return a valid int.
            return hash;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results. Validation through IValidatableObject therefore reports no errors
            // for any instance, including one with every property unset.
            yield break;
        }
    }
}
