/*
 * Holds one product type together with its question and answer lists, two sub-file lists, an acte
 * id, the possible actes and the chosen acte, a user id and a sub-product index, in a form
 * Json.NET can read and write. The DataContract and DataMember attributes map each property to a
 * camelCase JSON key and leave null properties out. The constructor only stores the arguments.
 * Equals, GetHashCode and ToString each read every property in declaration order, and Validate
 * adds no rules.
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
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Objet contenant l&#x27;acte concerné et ses champs
    /// </summary>
    [DataContract]
    public class JsonTypeProduitComplet : IEquatable<JsonTypeProduitComplet>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonTypeProduitComplet" /> class.
        /// </summary>
        /// <param name="TypeProduit">TypeProduit.</param>
        /// <param name="QuestionList">QuestionList.</param>
        /// <param name="ReponseList">ReponseList.</param>
        /// <param name="SousDossierIntervenantList">SousDossierIntervenantList.</param>
        /// <param name="SousDossierImmeubleList">SousDossierImmeubleList.</param>
        /// <param name="ActeId">ActeId.</param>
        /// <param name="ActePossibleList">ActePossibleList.</param>
        /// <param name="Acte">Acte.</param>
        /// <param name="UtilisateurId">UtilisateurId.</param>
        /// <param name="SousProduitIndex">SousProduitIndex.</param>
        public JsonTypeProduitComplet(JsonTypeProduit typeProduit = default(JsonTypeProduit), List<JsonQuestion> questionList = default(List<JsonQuestion>), List<JsonReponse> reponseList = default(List<JsonReponse>), List<JsonSousDossierIntervenant> sousDossierIntervenantList = default(List<JsonSousDossierIntervenant>), List<JsonSousDossierImmeuble> sousDossierImmeubleList = default(List<JsonSousDossierImmeuble>), decimal? acteId = default(decimal?), List<JsonActe> actePossibleList = default(List<JsonActe>), JsonActe acte = default(JsonActe), string utilisateurId = default(string), decimal? sousProduitIndex = default(decimal?))
        {
            // The constructor assigns each argument as given, with no checks. Every parameter
            // defaults to null, so a parameterless call leaves all ten properties null. Lists are
            // kept by reference, so later changes the caller makes to the same list show up here
            // and in Equals and GetHashCode.
            this.TypeProduit = typeProduit;
            this.QuestionList = questionList;
            this.ReponseList = reponseList;
            this.SousDossierIntervenantList = sousDossierIntervenantList;
            this.SousDossierImmeubleList = sousDossierImmeubleList;
            // ActeId is a nullable decimal; null means absent and is left out when serialized.
            this.ActeId = acteId;
            this.ActePossibleList = actePossibleList;
            this.Acte = acte;
            this.UtilisateurId = utilisateurId;
            this.SousProduitIndex = sousProduitIndex;
        }

        /// <summary>
        /// Gets or Sets TypeProduit
        /// </summary>
        [DataMember(Name = "typeProduit", EmitDefaultValue = false)]
        public JsonTypeProduit TypeProduit { get; set; }

        /// <summary>
        /// Gets or Sets QuestionList
        /// </summary>
        [DataMember(Name = "questionList", EmitDefaultValue = false)]
        public List<JsonQuestion> QuestionList { get; set; }

        /// <summary>
        /// Gets or Sets ReponseList
        /// </summary>
        [DataMember(Name = "reponseList", EmitDefaultValue = false)]
        public List<JsonReponse> ReponseList { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierIntervenantList
        /// </summary>
        [DataMember(Name = "sousDossierIntervenantList", EmitDefaultValue = false)]
        public List<JsonSousDossierIntervenant> SousDossierIntervenantList { get; set; }

        /// <summary>
        /// Gets or Sets SousDossierImmeubleList
        /// </summary>
        [DataMember(Name = "sousDossierImmeubleList", EmitDefaultValue = false)]
        public List<JsonSousDossierImmeuble> SousDossierImmeubleList { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name = "acteId", EmitDefaultValue = false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets ActePossibleList
        /// </summary>
        [DataMember(Name = "actePossibleList", EmitDefaultValue = false)]
        public List<JsonActe> ActePossibleList { get; set; }

        /// <summary>
        /// Gets or Sets Acte
        /// </summary>
        [DataMember(Name = "acte", EmitDefaultValue = false)]
        public JsonActe Acte { get; set; }

        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name = "utilisateurId", EmitDefaultValue = false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Gets or Sets SousProduitIndex
        /// </summary>
        [DataMember(Name = "sousProduitIndex", EmitDefaultValue = false)]
        public decimal? SousProduitIndex { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text with one "Name: value" line per property. A null
            // value leaves the text after the colon empty. List properties print what
            // List<T>.ToString returns, which is the type name, not the elements.
            var sb = new StringBuilder();
            sb.Append("class JsonTypeProduitComplet {\n");
            sb.Append("  TypeProduit: ").Append(TypeProduit).Append("\n");
            sb.Append("  QuestionList: ").Append(QuestionList).Append("\n");
            sb.Append("  ReponseList: ").Append(ReponseList).Append("\n");
            sb.Append("  SousDossierIntervenantList: ").Append(SousDossierIntervenantList).Append("\n");
            sb.Append("  SousDossierImmeubleList: ").Append(SousDossierImmeubleList).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  ActePossibleList: ").Append(ActePossibleList).Append("\n");
            sb.Append("  Acte: ").Append(Acte).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  SousProduitIndex: ").Append(SousProduitIndex).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataMember names and EmitDefaultValue = false, so keys come out
            // as typeProduit, questionList and so on, and null properties are omitted. Nested
            // objects are written through their own contracts, and the output is indented.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null input or any other type, so the typed overload
            // then returns false instead of throwing.
            return this.Equals(input as JsonTypeProduitComplet);
        }

        /// <summary>
        /// Returns true if JsonTypeProduitComplet instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonTypeProduitComplet to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonTypeProduitComplet input)
        {
            // A null input is never equal, even to an instance whose properties are all null.
            if (input == null)
                return false;

            // Properties are compared in declaration order, stopping at the first mismatch. A
            // single-valued property matches when both are null, == holds, or this side's Equals
            // says so. A list matches when both refer to the same instance or both are non-null
            // and SequenceEqual holds, which needs equal counts and element-wise Equals in the
            // same order. For example, [a, b] differs from [b, a], and a null list differs from an
            // empty one.
            return 
                (
                    this.TypeProduit == input.TypeProduit ||
                    (this.TypeProduit != null &&
                    this.TypeProduit.Equals(input.TypeProduit))
                ) && 
                (
                    this.QuestionList == input.QuestionList ||
                    this.QuestionList != null &&
                    input.QuestionList != null &&
                    this.QuestionList.SequenceEqual(input.QuestionList)
                ) && 
                (
                    this.ReponseList == input.ReponseList ||
                    this.ReponseList != null &&
                    input.ReponseList != null &&
                    this.ReponseList.SequenceEqual(input.ReponseList)
                ) && 
                (
                    this.SousDossierIntervenantList == input.SousDossierIntervenantList ||
                    this.SousDossierIntervenantList != null &&
                    input.SousDossierIntervenantList != null &&
                    this.SousDossierIntervenantList.SequenceEqual(input.SousDossierIntervenantList)
                ) && 
                (
                    this.SousDossierImmeubleList == input.SousDossierImmeubleList ||
                    this.SousDossierImmeubleList != null &&
                    input.SousDossierImmeubleList != null &&
                    this.SousDossierImmeubleList.SequenceEqual(input.SousDossierImmeubleList)
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.ActePossibleList == input.ActePossibleList ||
                    this.ActePossibleList != null &&
                    input.ActePossibleList != null &&
                    this.ActePossibleList.SequenceEqual(input.ActePossibleList)
                ) && 
                (
                    this.Acte == input.Acte ||
                    (this.Acte != null &&
                    this.Acte.Equals(input.Acte))
                ) && 
                (
                    this.UtilisateurId == input.UtilisateurId ||
                    (this.UtilisateurId != null &&
                    this.UtilisateurId.Equals(input.UtilisateurId))
                ) && 
                (
                    this.SousProduitIndex == input.SousProduitIndex ||
                    (this.SousProduitIndex != null &&
                    this.SousProduitIndex.Equals(input.SousProduitIndex))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block lets the repeated multiply-and-add wrap on overflow instead of
            // throwing, even in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each non-null property is folded in as hashCode * 59 + its
                // hash. With all properties null the result is 41. With only UtilisateurId set and
                // a string hash of 5, it is 41 * 59 + 5 = 2424.
                int hashCode = 41;
                // Null properties are skipped rather than hashed as zero. Reordering these blocks
                // changes every hash value, though not which objects are equal.
                if (this.TypeProduit != null)
                    hashCode = hashCode * 59 + this.TypeProduit.GetHashCode();
                // Lists are folded in through ListHash.Of rather than List<T>.GetHashCode, which
                // depends on the list instance and not its contents, while Equals compares
                // contents.
                if (this.QuestionList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.QuestionList);
                if (this.ReponseList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ReponseList);
                if (this.SousDossierIntervenantList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierIntervenantList);
                if (this.SousDossierImmeubleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.SousDossierImmeubleList);
                // The nullable decimal's own GetHashCode is used; the null check above keeps an
                // absent ActeId from touching the hash.
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.ActePossibleList != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ActePossibleList);
                if (this.Acte != null)
                    hashCode = hashCode * 59 + this.Acte.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.SousProduitIndex != null)
                    hashCode = hashCode * 59 + this.SousProduitIndex.GetHashCode();
                // The accumulated value is returned as is, so equal objects must reach the same
                // value through the same order of folds.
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
            // Validation yields an empty sequence, so every instance passes when checked through
            // IValidatableObject. Because the method is an explicit interface implementation, it
            // can be called only through that interface.
            yield break;
        }
    }
}
