/*
 * Groups eight optional parts (four lists, three nested objects and a comment string) into one
 * serializable data object. The constructor only stores the values passed in. JSON output goes
 * through Newtonsoft.Json under the DataMember names, and ToString gives one line per property for
 * reading. Equals and GetHashCode go over the same eight properties in the same order: lists are
 * compared by their items, and the other properties by their own Equals. Nothing checks the
 * values.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Description d&#39;un bien
    /// </summary>
    [DataContract]
    public class JsonBienMutationType : IEquatable<JsonBienMutationType>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonBienMutationType" /> class.
        /// </summary>
        /// <param name="immeubleLot">immeubleLot.</param>
        /// <param name="informationsVendeurs">informationsVendeurs.</param>
        /// <param name="informationsAcquereurs">informationsAcquereurs.</param>
        /// <param name="detailsVEFA">detailsVEFA.</param>
        /// <param name="document">document.</param>
        /// <param name="commentaires">commentaires.</param>
        /// <param name="donneeComplementaire">donneeComplementaire.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        public JsonBienMutationType(List<JsonImmeubleLot> immeubleLot = default(List<JsonImmeubleLot>), JsonInformationsVendeurs informationsVendeurs = default(JsonInformationsVendeurs), JsonInformationsAcquereurs informationsAcquereurs = default(JsonInformationsAcquereurs), JsonDetailsVEFAType detailsVEFA = default(JsonDetailsVEFAType), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>), string commentaires = default(string), List<JsonDonneeComplementaireType> donneeComplementaire = default(List<JsonDonneeComplementaireType>), List<object> delimiterAndAny = default(List<object>))
        {
            // Each argument is stored as given, so the lists are the caller's own instances, not
            // copies; later changes to them show through this object, its equality and its hash.
            // Every parameter defaults to null, which leaves that property unset.
            ImmeubleLot = immeubleLot;
            InformationsVendeurs = informationsVendeurs;
            InformationsAcquereurs = informationsAcquereurs;
            DetailsVEFA = detailsVEFA;
            Document = document;
            Commentaires = commentaires;
            DonneeComplementaire = donneeComplementaire;
            DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets ImmeubleLot
        /// </summary>
        [DataMember(Name="immeubleLot", EmitDefaultValue=false)]
        public List<JsonImmeubleLot> ImmeubleLot { get; set; }

        /// <summary>
        /// Gets or Sets InformationsVendeurs
        /// </summary>
        [DataMember(Name="informationsVendeurs", EmitDefaultValue=false)]
        public JsonInformationsVendeurs InformationsVendeurs { get; set; }

        /// <summary>
        /// Gets or Sets InformationsAcquereurs
        /// </summary>
        [DataMember(Name="informationsAcquereurs", EmitDefaultValue=false)]
        public JsonInformationsAcquereurs InformationsAcquereurs { get; set; }

        /// <summary>
        /// Gets or Sets DetailsVEFA
        /// </summary>
        [DataMember(Name="detailsVEFA", EmitDefaultValue=false)]
        public JsonDetailsVEFAType DetailsVEFA { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public string Commentaires { get; set; }

        /// <summary>
        /// Gets or Sets DonneeComplementaire
        /// </summary>
        [DataMember(Name="donneeComplementaire", EmitDefaultValue=false)]
        public List<JsonDonneeComplementaireType> DonneeComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property goes through StringBuilder.Append(object), which writes nothing for
            // null and otherwise calls ToString. For a List that gives the list's type name rather
            // than its items, so two objects with different items can print the same text.
            var sb = new StringBuilder();
            sb.Append("class JsonBienMutationType {\n");
            sb.Append("  ImmeubleLot: ").Append(ImmeubleLot).Append("\n");
            sb.Append("  InformationsVendeurs: ").Append(InformationsVendeurs).Append("\n");
            sb.Append("  InformationsAcquereurs: ").Append(InformationsAcquereurs).Append("\n");
            sb.Append("  DetailsVEFA: ").Append(DetailsVEFA).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("  DonneeComplementaire: ").Append(DonneeComplementaire).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The class carries DataContract, so only DataMember properties are written, under
            // their lower-case names. EmitDefaultValue false leaves null properties out, so an
            // object built with no arguments serializes to an empty JSON object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or one of another type. The typed Equals
            // then returns false, so such inputs never compare equal.
            return this.Equals(input as JsonBienMutationType);
        }

        /// <summary>
        /// Returns true if JsonBienMutationType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonBienMutationType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonBienMutationType input)
        {
            // A null input is unequal even when every property of this object is null.
            if (input == null)
                return false;

            // Every property must match, checked in declaration order and stopping at the first
            // mismatch. The first test of each pair passes when both sides are null or the same
            // instance. Lists then need both sides non-null and SequenceEqual, which needs the
            // same count and pairwise-equal items in the same order, so [a, b] differs from [b, a]
            // and an empty list differs from null. The other properties use this side's Equals
            // when it is non-null. For Commentaires, string == already compares text, so equal
            // comments pass the first test.
            return 
                (
                    this.ImmeubleLot == input.ImmeubleLot ||
                    this.ImmeubleLot != null &&
                    input.ImmeubleLot != null &&
                    this.ImmeubleLot.SequenceEqual(input.ImmeubleLot)
                ) && 
                (
                    this.InformationsVendeurs == input.InformationsVendeurs ||
                    (this.InformationsVendeurs != null &&
                    this.InformationsVendeurs.Equals(input.InformationsVendeurs))
                ) && 
                (
                    this.InformationsAcquereurs == input.InformationsAcquereurs ||
                    (this.InformationsAcquereurs != null &&
                    this.InformationsAcquereurs.Equals(input.InformationsAcquereurs))
                ) && 
                (
                    this.DetailsVEFA == input.DetailsVEFA ||
                    (this.DetailsVEFA != null &&
                    this.DetailsVEFA.Equals(input.DetailsVEFA))
                ) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
                ) && 
                (
                    this.DonneeComplementaire == input.DonneeComplementaire ||
                    this.DonneeComplementaire != null &&
                    input.DonneeComplementaire != null &&
                    this.DonneeComplementaire.SequenceEqual(input.DonneeComplementaire)
                ) && 
                (
                    this.DelimiterAndAny == input.DelimiterAndAny ||
                    this.DelimiterAndAny != null &&
                    input.DelimiterAndAny != null &&
                    this.DelimiterAndAny.SequenceEqual(input.DelimiterAndAny)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Repeated multiplying by 59 leaves the int range after a few non-null properties;
            // unchecked keeps that from throwing even when the build turns on overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 is the hash of an object with every property null. Each non-null
                // property then sets hash = hash * 59 + part, so the order of these steps fixes
                // the result. Example: with only Commentaires set and its hash h, the result is 41
                // * 59 + h = 2419 + h.
                int hashCode = 41;
                // A null property is skipped rather than added as zero, so it leaves the running
                // value unmultiplied. The list properties contribute the value ListHash.Of returns
                // for them instead of the list's own GetHashCode.
                if (this.ImmeubleLot != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ImmeubleLot);
                if (this.InformationsVendeurs != null)
                    hashCode = hashCode * 59 + this.InformationsVendeurs.GetHashCode();
                if (this.InformationsAcquereurs != null)
                    hashCode = hashCode * 59 + this.InformationsAcquereurs.GetHashCode();
                if (this.DetailsVEFA != null)
                    hashCode = hashCode * 59 + this.DetailsVEFA.GetHashCode();
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.Commentaires != null)
                    hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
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
            // The iterator yields nothing, so validation through IValidatableObject reports no
            // errors whatever the properties hold, all-null included. As an explicit
            // implementation, it can be reached only through an IValidatableObject reference.
            yield break;
        }
    }
}
