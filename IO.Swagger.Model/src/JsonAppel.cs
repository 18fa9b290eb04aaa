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
    /// JSON équivalent à l&#39;objet C# CmImputer qui représente un appel téléphonique ou une réunion
    /// </summary>
    [DataContract]
    public class JsonAppel : IEquatable<JsonAppel>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonAppel" /> class.
        /// </summary>
        /// <param name="appelId">Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE.</param>
        /// <param name="clientId">Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE.</param>
        /// <param name="dossierId">Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE.</param>
        /// <param name="sousDossierNumero">Valeur mappée sur le champ &#x60;Cmidsnum&#x60;CM_I_IMP_QTE.</param>
        /// <param name="acteId">Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE.</param>
        /// <param name="appelDateHeure">Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE.</param>
        /// <param name="duree">Valeur mappée sur le champ &#x60;Cmiduree&#x60;CM_I_IMP_QTE.</param>
        /// <param name="motif">Valeur mappée sur le champ &#x60;Cmimotif&#x60;CM_I_IMP_QTE.</param>
        /// <param name="elementId">Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE.</param>
        /// <param name="utilisateurId">Valeur mappée sur le champ &#x60;Cmiutid&#x60;CM_I_IMP_QTE.</param>
        public JsonAppel(decimal? appelId = default(decimal?), decimal? clientId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), string appelDateHeure = default(string), decimal? duree = default(decimal?), string motif = default(string), decimal? elementId = default(decimal?), string utilisateurId = default(string))
        {
            // Every argument is optional and stored as given, with no check or conversion, so a
            // call built with no arguments has all ten properties null.
            this.AppelId = appelId;
            this.ClientId = clientId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            // AppelDateHeure is kept as raw text and never parsed. Two strings naming the same
            // moment in different formats count as different calls in Equals and GetHashCode.
            this.AppelDateHeure = appelDateHeure;
            this.Duree = duree;
            this.Motif = motif;
            this.ElementId = elementId;
            this.UtilisateurId = utilisateurId;
        }
        
        /// <summary>
        /// Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;CmI_Id&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="appelId", EmitDefaultValue=false)]
        public decimal? AppelId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiclid&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="clientId", EmitDefaultValue=false)]
        public decimal? ClientId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmidosid&#x60; CM_I_IMP_QTE</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmidsnum&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmidsnum&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiacid&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmidate&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="appelDateHeure", EmitDefaultValue=false)]
        public string AppelDateHeure { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiduree&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiduree&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="duree", EmitDefaultValue=false)]
        public decimal? Duree { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmimotif&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmimotif&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="motif", EmitDefaultValue=false)]
        public string Motif { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmielid&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }

        /// <summary>
        /// Valeur mappée sur le champ &#x60;Cmiutid&#x60;CM_I_IMP_QTE
        /// </summary>
        /// <value>Valeur mappée sur le champ &#x60;Cmiutid&#x60;CM_I_IMP_QTE</value>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class JsonAppel {\n");
            // A null decimal appends nothing, leaving "AppelId: " empty. Non-null decimals are
            // formatted with the current culture, so 12.5 may print as 12,5.
            sb.Append("  AppelId: ").Append(AppelId).Append("\n");
            sb.Append("  ClientId: ").Append(ClientId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  AppelDateHeure: ").Append(AppelDateHeure).Append("\n");
            sb.Append("  Duree: ").Append(Duree).Append("\n");
            sb.Append("  Motif: ").Append(Motif).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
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
            // DataContract makes Newtonsoft.Json serialize only the DataMember properties, under
            // their Name values. EmitDefaultValue = false drops null properties instead of writing
            // null. Changing a Name changes the JSON field name on the wire.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as operator yields null for any other type, which the typed overload turns into
            // false. An instance of a derived class is compared on these ten properties alone.
            return this.Equals(input as JsonAppel);
        }

        /// <summary>
        /// Returns true if JsonAppel instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonAppel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonAppel input)
        {
            if (input == null)
                return false;

            // A property matches only when both sides are null or both hold equal values; null
            // against a value never matches. Decimals compare by value, so a Duree of 1.0 equals
            // 1.00. Strings compare ordinally and case-sensitively. Every property is settable, so
            // an instance used as a dictionary key or set member must not be changed after
            // insertion.
            return 
                (
                    this.AppelId == input.AppelId ||
                    (this.AppelId != null &&
                    this.AppelId.Equals(input.AppelId))
                ) && 
                (
                    this.ClientId == input.ClientId ||
                    (this.ClientId != null &&
                    this.ClientId.Equals(input.ClientId))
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
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.AppelDateHeure == input.AppelDateHeure ||
                    (this.AppelDateHeure != null &&
                    this.AppelDateHeure.Equals(input.AppelDateHeure))
                ) && 
                (
                    this.Duree == input.Duree ||
                    (this.Duree != null &&
                    this.Duree.Equals(input.Duree))
                ) && 
                (
                    this.Motif == input.Motif ||
                    (this.Motif != null &&
                    this.Motif.Equals(input.Motif))
                ) && 
                (
                    this.ElementId == input.ElementId ||
                    (this.ElementId != null &&
                    this.ElementId.Equals(input.ElementId))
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
            unchecked // Overflow is fine, just wrap
            {
                // Null properties are skipped rather than mixed in. An instance with only AppelId
                // = 5 and one with only ClientId = 5 therefore both hash to 41 * 59 + hash(5), and
                // Equals still tells them apart. String hash codes are not guaranteed stable
                // across processes, so this value must not be stored or sent.
                int hashCode = 41;
                if (this.AppelId != null)
                    hashCode = hashCode * 59 + this.AppelId.GetHashCode();
                if (this.ClientId != null)
                    hashCode = hashCode * 59 + this.ClientId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.AppelDateHeure != null)
                    hashCode = hashCode * 59 + this.AppelDateHeure.GetHashCode();
                if (this.Duree != null)
                    hashCode = hashCode * 59 + this.Duree.GetHashCode();
                if (this.Motif != null)
                    hashCode = hashCode * 59 + this.Motif.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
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
            // Yields no result, so validation accepts any combination of values, including a
            // negative Duree or missing ids.
            yield break;
        }
    }
}
