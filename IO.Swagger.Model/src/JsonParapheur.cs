/*
 * Holds one dossier parapheur record as a plain data object and turns it into text, JSON, equality
 * results and hash codes. The constructor fills twenty properties from optional arguments, and
 * each property can also be set later, for example by a deserializer. ToString, ToJson, Equals and
 * GetHashCode only read those properties and keep no other state, so they can be called in any
 * order and as often as needed. Equality and hashing cover the same twenty fields, so two
 * instances that compare equal also hash alike. Validation never reports anything for this type.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Dossier parapheur
    /// </summary>
    [DataContract]
    public class JsonParapheur :  IEquatable<JsonParapheur>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParapheur" /> class.
        /// </summary>
        /// <param name="parapheurId">parapheurId.</param>
        /// <param name="signatureDate">signatureDate.</param>
        /// <param name="acteMetaType">acteMetaType.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="suiteCode">suiteCode.</param>
        /// <param name="dossierId">dossierId.</param>
        /// <param name="sousDossierNumero">sousDossierNumero.</param>
        /// <param name="taxeNumero">taxeNumero.</param>
        /// <param name="horsRedactionDossierLibelle">horsRedactionDossierLibelle.</param>
        /// <param name="horsRedactionDossierReference">horsRedactionDossierReference.</param>
        /// <param name="horsRedactionActeNature">horsRedactionActeNature.</param>
        /// <param name="horsRedactionActeSousNature">horsRedactionActeSousNature.</param>
        /// <param name="horsRedactionActeLibelle">horsRedactionActeLibelle.</param>
        /// <param name="horsRedactionNotaireId">horsRedactionNotaireId.</param>
        /// <param name="horsRedactionClercId">horsRedactionClercId.</param>
        /// <param name="horsRedactionNatureAssociee">horsRedactionNatureAssociee.</param>
        /// <param name="etatCode">etatCode.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        public JsonParapheur(decimal? parapheurId = default(decimal?), string signatureDate = default(string), JsonActeMetaType acteMetaType = default(JsonActeMetaType), decimal? acteId = default(decimal?), JsonCodeSuite suiteCode = default(JsonCodeSuite), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? taxeNumero = default(decimal?), string horsRedactionDossierLibelle = default(string), string horsRedactionDossierReference = default(string), decimal? horsRedactionActeNature = default(decimal?), decimal? horsRedactionActeSousNature = default(decimal?), string horsRedactionActeLibelle = default(string), decimal? horsRedactionNotaireId = default(decimal?), decimal? horsRedactionClercId = default(decimal?), decimal? horsRedactionNatureAssociee = default(decimal?), decimal? etatCode = default(decimal?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string))
        {
            // Each argument is stored in the property of the same name without any check, so every
            // combination is accepted. Calling the constructor with no arguments gives an instance
            // whose nullable and string members are all null.
            this.ParapheurId = parapheurId;
            this.SignatureDate = signatureDate;
            // ActeMetaType and SuiteCode keep whatever value the caller passed, including the
            // default for their type when the argument is left out.
            this.ActeMetaType = acteMetaType;
            this.ActeId = acteId;
            this.SuiteCode = suiteCode;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.TaxeNumero = taxeNumero;
            this.HorsRedactionDossierLibelle = horsRedactionDossierLibelle;
            this.HorsRedactionDossierReference = horsRedactionDossierReference;
            this.HorsRedactionActeNature = horsRedactionActeNature;
            this.HorsRedactionActeSousNature = horsRedactionActeSousNature;
            this.HorsRedactionActeLibelle = horsRedactionActeLibelle;
            this.HorsRedactionNotaireId = horsRedactionNotaireId;
            this.HorsRedactionClercId = horsRedactionClercId;
            this.HorsRedactionNatureAssociee = horsRedactionNatureAssociee;
            this.EtatCode = etatCode;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            // The constructor leaves nothing else to initialise, because every member read
            // elsewhere in the class is one of these twenty properties.
            this.RepriseId = repriseId;
        }
        
        /// <summary>
        /// Gets or Sets ParapheurId
        /// </summary>
        [DataMember(Name="parapheurId", EmitDefaultValue=false)]
        public decimal? ParapheurId { get; set; }

        /// <summary>
        /// Gets or Sets SignatureDate
        /// </summary>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Gets or Sets ActeMetaType
        /// </summary>
        [DataMember(Name="acteMetaType", EmitDefaultValue=false)]
        public JsonActeMetaType ActeMetaType { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets SuiteCode
        /// </summary>
        [DataMember(Name="suiteCode", EmitDefaultValue=false)]
        public JsonCodeSuite SuiteCode { get; set; }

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
        /// Gets or Sets TaxeNumero
        /// </summary>
        [DataMember(Name="taxeNumero", EmitDefaultValue=false)]
        public decimal? TaxeNumero { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionDossierLibelle
        /// </summary>
        [DataMember(Name="horsRedactionDossierLibelle", EmitDefaultValue=false)]
        public string HorsRedactionDossierLibelle { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionDossierReference
        /// </summary>
        [DataMember(Name="horsRedactionDossierReference", EmitDefaultValue=false)]
        public string HorsRedactionDossierReference { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionActeNature
        /// </summary>
        [DataMember(Name="horsRedactionActeNature", EmitDefaultValue=false)]
        public decimal? HorsRedactionActeNature { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionActeSousNature
        /// </summary>
        [DataMember(Name="horsRedactionActeSousNature", EmitDefaultValue=false)]
        public decimal? HorsRedactionActeSousNature { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionActeLibelle
        /// </summary>
        [DataMember(Name="horsRedactionActeLibelle", EmitDefaultValue=false)]
        public string HorsRedactionActeLibelle { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionNotaireId
        /// </summary>
        [DataMember(Name="horsRedactionNotaireId", EmitDefaultValue=false)]
        public decimal? HorsRedactionNotaireId { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionClercId
        /// </summary>
        [DataMember(Name="horsRedactionClercId", EmitDefaultValue=false)]
        public decimal? HorsRedactionClercId { get; set; }

        /// <summary>
        /// Gets or Sets HorsRedactionNatureAssociee
        /// </summary>
        [DataMember(Name="horsRedactionNatureAssociee", EmitDefaultValue=false)]
        public decimal? HorsRedactionNatureAssociee { get; set; }

        /// <summary>
        /// Gets or Sets EtatCode
        /// </summary>
        [DataMember(Name="etatCode", EmitDefaultValue=false)]
        public decimal? EtatCode { get; set; }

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
            // Builds a multi-line dump with one "  Name: value" line per property, in declaration
            // order, wrapped in "class JsonParapheur {" and "}". It is meant for reading and
            // logging, not for parsing back.
            var sb = new StringBuilder();
            sb.Append("class JsonParapheur {\n");
            // StringBuilder.Append(object) writes nothing for null, so a missing value shows as
            // "ParapheurId: " followed directly by the newline. Decimals are formatted with the
            // current culture, so 12.5 may appear as "12,5" on some machines.
            sb.Append("  ParapheurId: ").Append(ParapheurId).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            // The two non-primitive members are written through their own ToString, so what
            // appears here depends on how JsonActeMetaType and JsonCodeSuite format themselves.
            sb.Append("  ActeMetaType: ").Append(ActeMetaType).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  SuiteCode: ").Append(SuiteCode).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  TaxeNumero: ").Append(TaxeNumero).Append("\n");
            sb.Append("  HorsRedactionDossierLibelle: ").Append(HorsRedactionDossierLibelle).Append("\n");
            sb.Append("  HorsRedactionDossierReference: ").Append(HorsRedactionDossierReference).Append("\n");
            sb.Append("  HorsRedactionActeNature: ").Append(HorsRedactionActeNature).Append("\n");
            sb.Append("  HorsRedactionActeSousNature: ").Append(HorsRedactionActeSousNature).Append("\n");
            sb.Append("  HorsRedactionActeLibelle: ").Append(HorsRedactionActeLibelle).Append("\n");
            sb.Append("  HorsRedactionNotaireId: ").Append(HorsRedactionNotaireId).Append("\n");
            sb.Append("  HorsRedactionClercId: ").Append(HorsRedactionClercId).Append("\n");
            sb.Append("  HorsRedactionNatureAssociee: ").Append(HorsRedactionNatureAssociee).Append("\n");
            sb.Append("  EtatCode: ").Append(EtatCode).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("}\n");
            // Every line, including the closing brace, ends with "\n" on all platforms rather than
            // Environment.NewLine.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET reads the DataContract and DataMember attributes, so the keys use the
            // camelCase names given there, such as "parapheurId", and members left at null are
            // omitted because EmitDefaultValue is false. Indented formatting makes the output
            // multi-line. The method is virtual, so a subclass can change this output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null for a null argument or for any object that is not a
            // JsonParapheur or a subclass of it, and the typed overload then returns false.
            return this.Equals(input as JsonParapheur);
        }

        /// <summary>
        /// Returns true if JsonParapheur instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonParapheur to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonParapheur input)
        {
            // A null argument is never equal, even when every property of this instance is null as
            // well.
            if (input == null)
                return false;

            // The fields are compared one after another and the && chain stops at the first one
            // that differs. For nullable decimals, == is already true when both sides are null or
            // both hold equal values, so 1.0m and 1.00m compare equal. For strings, both == and
            // Equals compare ordinally and case-sensitively, so "Ab" and "ab" differ. The
            // ActeMetaType and SuiteCode clauses are written differently: after ==, they call
            // Equals directly on this instance's value, with no separate null test.
            return 
                (
                    this.ParapheurId == input.ParapheurId ||
                    (this.ParapheurId != null &&
                    this.ParapheurId.Equals(input.ParapheurId))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.ActeMetaType == input.ActeMetaType ||
                    this.ActeMetaType.Equals(input.ActeMetaType)
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.SuiteCode == input.SuiteCode ||
                    this.SuiteCode.Equals(input.SuiteCode)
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
                    this.TaxeNumero == input.TaxeNumero ||
                    (this.TaxeNumero != null &&
                    this.TaxeNumero.Equals(input.TaxeNumero))
                ) && 
                (
                    this.HorsRedactionDossierLibelle == input.HorsRedactionDossierLibelle ||
                    (this.HorsRedactionDossierLibelle != null &&
                    this.HorsRedactionDossierLibelle.Equals(input.HorsRedactionDossierLibelle))
                ) && 
                (
                    this.HorsRedactionDossierReference == input.HorsRedactionDossierReference ||
                    (this.HorsRedactionDossierReference != null &&
                    this.HorsRedactionDossierReference.Equals(input.HorsRedactionDossierReference))
                ) && 
                (
                    this.HorsRedactionActeNature == input.HorsRedactionActeNature ||
                    (this.HorsRedactionActeNature != null &&
                    this.HorsRedactionActeNature.Equals(input.HorsRedactionActeNature))
                ) && 
                (
                    this.HorsRedactionActeSousNature == input.HorsRedactionActeSousNature ||
                    (this.HorsRedactionActeSousNature != null &&
                    this.HorsRedactionActeSousNature.Equals(input.HorsRedactionActeSousNature))
                ) && 
                (
                    this.HorsRedactionActeLibelle == input.HorsRedactionActeLibelle ||
                    (this.HorsRedactionActeLibelle != null &&
                    this.HorsRedactionActeLibelle.Equals(input.HorsRedactionActeLibelle))
                ) && 
                (
                    this.HorsRedactionNotaireId == input.HorsRedactionNotaireId ||
                    (this.HorsRedactionNotaireId != null &&
                    this.HorsRedactionNotaireId.Equals(input.HorsRedactionNotaireId))
                ) && 
                (
                    this.HorsRedactionClercId == input.HorsRedactionClercId ||
                    (this.HorsRedactionClercId != null &&
                    this.HorsRedactionClercId.Equals(input.HorsRedactionClercId))
                ) && 
                (
                    this.HorsRedactionNatureAssociee == input.HorsRedactionNatureAssociee ||
                    (this.HorsRedactionNatureAssociee != null &&
                    this.HorsRedactionNatureAssociee.Equals(input.HorsRedactionNatureAssociee))
                ) && 
                (
                    this.EtatCode == input.EtatCode ||
                    (this.EtatCode != null &&
                    this.EtatCode.Equals(input.EtatCode))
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
            // Hash arithmetic runs unchecked, so a product that passes int.MaxValue wraps to a
            // negative or smaller number instead of throwing, whatever the project's
            // overflow-checking setting.
            unchecked // Overflow is fine, just wrap
            {
                // Each included field moves the hash forward as hashCode = hashCode * 59 +
                // fieldHash, starting from 41. With only ParapheurId set and both enum-like
                // members hashing to 0, the value goes from 41 to 2419 + h1, then 142721 + 59*h1,
                // then 8420539 + 3481*h1.
                int hashCode = 41;
                // A null field adds nothing and does not multiply the running value, so the same
                // fields count as long as they are null. Because Equals treats two nulls as equal,
                // equal instances skip the same fields and end with the same hash.
                if (this.ParapheurId != null)
                    hashCode = hashCode * 59 + this.ParapheurId.GetHashCode();
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                // ActeMetaType and SuiteCode are folded in unconditionally and without a null
                // test, so they always take part in the hash.
                hashCode = hashCode * 59 + this.ActeMetaType.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                hashCode = hashCode * 59 + this.SuiteCode.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.TaxeNumero != null)
                    hashCode = hashCode * 59 + this.TaxeNumero.GetHashCode();
                // String hashes come from string.GetHashCode, which can differ between processes,
                // so this hash is only good for in-memory lookups and should not be stored.
                if (this.HorsRedactionDossierLibelle != null)
                    hashCode = hashCode * 59 + this.HorsRedactionDossierLibelle.GetHashCode();
                if (this.HorsRedactionDossierReference != null)
                    hashCode = hashCode * 59 + this.HorsRedactionDossierReference.GetHashCode();
                if (this.HorsRedactionActeNature != null)
                    hashCode = hashCode * 59 + this.HorsRedactionActeNature.GetHashCode();
                if (this.HorsRedactionActeSousNature != null)
                    hashCode = hashCode * 59 + this.HorsRedactionActeSousNature.GetHashCode();
                if (this.HorsRedactionActeLibelle != null)
                    hashCode = hashCode * 59 + this.HorsRedactionActeLibelle.GetHashCode();
                if (this.HorsRedactionNotaireId != null)
                    hashCode = hashCode * 59 + this.HorsRedactionNotaireId.GetHashCode();
                if (this.HorsRedactionClercId != null)
                    hashCode = hashCode * 59 + this.HorsRedactionClercId.GetHashCode();
                if (this.HorsRedactionNatureAssociee != null)
                    hashCode = hashCode * 59 + this.HorsRedactionNatureAssociee.GetHashCode();
                if (this.EtatCode != null)
                    hashCode = hashCode * 59 + this.EtatCode.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // The hash reads properties that have public setters, so changing any field of an
                // instance already used as a dictionary key or set element makes it impossible to
                // find again.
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
            // The iterator ends at once, so validation through DataAnnotations never gets a result
            // from this method for JsonParapheur, and any value in any field passes.
            yield break;
        }
    }
}
