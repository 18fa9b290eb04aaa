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
    /// Search criteria for parties. Serialized through the DataMember names with null members
    /// omitted, so an unset criterion is absent from the JSON rather than sent as null. A criterion
    /// of 0 is still sent, since only null counts as the default.
    /// </summary>
    [DataContract]
    public class JsonSousDossierIntervenantFilter :  IEquatable<JsonSousDossierIntervenantFilter>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierIntervenantFilter" /> class.
        /// </summary>
        /// <param name="dossierId">Un ou plusieurs identifiants fonctionnels de dossier.</param>
        /// <param name="personne">Un ou plusieurs identifiants fonctionnels de personne. Une personne peut avoir plusieurs fonctions au seins d&#39;un même dossier (tutelle, curateur, etc ...).</param>
        /// <param name="sousDossier">Un ou plusieurs identifiants fonctionnels de sous-dossier.</param>
        /// <param name="repriseSoft">Soft dont est issu le sous dossier (Crpcen ou Teleacte ou Tiers).</param>
        /// <param name="repriseCrpcen">Code dossier Crpcen lorsque soft &#x3D;  Crpcen utilisé Cod_dossier.</param>
        /// <param name="repriseId">Identifiant du sous dossier dans le soft utilisé.</param>
        /// <param name="personnePhysiquePrincipaleTeleacteCode">personnePhysiquePrincipaleTeleacteCode.</param>
        /// <param name="personnePhysiqueConjointTeleacteCode">personnePhysiqueConjointTeleacteCode.</param>
        /// <param name="personneMoraleTeleacteCode">personneMoraleTeleacteCode.</param>
        /// <param name="classe">classe.</param>
        public JsonSousDossierIntervenantFilter(decimal? dossierId = default(decimal?), decimal? personne = default(decimal?), decimal? sousDossier = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string personnePhysiquePrincipaleTeleacteCode = default(string), string personnePhysiqueConjointTeleacteCode = default(string), string personneMoraleTeleacteCode = default(string), decimal? classe = default(decimal?))
        {
            // All criteria default to null, so new JsonSousDossierIntervenantFilter() serializes
            // to {}. Classe comes last even though it is unrelated to the reprise and Teleacte
            // fields, so positional calls must follow this exact order. Named arguments avoid
            // mixing up the three Teleacte code strings, which share a type.
            this.DossierId = dossierId;
            this.Personne = personne;
            this.SousDossier = sousDossier;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.PersonnePhysiquePrincipaleTeleacteCode = personnePhysiquePrincipaleTeleacteCode;
            this.PersonnePhysiqueConjointTeleacteCode = personnePhysiqueConjointTeleacteCode;
            this.PersonneMoraleTeleacteCode = personneMoraleTeleacteCode;
            this.Classe = classe;
        }
        
        /// <summary>
        /// Un ou plusieurs identifiants fonctionnels de dossier
        /// </summary>
        /// <value>Un ou plusieurs identifiants fonctionnels de dossier</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Un ou plusieurs identifiants fonctionnels de personne. Une personne peut avoir plusieurs fonctions au seins d&#39;un même dossier (tutelle, curateur, etc ...)
        /// </summary>
        /// <value>Un ou plusieurs identifiants fonctionnels de personne. Une personne peut avoir plusieurs fonctions au seins d&#39;un même dossier (tutelle, curateur, etc ...)</value>
        [DataMember(Name="personne", EmitDefaultValue=false)]
        public decimal? Personne { get; set; }

        /// <summary>
        /// Un ou plusieurs identifiants fonctionnels de sous-dossier
        /// </summary>
        /// <value>Un ou plusieurs identifiants fonctionnels de sous-dossier</value>
        [DataMember(Name="sousDossier", EmitDefaultValue=false)]
        public decimal? SousDossier { get; set; }

        /// <summary>
        /// Soft dont est issu le sous dossier (Crpcen ou Teleacte ou Tiers)
        /// </summary>
        /// <value>Soft dont est issu le sous dossier (Crpcen ou Teleacte ou Tiers)</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Code dossier Crpcen lorsque soft &#x3D;  Crpcen utilisé Cod_dossier
        /// </summary>
        /// <value>Code dossier Crpcen lorsque soft &#x3D;  Crpcen utilisé Cod_dossier</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Identifiant du sous dossier dans le soft utilisé
        /// </summary>
        /// <value>Identifiant du sous dossier dans le soft utilisé</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiquePrincipaleTeleacteCode
        /// </summary>
        [DataMember(Name="personnePhysiquePrincipaleTeleacteCode", EmitDefaultValue=false)]
        public string PersonnePhysiquePrincipaleTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonnePhysiqueConjointTeleacteCode
        /// </summary>
        [DataMember(Name="personnePhysiqueConjointTeleacteCode", EmitDefaultValue=false)]
        public string PersonnePhysiqueConjointTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets PersonneMoraleTeleacteCode
        /// </summary>
        [DataMember(Name="personneMoraleTeleacteCode", EmitDefaultValue=false)]
        public string PersonneMoraleTeleacteCode { get; set; }

        /// <summary>
        /// Gets or Sets Classe
        /// </summary>
        [DataMember(Name="classe", EmitDefaultValue=false)]
        public decimal? Classe { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Debug dump. Unset criteria print as an empty value after their label, and decimals
            // follow the current culture, so this text should not be parsed.
            var sb = new StringBuilder();
            sb.Append("class JsonSousDossierIntervenantFilter {\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  Personne: ").Append(Personne).Append("\n");
            sb.Append("  SousDossier: ").Append(SousDossier).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  PersonnePhysiquePrincipaleTeleacteCode: ").Append(PersonnePhysiquePrincipaleTeleacteCode).Append("\n");
            sb.Append("  PersonnePhysiqueConjointTeleacteCode: ").Append(PersonnePhysiqueConjointTeleacteCode).Append("\n");
            sb.Append("  PersonneMoraleTeleacteCode: ").Append(PersonneMoraleTeleacteCode).Append("\n");
            sb.Append("  Classe: ").Append(Classe).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented JSON carrying only the criteria that are set.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Null, or an object of another type, becomes null through the as cast and compares
            // false.
            return this.Equals(input as JsonSousDossierIntervenantFilter);
        }

        /// <summary>
        /// Returns true if JsonSousDossierIntervenantFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierIntervenantFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierIntervenantFilter input)
        {
            if (input == null)
                return false;

            // Field-by-field value comparison of all ten criteria, where both-null counts as a
            // match. Decimal criteria ignore scale, and strings compare ordinally and
            // case-sensitively. Keep this list in step with GetHashCode.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.Personne == input.Personne ||
                    (this.Personne != null &&
                    this.Personne.Equals(input.Personne))
                ) && 
                (
                    this.SousDossier == input.SousDossier ||
                    (this.SousDossier != null &&
                    this.SousDossier.Equals(input.SousDossier))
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
                    this.PersonnePhysiquePrincipaleTeleacteCode == input.PersonnePhysiquePrincipaleTeleacteCode ||
                    (this.PersonnePhysiquePrincipaleTeleacteCode != null &&
                    this.PersonnePhysiquePrincipaleTeleacteCode.Equals(input.PersonnePhysiquePrincipaleTeleacteCode))
                ) && 
                (
                    this.PersonnePhysiqueConjointTeleacteCode == input.PersonnePhysiqueConjointTeleacteCode ||
                    (this.PersonnePhysiqueConjointTeleacteCode != null &&
                    this.PersonnePhysiqueConjointTeleacteCode.Equals(input.PersonnePhysiqueConjointTeleacteCode))
                ) && 
                (
                    this.PersonneMoraleTeleacteCode == input.PersonneMoraleTeleacteCode ||
                    (this.PersonneMoraleTeleacteCode != null &&
                    this.PersonneMoraleTeleacteCode.Equals(input.PersonneMoraleTeleacteCode))
                ) && 
                (
                    this.Classe == input.Classe ||
                    (this.Classe != null &&
                    this.Classe.Equals(input.Classe))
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
                // Same 41-and-59 scheme as the party model. With nothing set the result is 41.
                // With only Classe set, to a value hashing to h, it is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // Unset criteria are skipped, so any two empty filters share the hash 41 and
                // compare equal.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.Personne != null)
                    hashCode = hashCode * 59 + this.Personne.GetHashCode();
                if (this.SousDossier != null)
                    hashCode = hashCode * 59 + this.SousDossier.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.PersonnePhysiquePrincipaleTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiquePrincipaleTeleacteCode.GetHashCode();
                if (this.PersonnePhysiqueConjointTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueConjointTeleacteCode.GetHashCode();
                if (this.PersonneMoraleTeleacteCode != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleTeleacteCode.GetHashCode();
                if (this.Classe != null)
                    hashCode = hashCode * 59 + this.Classe.GetHashCode();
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
            // Yields no results, so object-level validation accepts any combination of criteria,
            // including none at all.
            yield break;
        }
    }
}
