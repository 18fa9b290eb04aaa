using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Preview of my last created records
    /// </summary>
    [DataContract]
    public class JsonDossierPreview : IEquatable<JsonDossierPreview>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="JsonDossierPreview" /> class.
        /// </summary>
        public JsonDossierPreview()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDossierPreview" /> class.
        /// </summary>
        /// <param name="dossierId">identifier of the dossier.</param>
        /// <param name="bureauLettre">bureau letter of the dossier.</param>
        /// <param name="numero">number of the dossier.</param>
        /// <param name="libelle">label of the dossier.</param>
        /// <param name="typeLibelle">label of the dossier type.</param>
        /// <param name="notaireIntitule">name of the notary.</param>
        /// <param name="clercIntitule">name of the clerk.</param>
        /// <param name="secretaireIntitule">name of the secretary.</param>
        /// <param name="ouvertureDate">date of the opening of the dossier.</param>
        /// <param name="situation">state of the dossier.</param>
        /// <param name="isConfidentiel">dispalys whether the dossier is confidential or not.</param>
        public JsonDossierPreview(decimal? dossierId = default(decimal?), string bureauLettre = default(string), decimal? numero = default(decimal?), string libelle = default(string), string typeLibelle = default(string), string notaireIntitule = default(string), string clercIntitule = default(string), string secretaireIntitule = default(string), string ouvertureDate = default(string), JsonSituationDossier situation = default(JsonSituationDossier), bool? isConfidentiel = default(bool?))
        {
            // Every argument is optional and stored as given, so any field may be null. The
            // parameterless constructor above leaves all of them null.
            DossierId = dossierId;
            BureauLettre = bureauLettre;
            Numero = numero;
            Libelle = libelle;
            TypeLibelle = typeLibelle;
            NotaireIntitule = notaireIntitule;
            ClercIntitule = clercIntitule;
            SecretaireIntitule = secretaireIntitule;
            // The opening date is kept as a string. No parsing or format check happens here, so
            // any text is accepted.
            OuvertureDate = ouvertureDate;
            Situation = situation;
            IsConfidentiel = isConfidentiel;
        }
        
        /// <summary>
        /// identifier of the dossier
        /// </summary>
        /// <value>identifier of the dossier</value>
        [DataMember(Name = "dossierId", EmitDefaultValue = false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// bureau letter of the dossier
        /// </summary>
        /// <value>bureau letter of the dossier</value>
        [DataMember(Name = "bureauLettre", EmitDefaultValue = false)]
        public string BureauLettre { get; set; }

        /// <summary>
        /// number of the dossier
        /// </summary>
        /// <value>number of the dossier</value>
        [DataMember(Name = "numero", EmitDefaultValue = false)]
        public decimal? Numero { get; set; }

        /// <summary>
        /// label of the dossier
        /// </summary>
        /// <value>label of the dossier</value>
        [DataMember(Name = "libelle", EmitDefaultValue = false)]
        public string Libelle { get; set; }

        /// <summary>
        /// label of the dossier type
        /// </summary>
        /// <value>label of the dossier type</value>
        [DataMember(Name = "typeLibelle", EmitDefaultValue = false)]
        public string TypeLibelle { get; set; }

        /// <summary>
        /// name of the notary
        /// </summary>
        /// <value>name of the notary</value>
        [DataMember(Name = "notaireIntitule", EmitDefaultValue = false)]
        public string NotaireIntitule { get; set; }

        /// <summary>
        /// name of the clerk
        /// </summary>
        /// <value>name of the clerk</value>
        [DataMember(Name = "clercIntitule", EmitDefaultValue = false)]
        public string ClercIntitule { get; set; }

        /// <summary>
        /// name of the secretary
        /// </summary>
        /// <value>name of the secretary</value>
        [DataMember(Name = "secretaireIntitule", EmitDefaultValue = false)]
        public string SecretaireIntitule { get; set; }

        /// <summary>
        /// date of the opening of the dossier
        /// </summary>
        /// <value>date of the opening of the dossier</value>
        [DataMember(Name = "ouvertureDate", EmitDefaultValue = false)]
        public string OuvertureDate { get; set; }

        /// <summary>
        /// state of the dossier
        /// </summary>
        /// <value>state of the dossier</value>
        [DataMember(Name = "situation", EmitDefaultValue = false)]
        public JsonSituationDossier Situation { get; set; }

        /// <summary>
        /// dispalys whether the dossier is confidential or not
        /// </summary>
        /// <value>dispalys whether the dossier is confidential or not</value>
        [DataMember(Name = "isConfidentiel", EmitDefaultValue = false)]
        public bool? IsConfidentiel { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class JsonDossierPreview {\n");
            // A null value appends nothing, so an unset field shows only its label.
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  BureauLettre: ").Append(BureauLettre).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("  TypeLibelle: ").Append(TypeLibelle).Append("\n");
            sb.Append("  NotaireIntitule: ").Append(NotaireIntitule).Append("\n");
            sb.Append("  ClercIntitule: ").Append(ClercIntitule).Append("\n");
            sb.Append("  SecretaireIntitule: ").Append(SecretaireIntitule).Append("\n");
            sb.Append("  OuvertureDate: ").Append(OuvertureDate).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            // A nullable bool appends True or False, or nothing when it is null.
            sb.Append("  IsConfidentiel: ").Append(IsConfidentiel).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only DataMember properties are written, under their Name, and null ones are skipped.
            // An IsConfidentiel of false is still written, because the default of bool? is null
            // rather than false. The same holds for a Numero or DossierId of zero.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns any other type into null, so the result is false.
            return this.Equals(input as JsonDossierPreview);
        }

        /// <summary>
        /// Returns true if JsonDossierPreview instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDossierPreview to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDossierPreview input)
        {
            // A null argument is never equal, although null fields on both sides count as equal
            // below.
            if (input == null)
                return false;

            // All eleven fields take part, each matching when both are null or both hold equal
            // values. Strings compare by content and case, so "Vente" and "vente" differ. The
            // chain stops at the first mismatch.
            return 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.BureauLettre == input.BureauLettre ||
                    (this.BureauLettre != null &&
                    this.BureauLettre.Equals(input.BureauLettre))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                ) && 
                (
                    this.TypeLibelle == input.TypeLibelle ||
                    (this.TypeLibelle != null &&
                    this.TypeLibelle.Equals(input.TypeLibelle))
                ) && 
                (
                    this.NotaireIntitule == input.NotaireIntitule ||
                    (this.NotaireIntitule != null &&
                    this.NotaireIntitule.Equals(input.NotaireIntitule))
                ) && 
                (
                    this.ClercIntitule == input.ClercIntitule ||
                    (this.ClercIntitule != null &&
                    this.ClercIntitule.Equals(input.ClercIntitule))
                ) && 
                (
                    this.SecretaireIntitule == input.SecretaireIntitule ||
                    (this.SecretaireIntitule != null &&
                    this.SecretaireIntitule.Equals(input.SecretaireIntitule))
                ) && 
                (
                    this.OuvertureDate == input.OuvertureDate ||
                    (this.OuvertureDate != null &&
                    this.OuvertureDate.Equals(input.OuvertureDate))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.IsConfidentiel == input.IsConfidentiel ||
                    (this.IsConfidentiel != null &&
                    this.IsConfidentiel.Equals(input.IsConfidentiel))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
                // With every field null the hash stays 41. With only DossierId set, whose hash is
                // h, the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // Null fields are skipped, which keeps equal objects (both null on the same
                // fields) at equal hashes. Changing the order of these steps changes the resulting
                // values.
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.BureauLettre != null)
                    hashCode = hashCode * 59 + this.BureauLettre.GetHashCode();
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                if (this.TypeLibelle != null)
                    hashCode = hashCode * 59 + this.TypeLibelle.GetHashCode();
                if (this.NotaireIntitule != null)
                    hashCode = hashCode * 59 + this.NotaireIntitule.GetHashCode();
                if (this.ClercIntitule != null)
                    hashCode = hashCode * 59 + this.ClercIntitule.GetHashCode();
                if (this.SecretaireIntitule != null)
                    hashCode = hashCode * 59 + this.SecretaireIntitule.GetHashCode();
                if (this.OuvertureDate != null)
                    hashCode = hashCode * 59 + this.OuvertureDate.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                // A false value hashes to 0, so with all other fields null, false gives 41 * 59 +
                // 0 = 2419, while null leaves 41.
                if (this.IsConfidentiel != null)
                    hashCode = hashCode * 59 + this.IsConfidentiel.GetHashCode();
                return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No property carries a data-annotation attribute and no cross-field rule is checked,
            // so validation always yields no errors.
            yield break;
        }
    }
}
