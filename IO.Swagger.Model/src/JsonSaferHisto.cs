/*
 * A data-contract model for one history record. The constructor fills eleven mutable properties.
 * Each DataMember name is the JSON key that Newtonsoft uses, and EmitDefaultValue=false drops
 * members whose value is null. ToString and ToJson render the same fields as text and as indented
 * JSON. Equals and GetHashCode walk the fields in one fixed order, so equal instances produce
 * equal hashes. Validate never reports an error. EtatHisto is the one member that is compared and
 * hashed without a null check.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonSaferHisto
    /// </summary>
    [DataContract]
    public class JsonSaferHisto : IEquatable<JsonSaferHisto>, IValidatableObject
    {
        /// <summary>
        /// Every parameter is optional, so new JsonSaferHisto() yields an instance whose members
        /// are all null or default(JsonEtatHisto). Callers can also fill the properties afterwards
        /// through their setters.
        /// </summary>
        public JsonSaferHisto(decimal? saferHistoId = null, decimal? saferId = null, string saferCode = null, string situationDate = null, string xmlData = null, string msgId = null, string msgPlaneteId = null, string texteExplicatif = null, JsonEtatHisto etatHisto = default(JsonEtatHisto), string retourSafer = null, string libelle = null)
        {
            // Each argument is stored exactly as passed. Nothing here checks format or range, so a
            // string such as SituationDate holds whatever text the caller supplies.
            this.SaferHistoId = saferHistoId;
            this.SaferId = saferId;
            this.SaferCode = saferCode;
            this.SituationDate = situationDate;
            this.XmlData = xmlData;
            this.MsgId = msgId;
            this.MsgPlaneteId = msgPlaneteId;
            this.TexteExplicatif = texteExplicatif;
            this.EtatHisto = etatHisto;
            this.RetourSafer = retourSafer;
            this.Libelle = libelle;
        }
        
        /// <summary>
        /// Gets or Sets SaferHistoId
        /// </summary>
        [DataMember(Name="saferHistoId", EmitDefaultValue=false)]
        public decimal? SaferHistoId { get; set; }

        /// <summary>
        /// Gets or Sets SaferId
        /// </summary>
        [DataMember(Name="saferId", EmitDefaultValue=false)]
        public decimal? SaferId { get; set; }

        /// <summary>
        /// Gets or Sets SaferCode
        /// </summary>
        [DataMember(Name="saferCode", EmitDefaultValue=false)]
        public string SaferCode { get; set; }

        /// <summary>
        /// Gets or Sets SituationDate
        /// </summary>
        [DataMember(Name="situationDate", EmitDefaultValue=false)]
        public string SituationDate { get; set; }

        /// <summary>
        /// Gets or Sets XmlData
        /// </summary>
        [DataMember(Name="xmlData", EmitDefaultValue=false)]
        public string XmlData { get; set; }

        /// <summary>
        /// Gets or Sets MsgId
        /// </summary>
        [DataMember(Name="msgId", EmitDefaultValue=false)]
        public string MsgId { get; set; }

        /// <summary>
        /// Gets or Sets MsgPlaneteId
        /// </summary>
        [DataMember(Name="msgPlaneteId", EmitDefaultValue=false)]
        public string MsgPlaneteId { get; set; }

        /// <summary>
        /// Gets or Sets TexteExplicatif
        /// </summary>
        [DataMember(Name="texteExplicatif", EmitDefaultValue=false)]
        public string TexteExplicatif { get; set; }

        /// <summary>
        /// Gets or Sets EtatHisto
        /// </summary>
        [DataMember(Name="etatHisto", EmitDefaultValue=false)]
        public JsonEtatHisto EtatHisto { get; set; }

        /// <summary>
        /// Gets or Sets RetourSafer
        /// </summary>
        [DataMember(Name="retourSafer", EmitDefaultValue=false)]
        public string RetourSafer { get; set; }

        /// <summary>
        /// Gets or Sets Libelle
        /// </summary>
        [DataMember(Name="libelle", EmitDefaultValue=false)]
        public string Libelle { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member is appended as nothing, so it shows as an empty value after its label,
            // for example "  SaferId: " followed directly by the newline.
            var sb = new StringBuilder();
            sb.Append("class JsonSaferHisto {\n");
            sb.Append("  SaferHistoId: ").Append(SaferHistoId).Append("\n");
            sb.Append("  SaferId: ").Append(SaferId).Append("\n");
            sb.Append("  SaferCode: ").Append(SaferCode).Append("\n");
            sb.Append("  SituationDate: ").Append(SituationDate).Append("\n");
            sb.Append("  XmlData: ").Append(XmlData).Append("\n");
            sb.Append("  MsgId: ").Append(MsgId).Append("\n");
            sb.Append("  MsgPlaneteId: ").Append(MsgPlaneteId).Append("\n");
            sb.Append("  TexteExplicatif: ").Append(TexteExplicatif).Append("\n");
            // This line prints whatever EtatHisto's own ToString returns.
            sb.Append("  EtatHisto: ").Append(EtatHisto).Append("\n");
            sb.Append("  RetourSafer: ").Append(RetourSafer).Append("\n");
            sb.Append("  Libelle: ").Append(Libelle).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract attributes. The output therefore uses the
            // camelCase DataMember names, such as "saferHistoId", includes only members marked
            // DataMember, and leaves out null members.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or an object of another type. The typed
            // overload then returns false, so such comparisons never throw.
            return this.Equals(input as JsonSaferHisto);
        }

        /// <summary>
        /// Returns true if JsonSaferHisto instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSaferHisto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSaferHisto input)
        {
            // A null argument is never equal, even to an instance whose members are all null.
            if (input == null)
                return false;

            // Each clause holds when == matches first: both null, equal nullable decimals, or
            // equal strings. It otherwise falls back to Equals on a non-null left side. For
            // example, SaferHistoId 5 against null fails both branches, and the && chain stops at
            // that first mismatch. String comparison is ordinal and case-sensitive, so "ABC" and
            // "abc" differ. EtatHisto is compared through == and then EtatHisto.Equals, with no
            // null check before the call.
            return 
                (
                    this.SaferHistoId == input.SaferHistoId ||
                    (this.SaferHistoId != null &&
                    this.SaferHistoId.Equals(input.SaferHistoId))
                ) && 
                (
                    this.SaferId == input.SaferId ||
                    (this.SaferId != null &&
                    this.SaferId.Equals(input.SaferId))
                ) && 
                (
                    this.SaferCode == input.SaferCode ||
                    (this.SaferCode != null &&
                    this.SaferCode.Equals(input.SaferCode))
                ) && 
                (
                    this.SituationDate == input.SituationDate ||
                    (this.SituationDate != null &&
                    this.SituationDate.Equals(input.SituationDate))
                ) && 
                (
                    this.XmlData == input.XmlData ||
                    (this.XmlData != null &&
                    this.XmlData.Equals(input.XmlData))
                ) && 
                (
                    this.MsgId == input.MsgId ||
                    (this.MsgId != null &&
                    this.MsgId.Equals(input.MsgId))
                ) && 
                (
                    this.MsgPlaneteId == input.MsgPlaneteId ||
                    (this.MsgPlaneteId != null &&
                    this.MsgPlaneteId.Equals(input.MsgPlaneteId))
                ) && 
                (
                    this.TexteExplicatif == input.TexteExplicatif ||
                    (this.TexteExplicatif != null &&
                    this.TexteExplicatif.Equals(input.TexteExplicatif))
                ) && 
                (
                    this.EtatHisto == input.EtatHisto ||
                    this.EtatHisto.Equals(input.EtatHisto)
                ) && 
                (
                    this.RetourSafer == input.RetourSafer ||
                    (this.RetourSafer != null &&
                    this.RetourSafer.Equals(input.RetourSafer))
                ) && 
                (
                    this.Libelle == input.Libelle ||
                    (this.Libelle != null &&
                    this.Libelle.Equals(input.Libelle))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The seed 41 and the multiplier 59 mix the fields in declaration order. Reordering or
            // adding a step changes every hash value.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: when every member except EtatHisto is null, the loop steps all
                // skip and the result is 41 * 59 + EtatHisto.GetHashCode(), that is 2419 plus that
                // value.
                int hashCode = 41;
                // A null member adds nothing to the hash, which matches Equals, where two null
                // members count as equal.
                if (this.SaferHistoId != null)
                    hashCode = hashCode * 59 + this.SaferHistoId.GetHashCode();
                if (this.SaferId != null)
                    hashCode = hashCode * 59 + this.SaferId.GetHashCode();
                if (this.SaferCode != null)
                    hashCode = hashCode * 59 + this.SaferCode.GetHashCode();
                if (this.SituationDate != null)
                    hashCode = hashCode * 59 + this.SituationDate.GetHashCode();
                if (this.XmlData != null)
                    hashCode = hashCode * 59 + this.XmlData.GetHashCode();
                if (this.MsgId != null)
                    hashCode = hashCode * 59 + this.MsgId.GetHashCode();
                if (this.MsgPlaneteId != null)
                    hashCode = hashCode * 59 + this.MsgPlaneteId.GetHashCode();
                if (this.TexteExplicatif != null)
                    hashCode = hashCode * 59 + this.TexteExplicatif.GetHashCode();
                // This step has no null guard, matching how Equals treats EtatHisto. Any member
                // added to Equals needs a matching step here, or equal objects could hash
                // differently.
                hashCode = hashCode * 59 + this.EtatHisto.GetHashCode();
                if (this.RetourSafer != null)
                    hashCode = hashCode * 59 + this.RetourSafer.GetHashCode();
                if (this.Libelle != null)
                    hashCode = hashCode * 59 + this.Libelle.GetHashCode();
                // The result may be negative because of the unchecked wrap. Use it only for
                // bucketing, not as an identifier.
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
            // The iterator yields an empty sequence, so a DataAnnotations validator gets no
            // object-level errors from this class whatever the member values are.
            yield break;
        }
    }
}
