using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    /// <summary>
    /// sous produit
    /// </summary>
    [DataContract]
    public class JsonSousProduit :  IEquatable<JsonSousProduit>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousProduit" /> class.
        /// </summary>
        /// <param name="produitId">identifiant du produit.</param>
        /// <param name="dossierId">identifiant du dossier.</param>
        /// <param name="sousDossierNumero">numero de sous dossier.</param>
        /// <param name="produitNumero">numero de produit.</param>
        /// <param name="libelle">libelle.</param>
        /// <param name="creationDate">date de création du produit.</param>
        /// <param name="envoiDate">date d&#39;envoi de la demande.</param>
        /// <param name="recuDate">date desc accusé de récep de la demande.</param>
        /// <param name="limiteDate">date limite de réponse.</param>
        /// <param name="aucuneConstitutionAFaire">indique si aucune consitution doit être réalisée.</param>
        /// <param name="automatisationActe1Id">identifiant de la première automatisation.</param>
        /// <param name="automatisationActe2Id">identifiant de la seconde automatisation.</param>
        /// <param name="traitementType">mode de traitement.</param>
        /// <param name="questionsSupplementaires">indique si on souhaite des questions supplémentaires.</param>
        /// <param name="dejaConstitue">indique si on souhaite des pièces déjà constituées.</param>
        /// <param name="elementId">identifiant de l&#39;élément associé.</param>
        /// <param name="fichierType">le type du fichier à joindre.</param>
        /// <param name="repriseSoft">identifiant de l&#39;éditeur.</param>
        /// <param name="repriseCrpcen">identifiant de l&#39;organisme.</param>
        /// <param name="repriseId">identifiant de stockage du document dans le portfolio de l&#39;émetteur.</param>
        /// <param name="utilisateurId">identifiant de l&#39;utilisateur.</param>
        public JsonSousProduit(decimal? produitId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? produitNumero = default(decimal?), string libelle = default(string), string creationDate = default(string), string envoiDate = default(string), string recuDate = default(string), string limiteDate = default(string), bool? aucuneConstitutionAFaire = default(bool?), decimal? automatisationActe1Id = default(decimal?), decimal? automatisationActe2Id = default(decimal?), JsonTraitementTypeModel traitementType = default(JsonTraitementTypeModel), bool? questionsSupplementaires = default(bool?), bool? dejaConstitue = default(bool?), decimal? elementId = default(decimal?), JsonFichierType fichierType = default(JsonFichierType), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string utilisateurId = default(string))
        {
            // All twenty-one arguments are optional and default to null, so new JsonSousProduit()
            // gives an object whose every property is null. Such an object serialises to an empty
            // JSON object and hashes to 41. Values are stored as given, with no check or
            // conversion.
            this.ProduitId = produitId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ProduitNumero = produitNumero;
            this.Libelle = libelle;
            // The four dates are plain strings kept exactly as passed in. Nothing here parses
            // them, so their format is whatever the caller or the service supplies.
            this.CreationDate = creationDate;
            this.EnvoiDate = envoiDate;
            this.RecuDate = recuDate;
            this.LimiteDate = limiteDate;
            this.AucuneConstitutionAFaire = aucuneConstitutionAFaire;
            this.AutomatisationActe1Id = automatisationActe1Id;
            this.AutomatisationActe2Id = automatisationActe2Id;
            // TraitementType and FichierType are model types of their own. Equality and hashing of
            // this class depend on the Equals and GetHashCode those types define.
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
        /// identifiant du produit
        /// </summary>
        /// <value>identifiant du produit</value>
        [DataMember(Name="produitId", EmitDefaultValue=false)]
        public decimal? ProduitId { get; set; }

        /// <summary>
        /// identifiant du dossier
        /// </summary>
        /// <value>identifiant du dossier</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// numero de sous dossier
        /// </summary>
        /// <value>numero de sous dossier</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// numero de produit
        /// </summary>
        /// <value>numero de produit</value>
        [DataMember(Name="produitNumero", EmitDefaultValue=false)]
        public decimal? ProduitNumero { get; set; }

        /// <summary>
        /// libelle
        /// </summary>
        /// <value>libelle</value>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }

        /// <summary>
        /// date de création du produit
        /// </summary>
        /// <value>date de création du produit</value>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// date d&#39;envoi de la demande
        /// </summary>
        /// <value>date d&#39;envoi de la demande</value>
        [DataMember(Name="envoiDate", EmitDefaultValue=false)]
        public string EnvoiDate { get; set; }

        /// <summary>
        /// date desc accusé de récep de la demande
        /// </summary>
        /// <value>date desc accusé de récep de la demande</value>
        [DataMember(Name="recuDate", EmitDefaultValue=false)]
        public string RecuDate { get; set; }

        /// <summary>
        /// date limite de réponse
        /// </summary>
        /// <value>date limite de réponse</value>
        [DataMember(Name="limiteDate", EmitDefaultValue=false)]
        public string LimiteDate { get; set; }

        /// <summary>
        /// indique si aucune consitution doit être réalisée
        /// </summary>
        /// <value>indique si aucune consitution doit être réalisée</value>
        [DataMember(Name="aucuneConstitutionAFaire", EmitDefaultValue=false)]
        public bool? AucuneConstitutionAFaire { get; set; }

        /// <summary>
        /// identifiant de la première automatisation
        /// </summary>
        /// <value>identifiant de la première automatisation</value>
        [DataMember(Name="automatisationActe1Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe1Id { get; set; }

        /// <summary>
        /// identifiant de la seconde automatisation
        /// </summary>
        /// <value>identifiant de la seconde automatisation</value>
        [DataMember(Name="automatisationActe2Id", EmitDefaultValue=false)]
        public decimal? AutomatisationActe2Id { get; set; }

        /// <summary>
        /// mode de traitement
        /// </summary>
        /// <value>mode de traitement</value>
        [DataMember(Name="traitementType", EmitDefaultValue=false)]
        public JsonTraitementTypeModel TraitementType { get; set; }

        /// <summary>
        /// indique si on souhaite des questions supplémentaires
        /// </summary>
        /// <value>indique si on souhaite des questions supplémentaires</value>
        [DataMember(Name="questionsSupplementaires", EmitDefaultValue=false)]
        public bool? QuestionsSupplementaires { get; set; }

        /// <summary>
        /// indique si on souhaite des pièces déjà constituées
        /// </summary>
        /// <value>indique si on souhaite des pièces déjà constituées</value>
        [DataMember(Name="dejaConstitue", EmitDefaultValue=false)]
        public bool? DejaConstitue { get; set; }

        /// <summary>
        /// identifiant de l&#39;élément associé
        /// </summary>
        /// <value>identifiant de l&#39;élément associé</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// le type du fichier à joindre
        /// </summary>
        /// <value>le type du fichier à joindre</value>
        [DataMember(Name="fichierType", EmitDefaultValue=false)]
        public JsonFichierType FichierType { get; set; }

        /// <summary>
        /// identifiant de l&#39;éditeur
        /// </summary>
        /// <value>identifiant de l&#39;éditeur</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// identifiant de l&#39;organisme
        /// </summary>
        /// <value>identifiant de l&#39;organisme</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// identifiant de stockage du document dans le portfolio de l&#39;émetteur
        /// </summary>
        /// <value>identifiant de stockage du document dans le portfolio de l&#39;émetteur</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// identifiant de l&#39;utilisateur
        /// </summary>
        /// <value>identifiant de l&#39;utilisateur</value>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The layout is a header line, one "  Name: value" line per property in declaration
            // order, then "}", each line ended by "\n". A null property appends nothing, so it
            // prints as "  Libelle: " with an empty value.
            var sb = new StringBuilder();
            sb.Append("class JsonSousProduit {\n");
            // Decimals are formatted with the current culture, so under a French culture a
            // ProduitId of 12.5 prints as "12,5". The JSON from ToJson does not depend on culture.
            sb.Append("  ProduitId: ").Append(ProduitId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ProduitNumero: ").Append(ProduitNumero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  EnvoiDate: ").Append(EnvoiDate).Append("\n");
            sb.Append("  RecuDate: ").Append(RecuDate).Append("\n");
            sb.Append("  LimiteDate: ").Append(LimiteDate).Append("\n");
            // bool? values print as "True" or "False", or as nothing when null.
            sb.Append("  AucuneConstitutionAFaire: ").Append(AucuneConstitutionAFaire).Append("\n");
            sb.Append("  AutomatisationActe1Id: ").Append(AutomatisationActe1Id).Append("\n");
            sb.Append("  AutomatisationActe2Id: ").Append(AutomatisationActe2Id).Append("\n");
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
            // Newtonsoft honours the DataContract and DataMember attributes. Only marked
            // properties are written, under the camelCase names given there. Because of
            // EmitDefaultValue=false, a null property is left out instead of being written as
            // null. Indented output puts one property per line.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not a JsonSousProduit, including null, becomes null through 'as'
            // and so compares unequal.
            return this.Equals(input as JsonSousProduit);
        }

        /// <summary>
        /// Returns true if JsonSousProduit instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousProduit to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousProduit input)
        {
            // This check comes first so that the property reads below never run against a null
            // input.
            if (input == null)
                return false;

            // Every property takes part, and the first mismatch ends the check through
            // short-circuit &&. Two nulls count as equal, but a null against a value does not.
            // Strings compare ordinally and case-sensitively, so "ABC" differs from "abc". Two
            // date strings naming the same day in different formats also differ. Decimals compare
            // by value, so 1.0 equals 1.00. GetHashCode must not use any property that this method
            // skips, or equal objects could get different hashes.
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
            // unchecked lets the running product wrap around the int range instead of throwing
            // OverflowException when the project is built with overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, then for each non-null property in declaration order hash
                // = hash * 59 + that property's hash. With only ProduitId set the result is 41 *
                // 59 + ProduitId.GetHashCode(), that is 2419 plus that value. With nothing set it
                // stays 41.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.ProduitId != null)
                    hash = hash * 59 + this.ProduitId.GetHashCode();
                    // Null properties are skipped rather than mixed in as a fixed value. So an
                    // object with only ProduitId = 5 and one with only DossierId = 5 get the same
                    // hash, and Equals still tells them apart.
                    if (this.DossierId != null)
                    hash = hash * 59 + this.DossierId.GetHashCode();
                    if (this.SousDossierNumero != null)
                    hash = hash * 59 + this.SousDossierNumero.GetHashCode();
                    if (this.ProduitNumero != null)
                    hash = hash * 59 + this.ProduitNumero.GetHashCode();
                    if (this.Libelle != null)
                    hash = hash * 59 + this.Libelle.GetHashCode();
                    if (this.CreationDate != null)
                    hash = hash * 59 + this.CreationDate.GetHashCode();
                    if (this.EnvoiDate != null)
                    hash = hash * 59 + this.EnvoiDate.GetHashCode();
                    if (this.RecuDate != null)
                    hash = hash * 59 + this.RecuDate.GetHashCode();
                    if (this.LimiteDate != null)
                    hash = hash * 59 + this.LimiteDate.GetHashCode();
                    if (this.AucuneConstitutionAFaire != null)
                    hash = hash * 59 + this.AucuneConstitutionAFaire.GetHashCode();
                    if (this.AutomatisationActe1Id != null)
                    hash = hash * 59 + this.AutomatisationActe1Id.GetHashCode();
                    if (this.AutomatisationActe2Id != null)
                    hash = hash * 59 + this.AutomatisationActe2Id.GetHashCode();
                    // The contribution of TraitementType and FichierType is only as consistent
                    // with Equals as their own GetHashCode is with their own Equals.
                    if (this.TraitementType != null)
                    hash = hash * 59 + this.TraitementType.GetHashCode();
                    if (this.QuestionsSupplementaires != null)
                    hash = hash * 59 + this.QuestionsSupplementaires.GetHashCode();
                    if (this.DejaConstitue != null)
                    hash = hash * 59 + this.DejaConstitue.GetHashCode();
                    if (this.ElementId != null)
                    hash = hash * 59 + this.ElementId.GetHashCode();
                    if (this.FichierType != null)
                    hash = hash * 59 + this.FichierType.GetHashCode();
                    if (this.RepriseSoft != null)
                    hash = hash * 59 + this.RepriseSoft.GetHashCode();
                    if (this.RepriseCrpcen != null)
                    hash = hash * 59 + this.RepriseCrpcen.GetHashCode();
                    if (this.RepriseId != null)
                    hash = hash * 59 + this.RepriseId.GetHashCode();
                    if (this.UtilisateurId != null)
                    hash = hash * 59 + this.UtilisateurId.GetHashCode();
                // Every property is settable. Changing one after the object has been put in a
                // HashSet or used as a Dictionary key changes this value, and lookups for that
                // object then miss it.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule is declared, so validation always reports success whatever the values, even
            // when every property is null.
            yield break;
        }
    }
}
