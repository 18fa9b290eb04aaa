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
    /// Filtre à appliquer pour la récupération des éléments d&#39;un acte
    /// </summary>
    [DataContract]
    public partial class JsonElementFilter :  IEquatable<JsonElementFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElementFilter" /> class.
        /// </summary>
        /// <param name="acteId">Identifiant de l&#39;acte (si 0 ou null renvoi la liste de tous les actes du dossier selon les critéres de sélections).</param>
        /// <param name="isActif">par défaut renvoi uniquement les actes actifs).</param>
        /// <param name="fichierTypeList">un type de fichier obligatoire si l&#39;acte n&#39;est pas renseigné.</param>
        /// <param name="elementTypeList">un type d&#39;élément obligatoire si l&#39;acte n&#39;est pas renseigné.</param>
        /// <param name="restrictionNonEnvoye">limite la récupération aux actes non réceptionné par les services.</param>
        /// <param name="dossierId">limite la récupération des actes d&#39;un dossier précisé par identifiant.</param>
        /// <param name="sousDossierNumero">limite la récupération des actes d&#39;un sous dossier précisé par numéro (requiert un DossierId).</param>
        /// <param name="repriseSoft">limite la récupération des actes repris à partir d&#39;un ancien SI pour le logiciel précisé.</param>
        /// <param name="repriseCrpcen">limite la récupération des actes repris à partir de l&#39;ancien SI du Crpcen.</param>
        /// <param name="repriseId">limite la récupération des actes repris à partir de l&#39;ancien SI identifé par l&#39;identifiant de reprise (requiert un RepriseType &#x3D; ‘Dossier’).</param>
        /// <param name="avantProduitType">Limite la recherche des actes dont le type avant-produit correspond au type filtré.</param>
        /// <param name="sousProduitType">Limite la recherche des actes dont le type sous-produit correspond au type filtré.</param>
        /// <param name="correspondanceType">Limite la recherche des actes dont le type correspondance correspond au type filtré.</param>
        /// <param name="pieceJointeType">Limite la recherche des actes dont le type pièce jointe correspond au type filtré.</param>
        /// <param name="acteType">Limite la recherche des actes dont le type acte correspond au type filtré.</param>
        /// <param name="recupSituation">Récupération de la situation courante du dossier (exclusif avec les autres filtres).</param>
        public JsonElementFilter(decimal? acteId = default(decimal?), bool? isActif = default(bool?), List<JsonFichierTypeElement> fichierTypeList = default(List<JsonFichierTypeElement>), List<JsonElementType> elementTypeList = default(List<JsonElementType>), bool? restrictionNonEnvoye = default(bool?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), bool? avantProduitType = default(bool?), bool? sousProduitType = default(bool?), bool? correspondanceType = default(bool?), bool? pieceJointeType = default(bool?), bool? acteType = default(bool?), bool? recupSituation = default(bool?))
        {
            // Per its doc, an ActeId of 0 or null both mean every act of the folder. In JSON they
            // differ: the default of decimal? is null, not 0, so null is omitted while 0 is sent
            // as "acteId": 0. The two values also compare unequal here.
            this.ActeId = acteId;
            // For IsActif and every other bool? filter, null is omitted from the JSON and false is
            // sent explicitly. The IsActif doc describes the default as active acts only. Null and
            // false also compare unequal here.
            this.IsActif = isActif;
            // The lists are kept by reference, not copied. Adding to the caller's list later
            // changes this filter's equality and JSON.
            this.FichierTypeList = fichierTypeList;
            this.ElementTypeList = elementTypeList;
            this.RestrictionNonEnvoye = restrictionNonEnvoye;
            this.DossierId = dossierId;
            // SousDossierNumero is documented as requiring DossierId. Nothing here checks the
            // pair, so a filter with only SousDossierNumero set is accepted locally.
            this.SousDossierNumero = sousDossierNumero;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.AvantProduitType = avantProduitType;
            this.SousProduitType = sousProduitType;
            this.CorrespondanceType = correspondanceType;
            this.PieceJointeType = pieceJointeType;
            this.ActeType = acteType;
            // RecupSituation is documented as exclusive with the other filters, but this class
            // allows any combination. Callers have to leave the other members null themselves.
            this.RecupSituation = recupSituation;
        }
        
        /// <summary>
        /// Identifiant de l&#39;acte (si 0 ou null renvoi la liste de tous les actes du dossier selon les critéres de sélections)
        /// </summary>
        /// <value>Identifiant de l&#39;acte (si 0 ou null renvoi la liste de tous les actes du dossier selon les critéres de sélections)</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// par défaut renvoi uniquement les actes actifs
        /// </summary>
        /// <value>par défaut renvoi uniquement les actes actifs</value>
        [DataMember(Name="isActif", EmitDefaultValue=false)]
        public bool? IsActif { get; set; }

        /// <summary>
        /// un type de fichier obligatoire si l&#39;acte n&#39;est pas renseigné
        /// </summary>
        /// <value>un type de fichier obligatoire si l&#39;acte n&#39;est pas renseigné</value>
        [DataMember(Name="fichierTypeList", EmitDefaultValue=false)]
        public List<JsonFichierTypeElement> FichierTypeList { get; set; }

        /// <summary>
        /// un type d&#39;élément obligatoire si l&#39;acte n&#39;est pas renseigné
        /// </summary>
        /// <value>un type d&#39;élément obligatoire si l&#39;acte n&#39;est pas renseigné</value>
        [DataMember(Name="elementTypeList", EmitDefaultValue=false)]
        public List<JsonElementType> ElementTypeList { get; set; }

        /// <summary>
        /// limite la récupération aux actes non réceptionné par les services
        /// </summary>
        /// <value>limite la récupération aux actes non réceptionné par les services</value>
        [DataMember(Name="restrictionNonEnvoye", EmitDefaultValue=false)]
        public bool? RestrictionNonEnvoye { get; set; }

        /// <summary>
        /// limite la récupération des actes d&#39;un dossier précisé par identifiant
        /// </summary>
        /// <value>limite la récupération des actes d&#39;un dossier précisé par identifiant</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// limite la récupération des actes d&#39;un sous dossier précisé par numéro (requiert un DossierId)
        /// </summary>
        /// <value>limite la récupération des actes d&#39;un sous dossier précisé par numéro (requiert un DossierId)</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// limite la récupération des actes repris à partir d&#39;un ancien SI pour le logiciel précisé
        /// </summary>
        /// <value>limite la récupération des actes repris à partir d&#39;un ancien SI pour le logiciel précisé</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// limite la récupération des actes repris à partir de l&#39;ancien SI du Crpcen
        /// </summary>
        /// <value>limite la récupération des actes repris à partir de l&#39;ancien SI du Crpcen</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// limite la récupération des actes repris à partir de l&#39;ancien SI identifé par l&#39;identifiant de reprise (requiert un RepriseType &#x3D; ‘Dossier’)
        /// </summary>
        /// <value>limite la récupération des actes repris à partir de l&#39;ancien SI identifé par l&#39;identifiant de reprise (requiert un RepriseType &#x3D; ‘Dossier’)</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Limite la recherche des actes dont le type avant-produit correspond au type filtré
        /// </summary>
        /// <value>Limite la recherche des actes dont le type avant-produit correspond au type filtré</value>
        [DataMember(Name="avantProduitType", EmitDefaultValue=false)]
        public bool? AvantProduitType { get; set; }

        /// <summary>
        /// Limite la recherche des actes dont le type sous-produit correspond au type filtré
        /// </summary>
        /// <value>Limite la recherche des actes dont le type sous-produit correspond au type filtré</value>
        [DataMember(Name="sousProduitType", EmitDefaultValue=false)]
        public bool? SousProduitType { get; set; }

        /// <summary>
        /// Limite la recherche des actes dont le type correspondance correspond au type filtré
        /// </summary>
        /// <value>Limite la recherche des actes dont le type correspondance correspond au type filtré</value>
        [DataMember(Name="correspondanceType", EmitDefaultValue=false)]
        public bool? CorrespondanceType { get; set; }

        /// <summary>
        /// Limite la recherche des actes dont le type pièce jointe correspond au type filtré
        /// </summary>
        /// <value>Limite la recherche des actes dont le type pièce jointe correspond au type filtré</value>
        [DataMember(Name="pieceJointeType", EmitDefaultValue=false)]
        public bool? PieceJointeType { get; set; }

        /// <summary>
        /// Limite la recherche des actes dont le type acte correspond au type filtré
        /// </summary>
        /// <value>Limite la recherche des actes dont le type acte correspond au type filtré</value>
        [DataMember(Name="acteType", EmitDefaultValue=false)]
        public bool? ActeType { get; set; }

        /// <summary>
        /// Récupération de la situation courante du dossier (exclusif avec les autres filtres)
        /// </summary>
        /// <value>Récupération de la situation courante du dossier (exclusif avec les autres filtres)</value>
        [DataMember(Name="recupSituation", EmitDefaultValue=false)]
        public bool? RecupSituation { get; set; }

        /// <summary>
        /// Get the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonElementFilter {\n");
            // A nullable member with no value prints nothing after its label. The two lists print
            // through List<T>.ToString, which gives the type name rather than the items, so ToJson
            // is the way to see their contents.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  IsActif: ").Append(IsActif).Append("\n");
            sb.Append("  FichierTypeList: ").Append(FichierTypeList).Append("\n");
            sb.Append("  ElementTypeList: ").Append(ElementTypeList).Append("\n");
            sb.Append("  RestrictionNonEnvoye: ").Append(RestrictionNonEnvoye).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  AvantProduitType: ").Append(AvantProduitType).Append("\n");
            sb.Append("  SousProduitType: ").Append(SousProduitType).Append("\n");
            sb.Append("  CorrespondanceType: ").Append(CorrespondanceType).Append("\n");
            sb.Append("  PieceJointeType: ").Append(PieceJointeType).Append("\n");
            sb.Append("  ActeType: ").Append(ActeType).Append("\n");
            sb.Append("  RecupSituation: ").Append(RecupSituation).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are the camelCase DataMember names ("acteId", "fichierTypeList"). Null members
            // are omitted. Non-null values such as false or 0 are written, and an empty list is
            // written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // `as` yields null for null or for any other type, and the typed Equals returns false
            // for null.
            return this.Equals(input as JsonElementFilter);
        }

        /// <summary>
        /// Returns true if JsonElementFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonElementFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonElementFilter input)
        {
            if (input == null)
                return false;

            // The lists are equal only when both are null, are the same instance, or match item by
            // item in the same order under the item type's default equality. So [A, B] differs
            // from [B, A], and a null list differs from an empty one. The nullable members use
            // lifted ==, so two nulls are equal. Decimals compare by value, so an ActeId of 5m
            // equals 5.00m.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.IsActif == input.IsActif ||
                    (this.IsActif != null &&
                    this.IsActif.Equals(input.IsActif))
                ) && 
                (
                    this.FichierTypeList == input.FichierTypeList ||
                    this.FichierTypeList != null &&
                    input.FichierTypeList != null &&
                    this.FichierTypeList.SequenceEqual(input.FichierTypeList)
                ) && 
                (
                    this.ElementTypeList == input.ElementTypeList ||
                    this.ElementTypeList != null &&
                    input.ElementTypeList != null &&
                    this.ElementTypeList.SequenceEqual(input.ElementTypeList)
                ) && 
                (
                    this.RestrictionNonEnvoye == input.RestrictionNonEnvoye ||
                    (this.RestrictionNonEnvoye != null &&
                    this.RestrictionNonEnvoye.Equals(input.RestrictionNonEnvoye))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.AvantProduitType == input.AvantProduitType ||
                    (this.AvantProduitType != null &&
                    this.AvantProduitType.Equals(input.AvantProduitType))
                ) && 
                (
                    this.SousProduitType == input.SousProduitType ||
                    (this.SousProduitType != null &&
                    this.SousProduitType.Equals(input.SousProduitType))
                ) && 
                (
                    this.CorrespondanceType == input.CorrespondanceType ||
                    (this.CorrespondanceType != null &&
                    this.CorrespondanceType.Equals(input.CorrespondanceType))
                ) && 
                (
                    this.PieceJointeType == input.PieceJointeType ||
                    (this.PieceJointeType != null &&
                    this.PieceJointeType.Equals(input.PieceJointeType))
                ) && 
                (
                    this.ActeType == input.ActeType ||
                    (this.ActeType != null &&
                    this.ActeType.Equals(input.ActeType))
                ) && 
                (
                    this.RecupSituation == input.RecupSituation ||
                    (this.RecupSituation != null &&
                    this.RecupSituation.Equals(input.RecupSituation))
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
                // With sixteen members the product alone passes int.MaxValue by the fifth non-null
                // member (41 * 59^5 is about 29 billion), so wrapping is routine. A bool? member
                // adds 1 for true and 0 for false. With only IsActif = true the hash is 41 * 59 +
                // 1 = 2420, with only IsActif = false it is 2419, and with all members null it is
                // 41. Decimal hashes ignore trailing zeros, which keeps 5m and 5.00m consistent
                // with Equals.
                int hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.IsActif != null)
                    hashCode = hashCode * 59 + this.IsActif.GetHashCode();
                if (this.FichierTypeList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.FichierTypeList);
                if (this.ElementTypeList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ElementTypeList);
                if (this.RestrictionNonEnvoye != null)
                    hashCode = hashCode * 59 + this.RestrictionNonEnvoye.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.AvantProduitType != null)
                    hashCode = hashCode * 59 + this.AvantProduitType.GetHashCode();
                if (this.SousProduitType != null)
                    hashCode = hashCode * 59 + this.SousProduitType.GetHashCode();
                if (this.CorrespondanceType != null)
                    hashCode = hashCode * 59 + this.CorrespondanceType.GetHashCode();
                if (this.PieceJointeType != null)
                    hashCode = hashCode * 59 + this.PieceJointeType.GetHashCode();
                if (this.ActeType != null)
                    hashCode = hashCode * 59 + this.ActeType.GetHashCode();
                if (this.RecupSituation != null)
                    hashCode = hashCode * 59 + this.RecupSituation.GetHashCode();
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
            // No rule is checked, including the documented dependencies between members, so any
            // instance passes.
            yield break;
        }
    }
}
