/*
 * Holds one product record as 22 independent, nullable properties whose JSON names come from their
 * DataMember attributes. The constructor only assigns its optional arguments, so any subset of
 * fields may be set and the rest stay at their defaults. ToJson writes the record as indented JSON
 * and leaves out every property still at its default, while ToString gives a plain line-per-field
 * dump of the same state. Equals and GetHashCode walk the same 22 properties, so records that
 * compare equal also hash equally. Validation adds no rules of its own.
 */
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
    /// JsonProduit
    /// </summary>
    [DataContract]
    public class JsonProduit : IEquatable<JsonProduit>, IValidatableObject
    { 
        /// <summary>
        /// Every parameter is optional and defaults to null or its type's default, so new
        /// JsonProduit() gives a record with nothing set. No argument is checked here and no field
        /// depends on another.
        /// </summary>
        public JsonProduit(decimal? produitId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), JsonTypeProduit type = default(JsonTypeProduit), decimal? produitNumero = default(decimal?), string libelle = default(string), string creationDate = default(string), string envoiDate = default(string), string recuDate = default(string), string limiteDate = default(string), bool? aucuneConstitutionAFaire = default(bool?), decimal? automatisationActe1Id = default(decimal?), decimal? automatisationActe2Id = default(decimal?), decimal? automatisationSousProduitId = default(decimal?), JsonTraitementTypeProduit traitementType = default(JsonTraitementTypeProduit), bool? questionsSupplementaires = default(bool?), bool? dejaConstitue = default(bool?), decimal? elementId = default(decimal?), JsonFichierType fichierType = default(JsonFichierType), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Assignments follow parameter order with no cross-field checks, so a record can
            // carry, for example, an EnvoiDate with no CreationDate, or an ElementId with no
            // DossierId.
            this.ProduitId = produitId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.Type = type;
            this.ProduitNumero = produitNumero;
            this.Libelle = libelle;
            // The four dates stay strings: nothing here parses them or checks their format.
            // Equality and hashing therefore compare the exact text, and two different spellings
            // of the same day count as different values.
            this.CreationDate = creationDate;
            this.EnvoiDate = envoiDate;
            this.RecuDate = recuDate;
            this.LimiteDate = limiteDate;
            // The three bool? fields have three states. Because EmitDefaultValue=false only drops
            // the default, which is null for bool?, an explicit false is still written to JSON and
            // only an unset value is left out.
            this.AucuneConstitutionAFaire = aucuneConstitutionAFaire;
            // Identifiers are decimal? rather than integers. The == and Equals used by Equals
            // compare numeric value, so 5 and 5.0 count as the same id.
            this.AutomatisationActe1Id = automatisationActe1Id;
            this.AutomatisationActe2Id = automatisationActe2Id;
            this.AutomatisationSousProduitId = automatisationSousProduitId;
            this.TraitementType = traitementType;
            this.QuestionsSupplementaires = questionsSupplementaires;
            this.DejaConstitue = dejaConstitue;
            this.ElementId = elementId;
            this.FichierType = fichierType;
            // The Reprise strings are compared by string.Equals, which is ordinal and
            // case-sensitive, so "ABC" and "abc" make two records unequal.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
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
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeProduit Type { get; set; }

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
        /// Gets or Sets AutomatisationSousProduitId
        /// </summary>
        [DataMember(Name="automatisationSousProduitId", EmitDefaultValue=false)]
        public decimal? AutomatisationSousProduitId { get; set; }

        /// <summary>
        /// Gets or Sets TraitementType
        /// </summary>
        [DataMember(Name="traitementType", EmitDefaultValue=false)]
        public JsonTraitementTypeProduit TraitementType { get; set; }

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
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Fields are written in declaration order, one per line. StringBuilder.Append adds
            // nothing for a null value, so an unset field shows as its label followed by an empty
            // value, for example "  Libelle: ".
            var sb = new StringBuilder();
            sb.Append("class JsonProduit {\n");
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            // Type, TraitementType and FichierType are appended through their own ToString, so the
            // text shown for them depends on those types, not on this class.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  ProduitNumero: ").Append(ProduitNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  EnvoiDate: ").Append(EnvoiDate).Append("\n");
            sb.Append("  RecuDate: ").Append(RecuDate).Append("\n");
            sb.Append("  LimiteDate: ").Append(LimiteDate).Append("\n");
            // A set bool? prints as True or False, and an unset one prints as an empty value, like
            // any other null field.
            sb.Append("  AucuneConstitutionAFaire: ").Append(AucuneConstitutionAFaire).Append("\n");
            sb.Append("  AutomatisationActe1Id: ").Append(AutomatisationActe1Id).Append("\n");
            sb.Append("  AutomatisationActe2Id: ").Append(AutomatisationActe2Id).Append("\n");
            sb.Append("  AutomatisationSousProduitId: ").Append(AutomatisationSousProduitId).Append("\n");
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  QuestionsSupplementaires: ").Append(QuestionsSupplementaires).Append("\n");
            sb.Append("  DejaConstitue: ").Append(DejaConstitue).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  FichierType: ").Append(FichierType).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // The closing brace line ends in a newline as well, so dumps of several records can be
            // joined without adding separators.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so the JSON keys are
            // the camelCase names given there. With EmitDefaultValue=false, any property still at
            // its default is omitted rather than written as null, so a record with nothing set
            // serializes to {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, and any object that is not a JsonProduit, into null. The
            // typed overload then returns false, so comparing with another type gives false
            // instead of throwing.
            return this.Equals(input as JsonProduit);
        }

        /// <summary>
        /// Returns true if JsonProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonProduit input)
        {
            // A null argument is never equal. Because this method only runs on a non-null
            // instance, an instance can never equal nothing.
            if (input == null)
                return false;

            // Each clause passes if == already holds (both sides null, the same reference, or
            // equal decimal?, bool? or string values), or if this side is non-null and its Equals
            // agrees. A null on only one side fails both tests: ProduitId 5 against null gives 5
            // == null false and 5.Equals(null) false. The clauses are joined with &&, so
            // evaluation stops at the first differing property, and all 22 must match.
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
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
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
                    this.AutomatisationSousProduitId == input.AutomatisationSousProduitId ||
                    (this.AutomatisationSousProduitId != null &&
                    this.AutomatisationSousProduitId.Equals(input.AutomatisationSousProduitId))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash is built from exactly the properties Equals compares, which keeps equal
            // records on equal hash codes.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null property, multiplies by 59 and adds that
                // property's hash; null properties are skipped. With only ProduitId set, hashing
                // to h, the result is 41*59 + h = 2419 + h. Adding a set DossierId hashing to h2
                // gives (2419 + h)*59 + h2.
                int hashCode = 41;
                // Since every step multiplies the running total, the order of these checks shapes
                // the value. Reordering them changes every hash code but not which records are
                // equal.
                if (this.ProduitId != null)
                    hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.ProduitNumero != null)
                    hashCode = hashCode * 59 + this.ProduitNumero.GetHashCode();
                // String hash codes can differ between process runs on .NET Core, so these codes
                // are only meaningful within one process and should not be stored.
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.EnvoiDate != null)
                    hashCode = hashCode * 59 + this.EnvoiDate.GetHashCode();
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
                if (this.AutomatisationSousProduitId != null)
                    hashCode = hashCode * 59 + this.AutomatisationSousProduitId.GetHashCode();
                if (this.TraitementType != null)
                    hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
                if (this.QuestionsSupplementaires != null)
                    hashCode = hashCode * 59 + this.QuestionsSupplementaires.GetHashCode();
                if (this.DejaConstitue != null)
                    hashCode = hashCode * 59 + this.DejaConstitue.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // Records that differ only in which fields are null can still collide because null
                // fields add nothing. Equals still tells such records apart.
                if (this.FichierType != null)
                    hashCode = hashCode * 59 + this.FichierType.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // Every property has a public setter. If a record is changed after being used as a
                // Dictionary key or HashSet member, its hash changes and it can no longer be found
                // there.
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
            // yield break makes this an iterator that returns an empty sequence, so validation
            // always reports no errors. As an explicit interface implementation, it is reached
            // only through an IValidatableObject reference, such as the one Validator uses.
            yield break;
        }
    }
}
