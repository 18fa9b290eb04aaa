/*
 * Holds one product record in a file: its numeric ids and numbers, a label, four dates held as
 * text, several yes/no flags, two linked acte ids, nested processing-type and file-type objects,
 * and resume-related strings plus a user id. Json.NET serializes it under the DataMember names and
 * drops null properties. Equals walks all twenty-one properties, and GetHashCode folds in the same
 * properties in the same order, so instances that are equal hash alike. The constructor only
 * assigns its arguments, and Validate returns no errors, so any combination of values, including
 * all null, is accepted.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonCourrierProduit
    /// </summary>
    [DataContract]
        public class JsonCourrierProduit : IEquatable<JsonCourrierProduit>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonCourrierProduit" /> class.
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
        public JsonCourrierProduit(decimal? produitId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? produitNumero = default(decimal?), string libelle = default(string), string creationDate = default(string), string envoiDate = default(string), string recuDate = default(string), string limiteDate = default(string), bool? aucuneConstitutionAFaire = default(bool?), decimal? automatisationActe1Id = default(decimal?), decimal? automatisationActe2Id = default(decimal?), JsonTraitementTypeModel traitementType = default(JsonTraitementTypeModel), bool? questionsSupplementaires = default(bool?), bool? dejaConstitue = default(bool?), decimal? elementId = default(decimal?), JsonFichierType fichierType = default(JsonFichierType), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string utilisateurId = default(string))
        {
            // All twenty-one arguments are optional and default to null. Callers may use named
            // arguments, for example `new JsonCourrierProduit(dossierId: 12, produitNumero: 3)`,
            // leaving the rest null. The nested TraitementType and FichierType objects are stored
            // as the references passed in, so later changes to those objects show through this
            // one.
            this.ProduitId = produitId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ProduitNumero = produitNumero;
            this.Libelle = libelle;
            // The four date fields are plain strings and are never parsed. Their format is
            // whatever the caller or the JSON supplied, and equality compares them as text, so two
            // strings naming the same moment in different formats are not equal.
            this.CreationDate = creationDate;
            this.EnvoiDate = envoiDate;
            this.RecuDate = recuDate;
            this.LimiteDate = limiteDate;
            // The three flags are nullable, so each has three states. Null means not given and is
            // left out of the JSON, while false is still written, because false is not the default
            // of bool?.
            this.AucuneConstitutionAFaire = aucuneConstitutionAFaire;
            this.AutomatisationActe1Id = automatisationActe1Id;
            this.AutomatisationActe2Id = automatisationActe2Id;
            // TraitementType and FichierType are model objects, not plain values. Equality and
            // hashing of this record therefore depend on those types' own Equals and GetHashCode.
            this.TraitementType = traitementType;
            this.QuestionsSupplementaires = questionsSupplementaires;
            this.DejaConstitue = dejaConstitue;
            this.ElementId = elementId;
            this.FichierType = fichierType;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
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
            // Appends the properties in the order they are declared, one "Name: value" line each.
            // Null values print as nothing after the colon. Bools print as "True" or "False", and
            // decimals are formatted with the current culture.
            var sb = new StringBuilder();
            sb.Append("class JsonCourrierProduit {\n");
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ProduitNumero: ").Append(ProduitNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  EnvoiDate: ").Append(EnvoiDate).Append("\n");
            sb.Append("  RecuDate: ").Append(RecuDate).Append("\n");
            sb.Append("  LimiteDate: ").Append(LimiteDate).Append("\n");
            sb.Append("  AucuneConstitutionAFaire: ").Append(AucuneConstitutionAFaire).Append("\n");
            sb.Append("  AutomatisationActe1Id: ").Append(AutomatisationActe1Id).Append("\n");
            sb.Append("  AutomatisationActe2Id: ").Append(AutomatisationActe2Id).Append("\n");
            // Appending a nested object calls its ToString, so the nested model's own text,
            // possibly spanning several lines, is embedded here as is.
            sb.Append("  TraitementType: ").Append(TraitementType).Append("\n");
            sb.Append("  QuestionsSupplementaires: ").Append(QuestionsSupplementaires).Append("\n");
            sb.Append("  DejaConstitue: ").Append(DejaConstitue).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  FichierType: ").Append(FichierType).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET writes the DataMember names and omits any property that is null. A nested
            // TraitementType or FichierType is serialized recursively as a JSON object under
            // "traitementType" or "fichierType".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-JsonCourrierProduit arguments and null both become null through `as`, so the
            // typed overload returns false for them.
            return this.Equals(input as JsonCourrierProduit);
        }

        /// <summary>
        /// Returns true if JsonCourrierProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonCourrierProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonCourrierProduit input)
        {
            // Null is never equal to an instance, and returning early keeps the property reads
            // below from hitting a null input.
            if (input == null)
                return false;

            // Each clause is true when both sides are null, or when the left side is non-null and
            // its Equals accepts the right side. Ids compare by decimal value, so 5 and 5.00
            // match. Strings compare by exact text, and the nested objects compare through their
            // own Equals. The && chain stops at the first differing property.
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
            // Wrapping on overflow is intended. The running value is multiplied by 59 once per
            // non-null property, which quickly exceeds int range.
            unchecked // Overflow is fine, just wrap
            {
                // A null property contributes nothing, and neither does the multiplication by 59
                // for it. An all-null instance hashes to 41. With only ProduitId set to a value
                // whose hash is h, the result is 41 * 59 + h = 2419 + h. With DossierId also set
                // to a value with hash k, the result is (2419 + h) * 59 + k.
                int hashCode = 41;
                if (this.ProduitId != null)
                    hashCode = hashCode * 59 + this.ProduitId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ProduitNumero != null)
                    hashCode = hashCode * 59 + this.ProduitNumero.GetHashCode();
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
                // bool hashes to 1 for true and 0 for false. If AucuneConstitutionAFaire is the
                // only property set, true gives 41 * 59 + 1 = 2420 and false gives 2419. Both
                // differ from the 41 of a null flag, so null and false are kept apart.
                if (this.AucuneConstitutionAFaire != null)
                    hashCode = hashCode * 59 + this.AucuneConstitutionAFaire.GetHashCode();
                if (this.AutomatisationActe1Id != null)
                    hashCode = hashCode * 59 + this.AutomatisationActe1Id.GetHashCode();
                if (this.AutomatisationActe2Id != null)
                    hashCode = hashCode * 59 + this.AutomatisationActe2Id.GetHashCode();
                // The nested models contribute their own hash codes. Equal nested objects must
                // therefore hash alike for this record's hash to stay consistent with Equals.
                if (this.TraitementType != null)
                    hashCode = hashCode * 59 + this.TraitementType.GetHashCode();
                if (this.QuestionsSupplementaires != null)
                    hashCode = hashCode * 59 + this.QuestionsSupplementaires.GetHashCode();
                if (this.DejaConstitue != null)
                    hashCode = hashCode * 59 + this.DejaConstitue.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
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
                // Every property is mutable. An instance whose fields change after it has been
                // added to a hash-based collection will hash differently and no longer be found
                // there.
                return hashCode;
            }
        }
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Yields nothing, so validation always succeeds. Missing ids, empty labels and
            // unparseable date strings are all accepted at this level.
            yield break;
        }
    }
}
