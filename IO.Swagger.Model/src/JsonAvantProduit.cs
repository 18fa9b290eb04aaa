/*
 * Carries twenty-one optional values, mostly nullable decimals, nullable booleans and strings, as
 * a flat object whose DataMember names give the camelCase keys used when it is serialized. The
 * constructor copies each argument straight into a public settable property with no checks, so any
 * field can be null or be changed later. ToString and ToJson read those properties to produce a
 * readable dump and indented JSON. Equals and GetHashCode compare and hash the same twenty-one
 * properties field by field, so both must be kept in step whenever a property is added or removed.
 * Validate reports nothing.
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
    /// JsonAvantProduit
    /// </summary>
    [DataContract]
    public class JsonAvantProduit :  IEquatable<JsonAvantProduit>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAvantProduit" /> class.
        /// </summary>
        /// <param name="produitId">ProduitId.</param>
        /// <param name="dossierId">DossierId.</param>
        /// <param name="sousDossierNumero">SousDossierNumero.</param>
        /// <param name="produitNumero">ProduitNumero.</param>
        /// <param name="libelle">Libelle.</param>
        /// <param name="creationDate">CreationDate.</param>
        /// <param name="envoiDate">EnvoiDate.</param>
        /// <param name="recuDate">RecuDate.</param>
        /// <param name="limiteDate">LimiteDate.</param>
        /// <param name="aucuneConstitutionAFaire">AucuneConstitutionAFaire.</param>
        /// <param name="automatisationActe1Id">AutomatisationActe1Id.</param>
        /// <param name="automatisationActe2Id">AutomatisationActe2Id.</param>
        /// <param name="traitementType">TraitementType.</param>
        /// <param name="questionsSupplementaires">QuestionsSupplementaires.</param>
        /// <param name="dejaConstitue">DejaConstitue.</param>
        /// <param name="elementId">ElementId.</param>
        /// <param name="fichierType">FichierType.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="utilisateurId">UtilisateurId.</param>
        public JsonAvantProduit(decimal? produitId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? produitNumero = default(decimal?), string libelle = null, string creationDate = null, string envoiDate = null, string recuDate = null, string limiteDate = null, bool? aucuneConstitutionAFaire = default(bool?), decimal? automatisationActe1Id = default(decimal?), decimal? automatisationActe2Id = default(decimal?), JsonTraitementTypeModel traitementType = 0, bool? questionsSupplementaires = default(bool?), bool? dejaConstitue = default(bool?), decimal? elementId = default(decimal?), JsonFichierType fichierType = 0, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, string utilisateurId = null)
        {
            // Every parameter is optional, so callers may pass only the values they know and
            // anything left out stays null; the properties are plain auto-properties, so the order
            // of these assignments has no effect.
            this.ProduitId = produitId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ProduitNumero = produitNumero;
            this.Libelle = libelle;
            // Dates are stored as the exact strings the caller passes, unparsed, so nothing checks
            // their format; Equals later compares them as text, so two spellings of the same day
            // count as different.
            this.CreationDate = creationDate;
            this.EnvoiDate = envoiDate;
            this.RecuDate = recuDate;
            this.LimiteDate = limiteDate;
            this.AucuneConstitutionAFaire = aucuneConstitutionAFaire;
            this.AutomatisationActe1Id = automatisationActe1Id;
            this.AutomatisationActe2Id = automatisationActe2Id;
            // TraitementType is a non-nullable value type whose default here is the constant 0, so
            // an omitted argument stores that zero value rather than null; because of
            // EmitDefaultValue=false, that zero is also left out of the JSON.
            this.TraitementType = traitementType;
            this.QuestionsSupplementaires = questionsSupplementaires;
            this.DejaConstitue = dejaConstitue;
            this.ElementId = elementId;
            // FichierType follows the same rule as TraitementType: an omitted argument becomes its
            // zero value, never null.
            this.FichierType = fichierType;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            // UtilisateurId is the last of the twenty-one properties; a new property must also be
            // added by hand to ToString, Equals and GetHashCode, which each list them all in this
            // same order.
            this.UtilisateurId = utilisateurId;
        }
        
        /// <summary>
        /// Gets or Sets ProduitId
        /// </summary>
        [DataMember(Name="produitId", EmitDefaultValue=false)]
        public decimal? ProduitId { get; set; }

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
        /// Gets or Sets ProduitNumero
        /// </summary>
        [DataMember(Name="produitNumero", EmitDefaultValue=false)]
        public decimal? ProduitNumero { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets EnvoiDate
        /// </summary>
        [DataMember(Name="envoiDate", EmitDefaultValue=false)]
        public string EnvoiDate { get; set; }

        /// <summary>
        /// Gets or Sets RecuDate
        /// </summary>
        [DataMember(Name="recuDate", EmitDefaultValue=false)]
        public string RecuDate { get; set; }

        /// <summary>
        /// Gets or Sets LimiteDate
        /// </summary>
        [DataMember(Name="limiteDate", EmitDefaultValue=false)]
        public string LimiteDate { get; set; }

        /// <summary>
        /// Gets or Sets AucuneConstitutionAFaire
        /// </summary>
        [DataMember(Name="aucuneConstitutionAFaire", EmitDefaultValue=false)]
        public bool? AucuneConstitutionAFaire { get; set; }

        /// <summary>
        /// Gets or Sets AutomatisationActe1Id
        /// </summary>
        [DataMember(Name="automatisationActe1Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe1Id { get; set; }

        /// <summary>
        /// Gets or Sets AutomatisationActe2Id
        /// </summary>
        [DataMember(Name="automatisationActe2Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe2Id { get; set; }

        /// <summary>
        /// Gets or Sets TraitementType
        /// </summary>
        [DataMember(Name="traitementType", EmitDefaultValue=false)]
        public JsonTraitementTypeModel TraitementType { get; set; }

        /// <summary>
        /// Gets or Sets QuestionsSupplementaires
        /// </summary>
        [DataMember(Name="questionsSupplementaires", EmitDefaultValue=false)]
        public bool? QuestionsSupplementaires { get; set; }

        /// <summary>
        /// Gets or Sets DejaConstitue
        /// </summary>
        [DataMember(Name="dejaConstitue", EmitDefaultValue=false)]
        public bool? DejaConstitue { get; set; }

        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets FichierType
        /// </summary>
        [DataMember(Name="fichierType", EmitDefaultValue=false)]
        public JsonFichierType FichierType { get; set; }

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
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump wrapped in a "class JsonAvantProduit {" block, with one "
            // Name: value" line per property in declaration order; the layout is not JSON and is
            // not read back anywhere here.
            var sb = new StringBuilder();
            sb.Append("class JsonAvantProduit {\n");
            // A null nullable value or a null string appends nothing, so an unset ProduitId prints
            // as "  ProduitId: " with an empty value rather than the word null.
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            // Decimal values go through their default ToString, which follows the current culture,
            // so a value of 1.5 may print as 1,5 on a machine using a comma as its decimal
            // separator.
            sb.Append("  ProduitNumero: ").Append(ProduitNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  EnvoiDate: ").Append(EnvoiDate).Append("\n");
            sb.Append("  RecuDate: ").Append(RecuDate).Append("\n");
            sb.Append("  LimiteDate: ").Append(LimiteDate).Append("\n");
            // Nullable booleans print as True or False when set and as an empty value when null.
            sb.Append("  AucuneConstitutionAFaire: ").Append(AucuneConstitutionAFaire).Append("\n");
            sb.Append("  AutomatisationActe1Id: ").Append(AutomatisationActe1Id).Append("\n");
            sb.Append("  AutomatisationActe2Id: ").Append(AutomatisationActe2Id).Append("\n");
            // The two type-valued properties print through their own ToString and can never be
            // null, so their lines always show a value, even at the zero default.
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  QuestionsSupplementaires: ").Append(QuestionsSupplementaires).Append("\n");
            sb.Append("  DejaConstitue: ").Append(DejaConstitue).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  FichierType: ").Append(FichierType).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            // The closing brace line also ends in a newline, so the result always ends with "}"
            // followed by "\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so keys take the
            // camelCase Name values and EmitDefaultValue=false drops every property still at its
            // default. Nulls disappear entirely, and so does a zero TraitementType or FichierType,
            // so an object built with no arguments serializes to an empty JSON object. Indented
            // formatting adds only whitespace and does not change the content.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any object that is not a JsonAvantProduit, into null (a
            // subclass instance still passes). The typed overload below then answers false for
            // null, so a mismatched type returns false instead of throwing.
            return this.Equals(input as JsonAvantProduit);
        }

        /// <summary>
        /// Returns true if JsonAvantProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAvantProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAvantProduit input)
        {
            // Handles the null case first; without this check, the later clauses would read
            // members of a null input and throw.
            if (input == null)
                return false;

            // Each bracketed clause is true when both sides are null or both hold equal values,
            // and the && chain stops at the first clause that fails. Decimals compare by value, so
            // 1.0 and 1.00 match, while strings compare ordinally and case-sensitively, so "abc"
            // and "ABC" differ. Two objects are equal only when all twenty-one clauses hold.
            return 
                (
                    this.ProduitId == input.ProduitId ||
                    (this.ProduitId != null &&
                    this.ProduitId.Equals(input.ProduitId))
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
                    this.ProduitNumero == input.ProduitNumero ||
                    (this.ProduitNumero != null &&
                    this.ProduitNumero.Equals(input.ProduitNumero))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.EnvoiDate == input.EnvoiDate ||
                    (this.EnvoiDate != null &&
                    this.EnvoiDate.Equals(input.EnvoiDate))
                ) && 
                (
                    this.RecuDate == input.RecuDate ||
                    (this.RecuDate != null &&
                    this.RecuDate.Equals(input.RecuDate))
                ) && 
                (
                    this.LimiteDate == input.LimiteDate ||
                    (this.LimiteDate != null &&
                    this.LimiteDate.Equals(input.LimiteDate))
                ) && 
                (
                    this.AucuneConstitutionAFaire == input.AucuneConstitutionAFaire ||
                    (this.AucuneConstitutionAFaire != null &&
                    this.AucuneConstitutionAFaire.Equals(input.AucuneConstitutionAFaire))
                ) && 
                (
                    this.AutomatisationActe1Id == input.AutomatisationActe1Id ||
                    (this.AutomatisationActe1Id != null &&
                    this.AutomatisationActe1Id.Equals(input.AutomatisationActe1Id))
                ) && 
                (
                    this.AutomatisationActe2Id == input.AutomatisationActe2Id ||
                    (this.AutomatisationActe2Id != null &&
                    this.AutomatisationActe2Id.Equals(input.AutomatisationActe2Id))
                ) && 
                (
                    this.TraitementType == input.TraitementType ||
                    (this.TraitementType != null &&
                    this.TraitementType.Equals(input.TraitementType))
                ) && 
                (
                    this.QuestionsSupplementaires == input.QuestionsSupplementaires ||
                    (this.QuestionsSupplementaires != null &&
                    this.QuestionsSupplementaires.Equals(input.QuestionsSupplementaires))
                ) && 
                (
                    this.DejaConstitue == input.DejaConstitue ||
                    (this.DejaConstitue != null &&
                    this.DejaConstitue.Equals(input.DejaConstitue))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.FichierType == input.FichierType ||
                    (this.FichierType != null &&
                    this.FichierType.Equals(input.FichierType))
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
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts from 41, then for each property multiplies the running value by 59 and adds
            // that property's hash; because of this mixing, swapping two values between fields
            // usually changes the result.
            int hashCode = 41;
            // A null property is skipped rather than hashed, so unequal objects can collide. An
            // object with only ProduitId set to 5 and another with only DossierId set to 5 both
            // reach 41 * 59 + hash(5) and then take identical steps; this is allowed, because
            // Equals settles the final answer.
            if (this.ProduitId != null)
                hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
            // The multiplications soon exceed the int range; under C#'s default unchecked
            // arithmetic the value wraps around instead of throwing, and the wrapped number still
            // serves as a hash code.
            if (this.DossierId != null)
                hashCode = hashCode * 59 + this.DossierId.GetHashCode();
            if (this.SousDossierNumero != null)
                hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
            if (this.ProduitNumero != null)
                hashCode = hashCode * 59 + this.ProduitNumero.GetHashCode();
            // String hashes may differ from one process to another on runtimes that randomize
            // them, so this value should be kept in memory only and never stored or sent
            // elsewhere.
            if (this.Libelle != null)
                hashCode = hashCode * 59 + this.Libelle.GetHashCode();
            if (this.CreationDate != null)
                hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
            if (this.EnvoiDate != null)
                hashCode = hashCode * 59 + this.EnvoiDate.GetHashCode();
            // Equal objects hold equal values in every field and so take the same steps here,
            // giving the same hash, which Dictionary and HashSet rely on. An instance should
            // therefore not be changed while it is a key in such a collection, because lookups
            // would then use a different hash.
            if (this.RecuDate != null)
                hashCode = hashCode * 59 + this.RecuDate.GetHashCode();
            if (this.LimiteDate != null)
                hashCode = hashCode * 59 + this.LimiteDate.GetHashCode();
            if (this.AucuneConstitutionAFaire != null)
                hashCode = hashCode * 59 + this.AucuneConstitutionAFaire.GetHashCode();
            if (this.AutomatisationActe1Id != null)
                hashCode = hashCode * 59 + this.AutomatisationActe1Id.GetHashCode();
            if (this.AutomatisationActe2Id != null)
                hashCode = hashCode * 59 + this.AutomatisationActe2Id.GetHashCode();
            // TraitementType is a non-nullable value type, so this null test always passes and its
            // hash is always mixed in, even at its zero default.
            if (this.TraitementType != null)
                hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
            if (this.QuestionsSupplementaires != null)
                hashCode = hashCode * 59 + this.QuestionsSupplementaires.GetHashCode();
            if (this.DejaConstitue != null)
                hashCode = hashCode * 59 + this.DejaConstitue.GetHashCode();
            if (this.ElementId != null)
                hashCode = hashCode * 59 + this.ElementId.GetHashCode();
            // FichierType is handled in the same way: it is never null, so it is always included.
            if (this.FichierType != null)
                hashCode = hashCode * 59 + this.FichierType.GetHashCode();
            if (this.RepriseSoft != null)
                hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
            if (this.RepriseCrpcen != null)
                hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
            if (this.RepriseId != null)
                hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
            if (this.UtilisateurId != null)
                hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
            // The result only picks a hash bucket; two instances with the same hash still have to
            // pass Equals to count as the same.
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // yield break makes Validate return an empty sequence, so Validator-based checks of
            // this object report no object-level errors. Every combination of values passes,
            // including all nulls.
            yield break;
        }
    }

}
