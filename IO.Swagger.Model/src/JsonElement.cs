/*
 * Holds one element record as exchanged in JSON: twenty properties covering its identity, domain,
 * name, type, file details, activity flag and dates, its links to a dossier, sub-dossier, act and
 * parent element, its last access, and reprise data. Dates stay plain strings and are never
 * parsed. Serialization goes through Newtonsoft.Json using the DataContract member names, and
 * every member sets EmitDefaultValue to false, so nulls and enum fields at their zero value are
 * left out of the output. Equals compares the fields one by one, GetHashCode folds in the same
 * fields, and Validate adds no rules.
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
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonElement
    /// </summary>
    [DataContract]
    public class JsonElement :  IEquatable<JsonElement>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElement" /> class.
        /// </summary>
        public JsonElement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonElement" /> class.
        /// </summary>
        /// <param name="DossierId">DossierId.</param>
        /// <param name="SousDossierNumero">SousDossierNumero.</param>
        /// <param name="ActeId">ActeId.</param>
        /// <param name="PereElementId">PereElementId.</param>
        /// <param name="DernierAccesUtilisateurId">DernierAccesUtilisateurId.</param>
        /// <param name="DernierAccesUtilisateurDate">DernierAccesUtilisateurDate.</param>
        /// <param name="ElementId">ElementId.</param>
        /// <param name="Domaine">Domaine.</param>
        /// <param name="Nom">Nom.</param>
        /// <param name="ElementType">ElementType.</param>
        /// <param name="FichierType">FichierType.</param>
        /// <param name="IsActif">IsActif.</param>
        /// <param name="CreationDate">CreationDate.</param>
        /// <param name="FichierExtension">FichierExtension.</param>
        /// <param name="DesactivationDate">DesactivationDate.</param>
        /// <param name="SuppressionDate">SuppressionDate.</param>
        /// <param name="FichierExiste">FichierExiste.</param>
        /// <param name="RepriseSoft">RepriseSoft.</param>
        /// <param name="RepriseCrpcen">RepriseCrpcen.</param>
        /// <param name="RepriseId">RepriseId.</param>
        public JsonElement(decimal? elementId = null, JsonDomaine domaine = JsonDomaine.Unknown, string nom = null, JsonElementType elementType = default(JsonElementType), JsonFichierTypeElement fichierType = default(JsonFichierTypeElement), bool? isActif = null, string creationDate = null, string fichierExtension = null, string desactivationDate = null, string suppressionDate = null, bool? fichierExiste = null, decimal? dossierId = null, decimal? sousDossierNumero = null, decimal? acteId = null, decimal? pereElementId = null, decimal? dernierAccesUtilisateurId = null, string dernierAccesUtilisateurDate = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null)
        {
            // Each assignment copies its argument as given, with no check or conversion. The
            // signature order (elementId, domaine, nom, …) is not the order of the param tags
            // above, so positional callers must follow the signature; named arguments avoid any
            // mismatch.
            this.ElementId = elementId;
            // Here domaine defaults to JsonDomaine.Unknown, but new JsonElement() binds to the
            // parameterless constructor instead, which leaves Domaine at default(JsonDomaine).
            // Json.NET also uses a public parameterless constructor by default when deserializing.
            this.Domaine = domaine;
            this.Nom = nom;
            this.ElementType = elementType;
            // elementType and fichierType default to the zero value of their enum, and because
            // EmitDefaultValue is false, ToJson leaves that value out of the JSON.
            this.FichierType = fichierType;
            // IsActif is nullable, so null means unset; false is a real value that, unlike null,
            // is still serialized, under the name "actif".
            this.IsActif = isActif;
            this.CreationDate = creationDate;
            this.FichierExtension = fichierExtension;
            this.DesactivationDate = desactivationDate;
            this.SuppressionDate = suppressionDate;
            this.FichierExiste = fichierExiste;
            // Identifiers and numbers are decimal? rather than integers, so fractional or very
            // large values are stored unchanged.
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            this.PereElementId = pereElementId;
            this.DernierAccesUtilisateurId = dernierAccesUtilisateurId;
            this.DernierAccesUtilisateurDate = dernierAccesUtilisateurDate;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Gets or Sets Domaine
        /// </summary>
        [DataMember(Name="domaine", EmitDefaultValue=false)]
        public JsonDomaine Domaine { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets ElementType
        /// </summary>
        [DataMember(Name="elementType", EmitDefaultValue=false)]
        public JsonElementType ElementType { get; set; }

        /// <summary>
        /// Gets or Sets FichierType
        /// </summary>
        [DataMember(Name="fichierType", EmitDefaultValue=false)]
        public JsonFichierTypeElement FichierType { get; set; }

        /// <summary>
        /// Gets or Sets IsActif
        /// </summary>
        [DataMember(Name="actif", EmitDefaultValue=false)]
        public bool? IsActif { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets FichierExtension
        /// </summary>
        [DataMember(Name="fichierExtension", EmitDefaultValue=false)]
        public string FichierExtension { get; set; }

        /// <summary>
        /// Gets or Sets DesactivationDate
        /// </summary>
        [DataMember(Name="desactivationDate", EmitDefaultValue=false)]
        public string DesactivationDate { get; set; }

        /// <summary>
        /// Gets or Sets SuppressionDate
        /// </summary>
        [DataMember(Name="suppressionDate", EmitDefaultValue=false)]
        public string SuppressionDate { get; set; }

        /// <summary>
        /// Gets or Sets FichierExiste
        /// </summary>
        [DataMember(Name="fichierExiste", EmitDefaultValue=false)]
        public bool? FichierExiste { get; set; }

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
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets PereElementId
        /// </summary>
        [DataMember(Name="pereElementId", EmitDefaultValue=false)]
        public decimal? PereElementId { get; set; }

        /// <summary>
        /// Gets or Sets DernierAccesUtilisateurId
        /// </summary>
        [DataMember(Name="dernierAccesUtilisateurId", EmitDefaultValue=false)]
        public decimal? DernierAccesUtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets DernierAccesUtilisateurDate
        /// </summary>
        [DataMember(Name="dernierAccesUtilisateurDate", EmitDefaultValue=false)]
        public string DernierAccesUtilisateurDate { get; set; }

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
            // Builds multi-line debugging text with one "  Name: value" line per appended field
            // between the class header and a closing brace. Null fields print as an empty value,
            // because appending a null string or an empty nullable adds nothing.
            var sb = new StringBuilder();
            sb.Append("class JsonElement {\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            // Enum fields are appended through their ToString, so they print by member name, or as
            // a number for a value the enum does not define.
            sb.Append("  Domaine: ").Append(Domaine).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  ElementType: ").Append(ElementType).Append("\n");
            sb.Append("  FichierType: ").Append(FichierType).Append("\n");
            // IsActif prints as True or False, or as nothing when it is null.
            sb.Append("  IsActif: ").Append(IsActif).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  FichierExtension: ").Append(FichierExtension).Append("\n");
            sb.Append("  DesactivationDate: ").Append(DesactivationDate).Append("\n");
            sb.Append("  SuppressionDate: ").Append(SuppressionDate).Append("\n");
            sb.Append("  FichierExiste: ").Append(FichierExiste).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  PereElementId: ").Append(PereElementId).Append("\n");
            sb.Append("  DernierAccesUtilisateurId: ").Append(DernierAccesUtilisateurId).Append("\n");
            sb.Append("  DernierAccesUtilisateurDate: ").Append(DernierAccesUtilisateurDate).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Property names come from the DataMember attributes, not the C# names. Members at
            // their default are omitted, so an instance with every nullable field null yields only
            // those enum fields that are not at their zero value.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null and any argument that is not a JsonElement into null, which
            // the typed overload then reports as unequal.
            return this.Equals(input as JsonElement);
        }

        /// <summary>
        /// Returns true if JsonElement instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonElement to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonElement input)
        {
            // The class defines no == operator, so this is a reference check. A null argument is
            // never equal, while passing the same instance falls through to the field comparison
            // and returns true.
            if (input == null)
                return false;

            // The clauses are joined with &&, so the first differing field ends the check. Each
            // string or nullable clause is true when both sides are null or equal by ==, and
            // otherwise calls Equals only when this side is non-null. Decimal values compare
            // numerically, so 1.0 and 1.00 match. Enum clauses need no null guard.
            return 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
                ) && 
                (
                    this.Domaine == input.Domaine ||
                    this.Domaine.Equals(input.Domaine)
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.ElementType == input.ElementType ||
                    this.ElementType.Equals(input.ElementType)
                ) && 
                (
                    this.FichierType == input.FichierType ||
                    this.FichierType.Equals(input.FichierType)
                ) && 
                (
                    this.IsActif == input.IsActif ||
                    (this.IsActif != null &&
                    this.IsActif.Equals(input.IsActif))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.FichierExtension == input.FichierExtension ||
                    (this.FichierExtension != null &&
                    this.FichierExtension.Equals(input.FichierExtension))
                ) && 
                (
                    this.DesactivationDate == input.DesactivationDate ||
                    (this.DesactivationDate != null &&
                    this.DesactivationDate.Equals(input.DesactivationDate))
                ) && 
                (
                    this.SuppressionDate == input.SuppressionDate ||
                    (this.SuppressionDate != null &&
                    this.SuppressionDate.Equals(input.SuppressionDate))
                ) && 
                (
                    this.FichierExiste == input.FichierExiste ||
                    (this.FichierExiste != null &&
                    this.FichierExiste.Equals(input.FichierExiste))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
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
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.PereElementId == input.PereElementId ||
                    (this.PereElementId != null &&
                    this.PereElementId.Equals(input.PereElementId))
                ) && 
                (
                    this.DernierAccesUtilisateurId == input.DernierAccesUtilisateurId ||
                    (this.DernierAccesUtilisateurId != null &&
                    this.DernierAccesUtilisateurId.Equals(input.DernierAccesUtilisateurId))
                ) && 
                (
                    this.DernierAccesUtilisateurDate == input.DernierAccesUtilisateurDate ||
                    (this.DernierAccesUtilisateurDate != null &&
                    this.DernierAccesUtilisateurDate.Equals(input.DernierAccesUtilisateurDate))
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
            // The unchecked block keeps wrapping behaviour even when the project enables checked
            // arithmetic, so a large hash never throws OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41, and for each field folded in, multiplies by 59 and adds that
                // field's hash, so field order changes the result. Example with every nullable
                // field null and all three enum hashes 0: 41*59 = 2419, then 2419*59 = 142721,
                // then 142721*59 = 8420539.
                int hashCode = 41;
                // Null fields are skipped rather than folded in as zero. Instances that differ
                // only in which fields are null may therefore share a hash, which is allowed
                // because Equals still tells them apart.
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                // Enum fields are non-nullable, so they are folded in without a null check,
                // matching their unguarded clauses in Equals.
                hashCode = hashCode * 59 + this.Domaine.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                hashCode = hashCode * 59 + this.ElementType.GetHashCode();
                hashCode = hashCode * 59 + this.FichierType.GetHashCode();
                // For IsActif, null and false stay distinct: null is skipped, while false adds its
                // own hash.
                if (this.IsActif != null)
                    hashCode = hashCode * 59 + this.IsActif.GetHashCode();
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.FichierExtension != null)
                    hashCode = hashCode * 59 + this.FichierExtension.GetHashCode();
                if (this.DesactivationDate != null)
                    hashCode = hashCode * 59 + this.DesactivationDate.GetHashCode();
                if (this.SuppressionDate != null)
                    hashCode = hashCode * 59 + this.SuppressionDate.GetHashCode();
                if (this.FichierExiste != null)
                    hashCode = hashCode * 59 + this.FichierExiste.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.PereElementId != null)
                    hashCode = hashCode * 59 + this.PereElementId.GetHashCode();
                if (this.DernierAccesUtilisateurId != null)
                    hashCode = hashCode * 59 + this.DernierAccesUtilisateurId.GetHashCode();
                if (this.DernierAccesUtilisateurDate != null)
                    hashCode = hashCode * 59 + this.DernierAccesUtilisateurDate.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // The hash agrees with Equals: every field that Equals compares adds its hash here
                // only through its own GetHashCode. Decimal hashes also match for numerically
                // equal values such as 1.0 and 1.00, so instances that Equals treats as equal
                // share a hash.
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
            // yield break returns an empty sequence, so validating a JsonElement succeeds whatever
            // its field values, including negative ids or date strings in any format.
            yield break;
        }
    }
}
