/*
 * Holds one deposit record as 25 nullable properties that serialize to and from JSON under the
 * camel-case names set in the DataMember attributes. The constructor copies its optional arguments
 * straight into those properties. ToString and ToJson render the current values for reading, and
 * Equals and GetHashCode compare and hash the same properties in the same order, so two instances
 * with matching values count as equal. The object-level validation hook adds no checks.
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
    /// With DataContract on the class, DataContractSerializer and Json.NET only serialize members
    /// marked DataMember. EmitDefaultValue=false makes them leave out any property that is null, so
    /// an unset field is absent from the output rather than written as null.
    /// </summary>
    [DataContract]
    public class JsonDepot :  IEquatable<JsonDepot>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDepot" /> class.
        /// </summary>
        /// <param name="depotId">DepotId.</param>
        /// <param name="acte">Acte.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="codeSages">CodeSages.</param>
        /// <param name="etatDepot">EtatDepot.</param>
        /// <param name="dateSituation">DateSituation.</param>
        /// <param name="primaire">Primaire.</param>
        /// <param name="versionTeleacte">VersionTeleacte.</param>
        /// <param name="typeDepot">TypeDepot.</param>
        /// <param name="utilisateurId">UtilisateurId.</param>
        /// <param name="suppressionUtilisateurId">SuppressionUtilisateurId.</param>
        /// <param name="suppressionDate">SuppressionDate.</param>
        /// <param name="isSupprime">IsSupprime.</param>
        /// <param name="libelleSages">LibelleSages.</param>
        /// <param name="produitPlaneteList">ProduitPlaneteList.</param>
        /// <param name="dossier">Dossier.</param>
        /// <param name="signatureMessage">SignatureMessage.</param>
        /// <param name="envoiId">EnvoiId.</param>
        /// <param name="exoCSI">ExoCSI.</param>
        /// <param name="anf">Anf.</param>
        /// <param name="dateIntegration">DateIntegration.</param>
        /// <param name="dateCreation">DateCreation.</param>
        /// <param name="isArchive">IsArchive.</param>
        /// <param name="numeroDepot">NumeroDepot.</param>
        /// <param name="elementId">ElementId.</param>
        public JsonDepot(decimal? depotId = null, JsonActe acte = null, string libelle = null, string codeSages = null, JsonEtatDepot etatDepot = default(JsonEtatDepot), string dateSituation = null, JsonPrimaire primaire = default(JsonPrimaire), string versionTeleacte = null, JsonReferenceDepot typeDepot = default(JsonReferenceDepot), string utilisateurId = null, string suppressionUtilisateurId = null, string suppressionDate = null, bool? isSupprime = null, string libelleSages = null, List<JsonProduitPlanete> produitPlaneteList = null, JsonDossier dossier = null, string signatureMessage = null, string envoiId = null, bool? exoCSI = null, bool? anf = null, string dateIntegration = null, string dateCreation = null, bool? isArchive = null, decimal? numeroDepot = null, decimal? elementId = null)
        {
            // Every argument is stored as given: nothing is checked or converted, and any argument
            // left out stays null.
            this.DepotId = depotId;
            this.Acte = acte;
            this.Libelle = libelle;
            this.CodeSages = codeSages;
            // EtatDepot, Primaire and TypeDepot default to default(T) rather than the literal null
            // used for the other parameters; the property simply takes whatever that default is.
            this.EtatDepot = etatDepot;
            // DateSituation and the other date fields are plain strings, so the class neither
            // parses nor checks their format, and their equality is exact string comparison.
            this.DateSituation = dateSituation;
            this.Primaire = primaire;
            this.VersionTeleacte = versionTeleacte;
            this.TypeDepot = typeDepot;
            this.UtilisateurId = utilisateurId;
            this.SuppressionUtilisateurId = suppressionUtilisateurId;
            this.SuppressionDate = suppressionDate;
            this.IsSupprime = isSupprime;
            this.LibelleSages = libelleSages;
            // The caller's list reference is assigned as is, not copied, so later adds or removes
            // on that list show up in this instance and in its Equals and GetHashCode results.
            this.ProduitPlaneteList = produitPlaneteList;
            this.Dossier = dossier;
            this.SignatureMessage = signatureMessage;
            this.EnvoiId = envoiId;
            this.ExoCSI = exoCSI;
            this.Anf = anf;
            this.DateIntegration = dateIntegration;
            this.DateCreation = dateCreation;
            this.IsArchive = isArchive;
            this.NumeroDepot = numeroDepot;
            this.ElementId = elementId;
        }
        
        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name="acte", EmitDefaultValue=false)]
        public JsonActe Acte { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets CodeSages
        /// </summary>
        [DataMember(Name="codeSages", EmitDefaultValue=false)]
        public string CodeSages { get; set; }

        /// <summary>
        /// Gets or Sets EtatDepot
        /// </summary>
        [DataMember(Name="etatDepot", EmitDefaultValue=false)]
        public JsonEtatDepot EtatDepot { get; set; }

        /// <summary>
        /// Gets or Sets DateSituation
        /// </summary>
        [DataMember(Name="dateSituation", EmitDefaultValue=false)]
        public string DateSituation { get; set; }

        /// <summary>
        /// Gets or Sets Primaire
        /// </summary>
        [DataMember(Name="primaire", EmitDefaultValue=false)]
        public JsonPrimaire Primaire { get; set; }

        /// <summary>
        /// Gets or Sets VersionTeleacte
        /// </summary>
        [DataMember(Name="versionTeleacte", EmitDefaultValue=false)]
        public string VersionTeleacte { get; set; }

        /// <summary>
        /// Gets or Sets TypeDepot
        /// </summary>
        [DataMember(Name="typeDepot", EmitDefaultValue=false)]
        public JsonReferenceDepot TypeDepot { get; set; }

        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets SuppressionUtilisateurId
        /// </summary>
        [DataMember(Name="suppressionUtilisateurId", EmitDefaultValue=false)]
        public string SuppressionUtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets SuppressionDate
        /// </summary>
        [DataMember(Name="suppressionDate", EmitDefaultValue=false)]
        public string SuppressionDate { get; set; }

        /// <summary>
        /// Gets or Sets IsSupprime
        /// </summary>
        [DataMember(Name="isSupprime", EmitDefaultValue=false)]
        public bool? IsSupprime { get; set; }

        /// <summary>
        /// Gets or Sets LibelleSages
        /// </summary>
        [DataMember(Name="libelleSages", EmitDefaultValue=false)]
        public string LibelleSages { get; set; }

        /// <summary>
        /// Gets or Sets ProduitPlaneteList
        /// </summary>
        [DataMember(Name="produitPlaneteList", EmitDefaultValue=false)]
        public List<JsonProduitPlanete> ProduitPlaneteList { get; set; }

        /// <summary>
        /// Gets or Sets Dossier
        /// </summary>
        [DataMember(Name="dossier", EmitDefaultValue=false)]
        public JsonDossier Dossier { get; set; }

        /// <summary>
        /// Gets or Sets SignatureMessage
        /// </summary>
        [DataMember(Name="signatureMessage", EmitDefaultValue=false)]
        public string SignatureMessage { get; set; }

        /// <summary>
        /// Gets or Sets EnvoiId
        /// </summary>
        [DataMember(Name="envoiId", EmitDefaultValue=false)]
        public string EnvoiId { get; set; }

        /// <summary>
        /// Gets or Sets ExoCSI
        /// </summary>
        [DataMember(Name="exoCSI", EmitDefaultValue=false)]
        public bool? ExoCSI { get; set; }

        /// <summary>
        /// Gets or Sets Anf
        /// </summary>
        [DataMember(Name="anf", EmitDefaultValue=false)]
        public bool? Anf { get; set; }

        /// <summary>
        /// Gets or Sets DateIntegration
        /// </summary>
        [DataMember(Name="dateIntegration", EmitDefaultValue=false)]
        public string DateIntegration { get; set; }

        /// <summary>
        /// Gets or Sets DateCreation
        /// </summary>
        [DataMember(Name="dateCreation", EmitDefaultValue=false)]
        public string DateCreation { get; set; }

        /// <summary>
        /// Gets or Sets IsArchive
        /// </summary>
        [DataMember(Name="isArchive", EmitDefaultValue=false)]
        public bool? IsArchive { get; set; }

        /// <summary>
        /// Gets or Sets NumeroDepot
        /// </summary>
        [DataMember(Name="numeroDepot", EmitDefaultValue=false)]
        public decimal? NumeroDepot { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump with one "  Name: value" line per property, in
            // declaration order, wrapped in "class JsonDepot {" and "}".
            var sb = new StringBuilder();
            sb.Append("class JsonDepot {\n");
            // StringBuilder.Append(object) writes nothing for null, so an unset property prints as
            // "  DepotId: " with an empty value. Decimals go through ToString in the current
            // culture, so 12.5 may print as 12,5.
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            // Nested objects contribute whatever their own ToString returns, so the dump may hold
            // their multi-line text at this point.
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CodeSages: ").Append(CodeSages).Append("\n");
            sb.Append("  EtatDepot: ").Append(EtatDepot).Append("\n");
            sb.Append("  DateSituation: ").Append(DateSituation).Append("\n");
            sb.Append("  Primaire: ").Append(Primaire).Append("\n");
            sb.Append("  VersionTeleacte: ").Append(VersionTeleacte).Append("\n");
            sb.Append("  TypeDepot: ").Append(TypeDepot).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  SuppressionUtilisateurId: ").Append(SuppressionUtilisateurId).Append("\n");
            sb.Append("  SuppressionDate: ").Append(SuppressionDate).Append("\n");
            // Nullable booleans print as True or False, or as nothing when null, so null can't be
            // confused with False here.
            sb.Append("  IsSupprime: ").Append(IsSupprime).Append("\n");
            sb.Append("  LibelleSages: ").Append(LibelleSages).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name rather
            // than its items.
            sb.Append("  ProduitPlaneteList: ").Append(ProduitPlaneteList).Append("\n");
            sb.Append("  Dossier: ").Append(Dossier).Append("\n");
            sb.Append("  SignatureMessage: ").Append(SignatureMessage).Append("\n");
            sb.Append("  EnvoiId: ").Append(EnvoiId).Append("\n");
            sb.Append("  ExoCSI: ").Append(ExoCSI).Append("\n");
            sb.Append("  Anf: ").Append(Anf).Append("\n");
            sb.Append("  DateIntegration: ").Append(DateIntegration).Append("\n");
            sb.Append("  DateCreation: ").Append(DateCreation).Append("\n");
            sb.Append("  IsArchive: ").Append(IsArchive).Append("\n");
            sb.Append("  NumeroDepot: ").Append(NumeroDepot).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Json.NET with indentation. Because of the DataContract
            // attributes, property names come from the DataMember names and null properties are
            // left out. The method is virtual, so a subclass can change the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast turns both null and objects of unrelated types into null, which the
            // typed overload then rejects with false. An instance of a subclass passes the cast
            // and is compared on these properties alone.
            return this.Equals(input as JsonDepot);
        }
        /// <summary>
        /// Returns true if JsonDepot instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDepot to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDepot input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each property must match, checked in declaration order, and evaluation stops at the
            // first mismatch. For each one, == covers both sides null or, for strings and nullable
            // decimals and booleans, equal values; otherwise Equals is called on this side's
            // non-null value. The list is the exception: both lists must be non-null, with the
            // same count and equal items in the same order under the element type's default
            // comparer. So two empty lists are equal, but an empty list and a null list are not.
            return 
                (
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.CodeSages == input.CodeSages ||
                    (this.CodeSages != null &&
                    this.CodeSages.Equals(input.CodeSages))
                ) && 
                (
                    this.EtatDepot == input.EtatDepot ||
                    (this.EtatDepot != null &&
                    this.EtatDepot.Equals(input.EtatDepot))
                ) && 
                (
                    this.DateSituation == input.DateSituation ||
                    (this.DateSituation != null &&
                    this.DateSituation.Equals(input.DateSituation))
                ) && 
                (
                    this.Primaire == input.Primaire ||
                    (this.Primaire != null &&
                    this.Primaire.Equals(input.Primaire))
                ) && 
                (
                    this.VersionTeleacte == input.VersionTeleacte ||
                    (this.VersionTeleacte != null &&
                    this.VersionTeleacte.Equals(input.VersionTeleacte))
                ) && 
                (
                    this.TypeDepot == input.TypeDepot ||
                    (this.TypeDepot != null &&
                    this.TypeDepot.Equals(input.TypeDepot))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.SuppressionUtilisateurId == input.SuppressionUtilisateurId ||
                    (this.SuppressionUtilisateurId != null &&
                    this.SuppressionUtilisateurId.Equals(input.SuppressionUtilisateurId))
                ) && 
                (
                    this.SuppressionDate == input.SuppressionDate ||
                    (this.SuppressionDate != null &&
                    this.SuppressionDate.Equals(input.SuppressionDate))
                ) && 
                (
                    this.IsSupprime == input.IsSupprime ||
                    (this.IsSupprime != null &&
                    this.IsSupprime.Equals(input.IsSupprime))
                ) && 
                (
                    this.LibelleSages == input.LibelleSages ||
                    (this.LibelleSages != null &&
                    this.LibelleSages.Equals(input.LibelleSages))
                ) && 
                (
                    this.ProduitPlaneteList == input.ProduitPlaneteList ||
                    this.ProduitPlaneteList != null &&
                    input.ProduitPlaneteList != null &&
                    this.ProduitPlaneteList.SequenceEqual(input.ProduitPlaneteList)
                ) && 
                (
                    this.Dossier == input.Dossier ||
                    (this.Dossier != null &&
                    this.Dossier.Equals(input.Dossier))
                ) && 
                (
                    this.SignatureMessage == input.SignatureMessage ||
                    (this.SignatureMessage != null &&
                    this.SignatureMessage.Equals(input.SignatureMessage))
                ) && 
                (
                    this.EnvoiId == input.EnvoiId ||
                    (this.EnvoiId != null &&
                    this.EnvoiId.Equals(input.EnvoiId))
                ) && 
                (
                    this.ExoCSI == input.ExoCSI ||
                    (this.ExoCSI != null &&
                    this.ExoCSI.Equals(input.ExoCSI))
                ) && 
                (
                    this.Anf == input.Anf ||
                    (this.Anf != null &&
                    this.Anf.Equals(input.Anf))
                ) && 
                (
                    this.DateIntegration == input.DateIntegration ||
                    (this.DateIntegration != null &&
                    this.DateIntegration.Equals(input.DateIntegration))
                ) && 
                (
                    this.DateCreation == input.DateCreation ||
                    (this.DateCreation != null &&
                    this.DateCreation.Equals(input.DateCreation))
                ) && 
                (
                    this.IsArchive == input.IsArchive ||
                    (this.IsArchive != null &&
                    this.IsArchive.Equals(input.IsArchive))
                ) && 
                (
                    this.NumeroDepot == input.NumeroDepot ||
                    (this.NumeroDepot != null &&
                    this.NumeroDepot.Equals(input.NumeroDepot))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic below runs unchecked, so a product past Int32.MaxValue wraps to a
            // negative value instead of throwing OverflowException, even in builds compiled with
            // overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 is the result when every property is null. Each non-null property
                // then updates it as hash * 59 + its own hash. For example, with only DepotId set
                // to a value whose hash is h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // A null property is skipped entirely, without the multiply. So an instance with
                // only Libelle = "x" and one with only CodeSages = "x" get the same hash; Equals
                // still tells them apart.
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.CodeSages != null)
                    hashCode = hashCode * 59 + this.CodeSages.GetHashCode();
                if (this.EtatDepot != null)
                    hashCode = hashCode * 59 + this.EtatDepot.GetHashCode();
                if (this.DateSituation != null)
                    hashCode = hashCode * 59 + this.DateSituation.GetHashCode();
                if (this.Primaire != null)
                    hashCode = hashCode * 59 + this.Primaire.GetHashCode();
                if (this.VersionTeleacte != null)
                    hashCode = hashCode * 59 + this.VersionTeleacte.GetHashCode();
                if (this.TypeDepot != null)
                    hashCode = hashCode * 59 + this.TypeDepot.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.SuppressionUtilisateurId != null)
                    hashCode = hashCode * 59 + this.SuppressionUtilisateurId.GetHashCode();
                if (this.SuppressionDate != null)
                    hashCode = hashCode * 59 + this.SuppressionDate.GetHashCode();
                if (this.IsSupprime != null)
                    hashCode = hashCode * 59 + this.IsSupprime.GetHashCode();
                if (this.LibelleSages != null)
                    hashCode = hashCode * 59 + this.LibelleSages.GetHashCode();
                // List<T> does not override GetHashCode, so the list's own hash would follow its
                // reference rather than its contents. The list is therefore hashed through
                // ListHash.Of, and two separate lists that Equals treats as equal need equal
                // hashes here.
                if (this.ProduitPlaneteList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ProduitPlaneteList);
                if (this.Dossier != null)
                    hashCode = hashCode * 59 + this.Dossier.GetHashCode();
                if (this.SignatureMessage != null)
                    hashCode = hashCode * 59 + this.SignatureMessage.GetHashCode();
                if (this.EnvoiId != null)
                    hashCode = hashCode * 59 + this.EnvoiId.GetHashCode();
                if (this.ExoCSI != null)
                    hashCode = hashCode * 59 + this.ExoCSI.GetHashCode();
                if (this.Anf != null)
                    hashCode = hashCode * 59 + this.Anf.GetHashCode();
                if (this.DateIntegration != null)
                    hashCode = hashCode * 59 + this.DateIntegration.GetHashCode();
                if (this.DateCreation != null)
                    hashCode = hashCode * 59 + this.DateCreation.GetHashCode();
                if (this.IsArchive != null)
                    hashCode = hashCode * 59 + this.IsArchive.GetHashCode();
                if (this.NumeroDepot != null)
                    hashCode = hashCode * 59 + this.NumeroDepot.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // The hash is computed from the current property values, so changing any property
                // after an instance is used as a dictionary key or set member changes its hash and
                // breaks lookups for it.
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
            // Returns an empty sequence, so Validator.TryValidateObject reports no object-level
            // errors for this type. It is an explicit interface implementation, so it can only be
            // called through IValidatableObject.
            yield break;
        }
    }

}
