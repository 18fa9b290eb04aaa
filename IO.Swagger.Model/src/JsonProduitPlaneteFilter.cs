/*
 * Holds 24 optional values (decimal identifiers, bool? flags, strings, three lists and two nested
 * objects) and turns them into JSON through Newtonsoft, using the names given in each DataMember.
 * Every constructor argument defaults to null or default(T), so a caller sets only the values it
 * needs, and EmitDefaultValue=false keeps the unset ones out of the JSON that ToJson produces.
 * Equals and GetHashCode go through the members in the same order: scalars are compared by value
 * and lists element by element. The validation hook always yields no results.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace IO.Swagger.Model
{ 
    [DataContract]
    public partial class JsonProduitPlaneteFilter :  IEquatable<JsonProduitPlaneteFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProduitPlaneteFilter" /> class.
        /// </summary>
        /// <param name="dossierId">dossierId</param>
        /// <param name="sousDossierNumero">sousDossierNumero</param>
        /// <param name="referenceList">referenceList</param>
        /// <param name="depotPrimaire">depotPrimaire</param>
        /// <param name="generationClient">generationClient</param>
        /// <param name="repriseSoft">repriseSoft</param>
        /// <param name="repriseCrpcen">repriseCrpcen</param>
        /// <param name="repriseId">repriseId</param>
        /// <param name="depotId">depotId</param>
        /// <param name="depotV2SituationList">depotV2SituationList</param>
        /// <param name="acteId">acteId</param>
        /// <param name="reference">reference</param>
        /// <param name="etiquetteEditee">etiquetteEditee</param>
        /// <param name="etiquetteEditionDate">etiquetteEditionDate</param>
        /// <param name="factureEditee">factureEditee</param>
        /// <param name="factureEditionDate">factureEditionDate</param>
        /// <param name="situationLibelle">situationLibelle</param>
        /// <param name="depotV2Situation">depotV2Situation</param>
        /// <param name="produitIdFils">produitIdFils</param>
        /// <param name="depotIdList">depotIdList</param>
        /// <param name="depotIdLien">depotIdLien</param>
        /// <param name="formaliteId">formaliteId</param>
        /// <param name="typeDepot">typeDepot</param>
        /// <param name="sansFormalite">sansFormalite</param>
        public JsonProduitPlaneteFilter(decimal? dossierId = null, decimal? sousDossierNumero = null, List<JsonReferenceProduit> referenceList = null, bool? depotPrimaire = null, bool? generationClient = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, decimal? depotId = null, List<JsonDepotV2Situation> depotV2SituationList = null, decimal? acteId = null, string reference = null, bool? etiquetteEditee = null, string etiquetteEditionDate = null, bool? factureEditee = null, string factureEditionDate = null, string situationLibelle = null, JsonDepotV2Situation depotV2Situation = default(JsonDepotV2Situation), decimal? produitIdFils = null, List<decimal?> depotIdList = null, decimal? depotIdLien = null, decimal? formaliteId = null, JsonTypeDepotProduitPlaneteFilter typeDepot = default(JsonTypeDepotProduitPlaneteFilter), bool? sansFormalite = null)
        {
            // The constructor copies each argument straight into its property with no checks. The
            // three lists are stored as the same instances the caller passed, so if the caller
            // changes such a list later, this filter's values change too.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            // ReferenceList is compared element by element and in order, so lists [a, b] and [b,
            // a] make two filters unequal even though they hold the same items.
            this.ReferenceList = referenceList;
            this.DepotPrimaire = depotPrimaire;
            // DepotPrimaire and the other bool? members have three states: null, true and false
            // are all distinct in Equals, and a false value is still written by ToJson.
            this.GenerationClient = generationClient;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.DepotId = depotId;
            this.DepotV2SituationList = depotV2SituationList;
            this.ActeId = acteId;
            this.Reference = reference;
            this.EtiquetteEditee = etiquetteEditee;
            this.EtiquetteEditionDate = etiquetteEditionDate;
            this.FactureEditee = factureEditee;
            this.FactureEditionDate = factureEditionDate;
            this.SituationLibelle = situationLibelle;
            // DepotV2Situation and TypeDepot take default(T) as their default, and Equals and
            // GetHashCode pass them to their own Equals and GetHashCode.
            this.DepotV2Situation = depotV2Situation;
            this.ProduitIdFils = produitIdFils;
            // DepotIdList holds decimal? items, so null entries are allowed, and SequenceEqual
            // counts two nulls at the same position as equal.
            this.DepotIdList = depotIdList;
            this.DepotIdLien = depotIdLien;
            this.FormaliteId = formaliteId;
            this.TypeDepot = typeDepot;
            this.SansFormalite = sansFormalite;
        }
        
        /// <summary>
        /// Gets or Sets DossierId
        /// </summary>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierNumero
        /// </summary>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Gets or Sets ReferenceList
        /// </summary>
        [DataMember(Name="referenceList", EmitDefaultValue=false)]
        public List<JsonReferenceProduit> ReferenceList { get; set; }

        /// <summary>
        /// Gets or Sets DepotPrimaire
        /// </summary>
        [DataMember(Name="depotPrimaire", EmitDefaultValue=false)]
        public bool? DepotPrimaire { get; set; }

        /// <summary>
        /// Gets or Sets GenerationClient
        /// </summary>
        [DataMember(Name="generationClient", EmitDefaultValue=false)]
        public bool? GenerationClient { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets DepotV2SituationList
        /// </summary>
        [DataMember(Name="depotV2SituationList", EmitDefaultValue=false)]
        public List<JsonDepotV2Situation> DepotV2SituationList { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets EtiquetteEditee
        /// </summary>
        [DataMember(Name="etiquetteEditee", EmitDefaultValue=false)]
        public bool? EtiquetteEditee { get; set; }

        /// <summary>
        /// Gets or Sets EtiquetteEditionDate
        /// </summary>
        [DataMember(Name="etiquetteEditionDate", EmitDefaultValue=false)]
        public string EtiquetteEditionDate { get; set; }

        /// <summary>
        /// Gets or Sets FactureEditee
        /// </summary>
        [DataMember(Name="factureEditee", EmitDefaultValue=false)]
        public bool? FactureEditee { get; set; }

        /// <summary>
        /// Gets or Sets FactureEditionDate
        /// </summary>
        [DataMember(Name="factureEditionDate", EmitDefaultValue=false)]
        public string FactureEditionDate { get; set; }

        /// <summary>
        /// Gets or Sets SituationLibelle
        /// </summary>
        [DataMember(Name="situationLibelle", EmitDefaultValue=false)]
        public string SituationLibelle { get; set; }

        /// <summary>
        /// Gets or Sets DepotV2Situation
        /// </summary>
        [DataMember(Name="depotV2Situation", EmitDefaultValue=false)]
        public JsonDepotV2Situation DepotV2Situation { get; set; }

        /// <summary>
        /// Gets or Sets ProduitIdFils
        /// </summary>
        [DataMember(Name="produitIdFils", EmitDefaultValue=false)]
        public decimal? ProduitIdFils { get; set; }

        /// <summary>
        /// Gets or Sets DepotIdList
        /// </summary>
        [DataMember(Name="depotIdList", EmitDefaultValue=false)]
        public List<decimal?> DepotIdList { get; set; }

        /// <summary>
        /// Gets or Sets DepotIdLien
        /// </summary>
        [DataMember(Name="depotIdLien", EmitDefaultValue=false)]
        public decimal? DepotIdLien { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }

        /// <summary>
        /// Gets or Sets TypeDepot
        /// </summary>
        [DataMember(Name="typeDepot", EmitDefaultValue=false)]
        public JsonTypeDepotProduitPlaneteFilter TypeDepot { get; set; }

        /// <summary>
        /// Gets or Sets SansFormalite
        /// </summary>
        [DataMember(Name="sansFormalite", EmitDefaultValue=false)]
        public bool? SansFormalite { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per property, in declaration
            // order. A null property leaves its label with nothing after it, because
            // StringBuilder.Append adds nothing for a null object.
            var sb = new StringBuilder();
            sb.Append("class JsonProduitPlaneteFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            // Appending a List<T> writes the list's ToString, which is the type name and not the
            // elements, so filters with different reference lists print the same line here; the
            // same holds for the other two lists.
            sb.Append("  ReferenceList: ").Append(ReferenceList).Append("\n");
            sb.Append("  DepotPrimaire: ").Append(DepotPrimaire).Append("\n");
            sb.Append("  GenerationClient: ").Append(GenerationClient).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  DepotV2SituationList: ").Append(DepotV2SituationList).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            sb.Append("  EtiquetteEditee: ").Append(EtiquetteEditee).Append("\n");
            // EtiquetteEditionDate and FactureEditionDate are plain strings, so they are printed,
            // compared and hashed as text with no date parsing, and two spellings of the same
            // moment are unequal.
            sb.Append("  EtiquetteEditionDate: ").Append(EtiquetteEditionDate).Append("\n");
            sb.Append("  FactureEditee: ").Append(FactureEditee).Append("\n");
            sb.Append("  FactureEditionDate: ").Append(FactureEditionDate).Append("\n");
            sb.Append("  SituationLibelle: ").Append(SituationLibelle).Append("\n");
            sb.Append("  DepotV2Situation: ").Append(DepotV2Situation).Append("\n");
            sb.Append("  ProduitIdFils: ").Append(ProduitIdFils).Append("\n");
            sb.Append("  DepotIdList: ").Append(DepotIdList).Append("\n");
            sb.Append("  DepotIdLien: ").Append(DepotIdLien).Append("\n");
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            sb.Append("  TypeDepot: ").Append(TypeDepot).Append("\n");
            sb.Append("  SansFormalite: ").Append(SansFormalite).Append("\n");
            // The closing line ends with "\n", so the result always ends in a newline.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes, so the JSON keys are
            // the camelCase DataMember names, and EmitDefaultValue=false drops every member that
            // is null. A bool? set to false is still written, because false is not the default of
            // bool?. Indented formatting puts each member on its own line.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns any argument that is not a JsonProduitPlaneteFilter, including
            // null, into null, so such an argument compares unequal; an instance of a subclass is
            // still accepted.
            return this.Equals(input as JsonProduitPlaneteFilter);
        }

        /// <summary>
        /// Returns true if JsonProduitPlaneteFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduitPlaneteFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduitPlaneteFilter input)
        {
            // A null argument is never equal to an instance, and returning here keeps the member
            // reads below off a null reference.
            if (input == null)
                return false;

            // Each clause first tries ==, which is true when both sides are null or hold equal
            // values, then falls back to Equals; a null on only one side makes the clause false.
            // For example, DossierId 1.0m equals 1.00m because decimal equality ignores trailing
            // zeros, while strings compare ordinally, so "ab" and "AB" differ. The lists are equal
            // only if they are the same instance, or if both are non-null with equal items in the
            // same order, so a null list never equals an empty one. The && chain stops at the
            // first member that differs.
            return 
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
                    this.ReferenceList == input.ReferenceList ||
                    this.ReferenceList != null &&
                    input.ReferenceList != null &&
                    this.ReferenceList.SequenceEqual(input.ReferenceList)
                ) && 
                (
                    this.DepotPrimaire == input.DepotPrimaire ||
                    (this.DepotPrimaire != null &&
                    this.DepotPrimaire.Equals(input.DepotPrimaire))
                ) && 
                (
                    this.GenerationClient == input.GenerationClient ||
                    (this.GenerationClient != null &&
                    this.GenerationClient.Equals(input.GenerationClient))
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
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.DepotV2SituationList == input.DepotV2SituationList ||
                    this.DepotV2SituationList != null &&
                    input.DepotV2SituationList != null &&
                    this.DepotV2SituationList.SequenceEqual(input.DepotV2SituationList)
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.EtiquetteEditee == input.EtiquetteEditee ||
                    (this.EtiquetteEditee != null &&
                    this.EtiquetteEditee.Equals(input.EtiquetteEditee))
                ) && 
                (
                    this.EtiquetteEditionDate == input.EtiquetteEditionDate ||
                    (this.EtiquetteEditionDate != null &&
                    this.EtiquetteEditionDate.Equals(input.EtiquetteEditionDate))
                ) && 
                (
                    this.FactureEditee == input.FactureEditee ||
                    (this.FactureEditee != null &&
                    this.FactureEditee.Equals(input.FactureEditee))
                ) && 
                (
                    this.FactureEditionDate == input.FactureEditionDate ||
                    (this.FactureEditionDate != null &&
                    this.FactureEditionDate.Equals(input.FactureEditionDate))
                ) && 
                (
                    this.SituationLibelle == input.SituationLibelle ||
                    (this.SituationLibelle != null &&
                    this.SituationLibelle.Equals(input.SituationLibelle))
                ) && 
                (
                    this.DepotV2Situation == input.DepotV2Situation ||
                    this.DepotV2Situation.Equals(input.DepotV2Situation)
                ) && 
                (
                    this.ProduitIdFils == input.ProduitIdFils ||
                    (this.ProduitIdFils != null &&
                    this.ProduitIdFils.Equals(input.ProduitIdFils))
                ) && 
                (
                    this.DepotIdList == input.DepotIdList ||
                    this.DepotIdList != null &&
                    input.DepotIdList != null &&
                    this.DepotIdList.SequenceEqual(input.DepotIdList)
                ) && 
                (
                    this.DepotIdLien == input.DepotIdLien ||
                    (this.DepotIdLien != null &&
                    this.DepotIdLien.Equals(input.DepotIdLien))
                ) && 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.TypeDepot == input.TypeDepot ||
                    this.TypeDepot.Equals(input.TypeDepot)
                ) && 
                (
                    this.SansFormalite == input.SansFormalite ||
                    (this.SansFormalite != null &&
                    this.SansFormalite.Equals(input.SansFormalite))
                );
            
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from 41 and, for each member in the order Equals checks them, multiplies by
            // 59 and adds that member's hash. For example, with DossierId set to a value whose
            // hash is h, the first step gives 41*59 + h = 2419 + h. In C#'s default unchecked
            // context the multiplications wrap around on overflow instead of throwing.
            int hashCode = 41;
                // A null member is skipped and leaves the running value unchanged. So, with the
                // other members equal, a filter with only DossierId set and one with only
                // SousDossierNumero set to the same value reach the same hash, and only Equals
                // tells them apart.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                // Decimal values that compare equal, such as 1.0m and 1.00m, also hash alike,
                // which keeps these steps consistent with Equals.
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                // Lists are hashed through ListHash.Of and not through List<T>.GetHashCode, which
                // is inherited from object and tied to the instance, while Equals treats two
                // separate lists with the same items as equal.
                if (this.ReferenceList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ReferenceList);
                if (this.DepotPrimaire != null)
                    hashCode = hashCode * 59 + this.DepotPrimaire.GetHashCode();
                if (this.GenerationClient != null)
                    hashCode = hashCode * 59 + this.GenerationClient.GetHashCode();
                // On .NET Core and later, string hashes are seeded per process, so a value
                // returned here should not be stored or compared across processes.
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.DepotV2SituationList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DepotV2SituationList);
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                if (this.EtiquetteEditee != null)
                    hashCode = hashCode * 59 + this.EtiquetteEditee.GetHashCode();
                if (this.EtiquetteEditionDate != null)
                    hashCode = hashCode * 59 + this.EtiquetteEditionDate.GetHashCode();
                if (this.FactureEditee != null)
                    hashCode = hashCode * 59 + this.FactureEditee.GetHashCode();
                if (this.FactureEditionDate != null)
                    hashCode = hashCode * 59 + this.FactureEditionDate.GetHashCode();
                if (this.SituationLibelle != null)
                    hashCode = hashCode * 59 + this.SituationLibelle.GetHashCode();
                hashCode = hashCode * 59 + this.DepotV2Situation.GetHashCode();
                if (this.ProduitIdFils != null)
                    hashCode = hashCode * 59 + this.ProduitIdFils.GetHashCode();
                if (this.DepotIdList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DepotIdList);
                if (this.DepotIdLien != null)
                    hashCode = hashCode * 59 + this.DepotIdLien.GetHashCode();
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                hashCode = hashCode * 59 + this.TypeDepot.GetHashCode();
                if (this.SansFormalite != null)
                    hashCode = hashCode * 59 + this.SansFormalite.GetHashCode();
                // The result depends only on member values, so changing any property after the
                // filter has been put in a hashed set or used as a dictionary key leaves it under
                // its old hash, and lookups can then miss it.
                return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Validation always yields an empty sequence, so a Validator check on this object
            // passes whichever values are set or left null.
            yield break;
        }
    }
}
