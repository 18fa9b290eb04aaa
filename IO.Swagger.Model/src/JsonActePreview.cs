using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// acte BO à previsionnelle court
    /// </summary>
    [DataContract]
    public partial class JsonActePreview : IEquatable<JsonActePreview>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActePreview" /> class.
        /// </summary>
        /// <param name="acteId">uuid de l&#x27;acte, type numérique (required).</param>
        /// <param name="numeroDossier">index alphanumérique du dossier (required).</param>
        /// <param name="ouvertureDate">date d&#39;ouverture du dossier - type UUID (required).</param>
        /// <param name="signatureDate">date d&#39;envoi des FE ou de la vente.</param>
        /// <param name="previsionnelleDate">Date previsionelle formalisation / signature  (required).</param>
        /// <param name="situation">situation (required).</param>
        /// <param name="repertoireNumero">index alphanumérique du répertoire de la formalité.</param>
        /// <param name="natureLibelle">libellé de la nature.</param>
        /// <param name="signatureType">signatureType .</param>
        /// <param name="capital">montant formalité - nullable.</param>
        /// <param name="qualitePersonne">typePersonneLibelle.</param>
        /// <param name="qualiteImmeuble">libellé de l&#x27;immeuble.</param>
        public JsonActePreview(decimal? acteId = default(decimal?), decimal? numeroDossier = default(decimal?), string ouvertureDate = default(string), string signatureDate = default(string), string previsionnelleDate = default(string), JsonSituation situation = default(JsonSituation), decimal? repertoireNumero = default(decimal?), string natureLibelle = default(string), JsonSignatureType signatureType = default(JsonSignatureType), decimal? capital = default(decimal?), string qualitePersonne = default(string), string qualiteImmeuble = default(string))
        {
            // Every argument defaults to null, including those documented as required. The
            // constructor checks none of them and stores each as given.
            this.ActeId = acteId;
            this.NumeroDossier = numeroDossier;
            this.OuvertureDate = ouvertureDate;
            this.SignatureDate = signatureDate;
            this.PrevisionnelleDate = previsionnelleDate;
            this.Situation = situation;
            this.RepertoireNumero = repertoireNumero;
            this.NatureLibelle = natureLibelle;
            this.SignatureType = signatureType;
            this.Capital = capital;
            this.QualitePersonne = qualitePersonne;
            this.QualiteImmeuble = qualiteImmeuble;
        }
        
        /// <summary>
        /// uuid de l&#x27;acte, type numérique
        /// </summary>
        /// <value>uuid de l&#x27;acte, type numérique</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// index alphanumérique du dossier
        /// </summary>
        /// <value>index alphanumérique du dossier</value>
        [DataMember(Name="numeroDossier", EmitDefaultValue=false)]
        public decimal? NumeroDossier { get; set; }

        /// <summary>
        /// date d&#39;ouverture du dossier - type UUID
        /// </summary>
        /// <value>date d&#39;ouverture du dossier - type UUID</value>
        [DataMember(Name="ouvertureDate", EmitDefaultValue=false)]
        public string OuvertureDate { get; set; }

        /// <summary>
        /// date d&#39;envoi des FE ou de la vente
        /// </summary>
        /// <value>date d&#39;envoi des FE ou de la vente</value>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Date previsionelle formalisation / signature 
        /// </summary>
        /// <value>Date previsionelle formalisation / signature </value>
        [DataMember(Name="previsionnelleDate", EmitDefaultValue=false)]
        public string PrevisionnelleDate { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituation Situation { get; set; }

        /// <summary>
        /// index alphanumérique du répertoire de la formalité
        /// </summary>
        /// <value>index alphanumérique du répertoire de la formalité</value>
        [DataMember(Name="repertoireNumero", EmitDefaultValue=false)]
        public decimal? RepertoireNumero { get; set; }

        /// <summary>
        /// libellé de la nature
        /// </summary>
        /// <value>libellé de la nature</value>
        [DataMember(Name="natureLibelle", EmitDefaultValue=false)]
        public string NatureLibelle { get; set; }

        /// <summary>
        /// Gets or Sets SignatureType
        /// </summary>
        [DataMember(Name="signatureType", EmitDefaultValue=false)]
        public JsonSignatureType SignatureType { get; set; }

        /// <summary>
        /// montant formalité - nullable
        /// </summary>
        /// <value>montant formalité - nullable</value>
        [DataMember(Name="capital", EmitDefaultValue=false)]
        public decimal? Capital { get; set; }

        /// <summary>
        /// typePersonneLibelle
        /// </summary>
        /// <value>typePersonneLibelle</value>
        [DataMember(Name="qualitePersonne", EmitDefaultValue=false)]
        public string QualitePersonne { get; set; }

        /// <summary>
        /// libellé de l&#x27;immeuble
        /// </summary>
        /// <value>libellé de l&#x27;immeuble</value>
        [DataMember(Name="qualiteImmeuble", EmitDefaultValue=false)]
        public string QualiteImmeuble { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Append(object) writes nothing for a null field, so a null shows as an empty value
            // after the colon, not as "null".
            var sb = new StringBuilder();
            sb.Append("class JsonActePreview {\n");
            // Decimal values go through their ToString, which follows the current culture: 1234.5
            // prints as "1234,5" under a French culture. The text is for reading, not for parsing
            // back.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  NumeroDossier: ").Append(NumeroDossier).Append("\n");
            sb.Append("  OuvertureDate: ").Append(OuvertureDate).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  PrevisionnelleDate: ").Append(PrevisionnelleDate).Append("\n");
            // Situation and SignatureType print whatever their own ToString returns.
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  RepertoireNumero: ").Append(RepertoireNumero).Append("\n");
            sb.Append("  NatureLibelle: ").Append(NatureLibelle).Append("\n");
            sb.Append("  SignatureType: ").Append(SignatureType).Append("\n");
            sb.Append("  Capital: ").Append(Capital).Append("\n");
            sb.Append("  QualitePersonne: ").Append(QualitePersonne).Append("\n");
            sb.Append("  QualiteImmeuble: ").Append(QualiteImmeuble).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes, so keys take the
            // camelCase names set there. With EmitDefaultValue false, null properties are left
            // out. A Capital of 0 is still written, since only null is the default of decimal?.
            // Dates stay strings and are written unchanged.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null or for an object of another type, and the typed
            // overload then answers false.
            return this.Equals(input as JsonActePreview);
        }

        /// <summary>
        /// Returns true if JsonActePreview instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActePreview to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActePreview input)
        {
            // A null argument is never equal, even to an instance whose fields are all null.
            if (input == null)
                return false;

            // Each field matches when both sides are null, or when this side is non-null and
            // Equals the other, so a null field equals only a null field. Strings compare
            // ordinally and case-sensitively, so "Vente" and "vente" differ. Decimals compare by
            // value regardless of scale, so 1.0 equals 1.00.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.NumeroDossier == input.NumeroDossier ||
                    (this.NumeroDossier != null &&
                    this.NumeroDossier.Equals(input.NumeroDossier))
                ) && 
                (
                    this.OuvertureDate == input.OuvertureDate ||
                    (this.OuvertureDate != null &&
                    this.OuvertureDate.Equals(input.OuvertureDate))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.PrevisionnelleDate == input.PrevisionnelleDate ||
                    (this.PrevisionnelleDate != null &&
                    this.PrevisionnelleDate.Equals(input.PrevisionnelleDate))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.RepertoireNumero == input.RepertoireNumero ||
                    (this.RepertoireNumero != null &&
                    this.RepertoireNumero.Equals(input.RepertoireNumero))
                ) && 
                (
                    this.NatureLibelle == input.NatureLibelle ||
                    (this.NatureLibelle != null &&
                    this.NatureLibelle.Equals(input.NatureLibelle))
                ) && 
                (
                    this.SignatureType == input.SignatureType ||
                    (this.SignatureType != null &&
                    this.SignatureType.Equals(input.SignatureType))
                ) && 
                (
                    this.Capital == input.Capital ||
                    (this.Capital != null &&
                    this.Capital.Equals(input.Capital))
                ) && 
                (
                    this.QualitePersonne == input.QualitePersonne ||
                    (this.QualitePersonne != null &&
                    this.QualitePersonne.Equals(input.QualitePersonne))
                ) && 
                (
                    this.QualiteImmeuble == input.QualiteImmeuble ||
                    (this.QualiteImmeuble != null &&
                    this.QualiteImmeuble.Equals(input.QualiteImmeuble))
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
                // The hash starts at 41 and folds in each non-null field as hash * 59 + fieldHash,
                // in declaration order. With only ActeId set, to a value hashing to h, the result
                // is 41 * 59 + h = 2419 + h. Adding NumeroDossier with hash k gives (2419 + h) *
                // 59 + k. Null fields are skipped rather than counted as zero.
                int hashCode = 41;
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.NumeroDossier != null)
                    hashCode = hashCode * 59 + this.NumeroDossier.GetHashCode();
                if (this.OuvertureDate != null)
                    hashCode = hashCode * 59 + this.OuvertureDate.GetHashCode();
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                if (this.PrevisionnelleDate != null)
                    hashCode = hashCode * 59 + this.PrevisionnelleDate.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.RepertoireNumero != null)
                    hashCode = hashCode * 59 + this.RepertoireNumero.GetHashCode();
                if (this.NatureLibelle != null)
                    hashCode = hashCode * 59 + this.NatureLibelle.GetHashCode();
                if (this.SignatureType != null)
                    hashCode = hashCode * 59 + this.SignatureType.GetHashCode();
                if (this.Capital != null)
                    hashCode = hashCode * 59 + this.Capital.GetHashCode();
                if (this.QualitePersonne != null)
                    hashCode = hashCode * 59 + this.QualitePersonne.GetHashCode();
                if (this.QualiteImmeuble != null)
                    hashCode = hashCode * 59 + this.QualiteImmeuble.GetHashCode();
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
            // Yields no results, so every instance passes DataAnnotations validation whatever
            // fields are null. The properties carry no validation attributes of their own.
            yield break;
        }
    }

}
