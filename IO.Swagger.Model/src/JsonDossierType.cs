/*
 * Holds a dossier payload for JSON exchange: it extends JsonFicheType with eleven members of its
 * own, namely typed parts, the list of edition types, three typed lists, a free-form list and
 * untyped object slots. The constructor passes the shared fiche arguments up to the base and keeps
 * the rest here. Equality, hashing and the text form all start from the base result and then fold
 * in this class's members, so the base part and these members must both match for two instances to
 * be equal. Lists are compared element by element in order, while the other members use their own
 * Equals.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Entity representing an Fiche
    /// </summary>
    [DataContract]
    public class JsonDossierType : JsonFicheType, IEquatable<JsonDossierType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDossierType" /> class.
        /// </summary>
        /// <param name="type">Liste des types d&#39;édition liés à un acte..</param>
        /// <param name="dossierRattachement">dossierRattachement.</param>
        /// <param name="parties">parties.</param>
        /// <param name="intervenants">intervenants.</param>
        /// <param name="biens">biens.</param>
        /// <param name="finance">finance.</param>
        /// <param name="detailsMutation">detailsMutation.</param>
        /// <param name="document">document.</param>
        /// <param name="documentActe">documentActe.</param>
        /// <param name="donneeComplementaire">donneeComplementaire.</param>
        /// <param name="delimiterAndAny">delimiterAndAny.</param>
        /// <param name="idPartenaire">idPartenaire.</param>
        /// <param name="identifiantMetier">identifiantMetier.</param>
        /// <param name="dateCreation">dateCreation.</param>
        /// <param name="dateModification">dateModification.</param>
        /// <param name="intitule">intitule.</param>
        /// <param name="commentaires">commentaires.</param>
        /// <param name="finalite">finalite.</param>
        /// <param name="id">id.</param>
        public JsonDossierType(List<JsonEnumTypeDossier> type = default(List<JsonEnumTypeDossier>), object dossierRattachement = default(object), JsonParties parties = default(JsonParties), object intervenants = default(object), JsonBiens biens = default(JsonBiens), JsonFinanceType finance = default(JsonFinanceType), JsonDetailsMutationType detailsMutation = default(JsonDetailsMutationType), List<JsonDocumentSimpleType> document = default(List<JsonDocumentSimpleType>), List<JsonDocumentActeType> documentActe = default(List<JsonDocumentActeType>), List<JsonDonneeComplementaireType> donneeComplementaire = default(List<JsonDonneeComplementaireType>), List<object> delimiterAndAny = default(List<object>), string idPartenaire = default(string), object identifiantMetier = default(object), decimal? dateCreation = default(decimal?), decimal? dateModification = default(decimal?), object intitule = default(object), List<JsonCommentaires> commentaires = default(List<JsonCommentaires>), List<JsonFinalite> finalite = default(List<JsonFinalite>), string id = default(string)) : base(identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // The base part takes the arguments that JsonFicheType declares; the members
            // declared in this class are assigned here.
            Type = type;
            // Every argument defaults to null, and no value is checked or copied. List arguments
            // are stored as the caller's references, so later changes to those lists show through
            // this instance and change its equality and hash.
            DossierRattachement = dossierRattachement;
            Parties = parties;
            Intervenants = intervenants;
            Biens = biens;
            Finance = finance;
            DetailsMutation = detailsMutation;
            Document = document;
            DocumentActe = documentActe;
            DonneeComplementaire = donneeComplementaire;
            DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Liste des types d&#39;édition liés à un acte.
        /// </summary>
        /// <value>Liste des types d&#39;édition liés à un acte.</value>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public List<JsonEnumTypeDossier> Type { get; set; }

        /// <summary>
        /// Gets or Sets DossierRattachement
        /// </summary>
        [DataMember(Name = "dossierRattachement", EmitDefaultValue = false)]
        public object DossierRattachement { get; set; }

        /// <summary>
        /// Gets or Sets Parties
        /// </summary>
        [DataMember(Name = "parties", EmitDefaultValue = false)]
        public JsonParties Parties { get; set; }

        /// <summary>
        /// Gets or Sets Intervenants
        /// </summary>
        [DataMember(Name = "intervenants", EmitDefaultValue = false)]
        public object Intervenants { get; set; }

        /// <summary>
        /// Gets or Sets Biens
        /// </summary>
        [DataMember(Name = "biens", EmitDefaultValue = false)]
        public JsonBiens Biens { get; set; }

        /// <summary>
        /// Gets or Sets Finance
        /// </summary>
        [DataMember(Name = "finance", EmitDefaultValue = false)]
        public JsonFinanceType Finance { get; set; }

        /// <summary>
        /// Gets or Sets DetailsMutation
        /// </summary>
        [DataMember(Name = "detailsMutation", EmitDefaultValue = false)]
        public JsonDetailsMutationType DetailsMutation { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name = "document", EmitDefaultValue = false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Gets or Sets DocumentActe
        /// </summary>
        [DataMember(Name = "documentActe", EmitDefaultValue = false)]
        public List<JsonDocumentActeType> DocumentActe { get; set; }

        /// <summary>
        /// Gets or Sets DonneeComplementaire
        /// </summary>
        [DataMember(Name = "donneeComplementaire", EmitDefaultValue = false)]
        public List<JsonDonneeComplementaireType> DonneeComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name = "delimiterAndAny", EmitDefaultValue = false)]
        public List<object> DelimiterAndAny { get; set; }    

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds multi-line debug text. A null member appends nothing after its label. A list
            // member prints the list type name rather than its elements, because List<T> does not
            // override ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonDossierType {\n");
            // Each newline in the base text becomes a newline plus two spaces, so the base block
            // sits indented under this class's header; for example, "a\nb" is written as "  a\n
            // b".
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            // The object-typed slots print whatever ToString their runtime value provides.
            sb.Append("  DossierRattachement: ").Append(DossierRattachement).Append("\n");
            sb.Append("  Parties: ").Append(Parties).Append("\n");
            sb.Append("  Intervenants: ").Append(Intervenants).Append("\n");
            sb.Append("  Biens: ").Append(Biens).Append("\n");
            sb.Append("  Finance: ").Append(Finance).Append("\n");
            sb.Append("  DetailsMutation: ").Append(DetailsMutation).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
            sb.Append("  DocumentActe: ").Append(DocumentActe).Append("\n");
            sb.Append("  DonneeComplementaire: ").Append(DonneeComplementaire).Append("\n");
            sb.Append("  DelimiterAndAny: ").Append(DelimiterAndAny).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Newtonsoft reads the DataContract and DataMember attributes, so JSON names follow
            // the Name values such as "dossierRattachement". Because EmitDefaultValue is false,
            // null members are left out of the output instead of being written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for anything that is not a JsonDossierType or a subclass of
            // it, and the typed overload then reports that as not equal.
            return this.Equals(input as JsonDossierType);
        }

        /// <summary>
        /// Returns true if JsonDossierType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDossierType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDossierType input)
        {
            // A null argument is never equal, and returning here keeps the member reads below from
            // dereferencing null.
            if (input == null)
                return false;

            // The base comparison must succeed before any member here counts. For a list member,
            // the == check accepts the same reference or both null; otherwise both lists must be
            // non-null and SequenceEqual must find the same count and equal elements in the same
            // order. So [A, B] differs from [B, A], and a null list differs from an empty one.
            // Other members pass on == or, when this side is non-null, on its Equals; a null here
            // against a non-null there is unequal.
            return base.Equals(input) && 
                (
                    this.Type == input.Type ||
                    this.Type != null &&
                    input.Type != null &&
                    this.Type.SequenceEqual(input.Type)
                ) && base.Equals(input) && 
                (
                    this.DossierRattachement == input.DossierRattachement ||
                    (this.DossierRattachement != null &&
                    this.DossierRattachement.Equals(input.DossierRattachement))
                ) && base.Equals(input) && 
                (
                    this.Parties == input.Parties ||
                    (this.Parties != null &&
                    this.Parties.Equals(input.Parties))
                ) && base.Equals(input) && 
                (
                    this.Intervenants == input.Intervenants ||
                    (this.Intervenants != null &&
                    this.Intervenants.Equals(input.Intervenants))
                ) && base.Equals(input) && 
                (
                    this.Biens == input.Biens ||
                    (this.Biens != null &&
                    this.Biens.Equals(input.Biens))
                ) && base.Equals(input) && 
                (
                    this.Finance == input.Finance ||
                    (this.Finance != null &&
                    this.Finance.Equals(input.Finance))
                ) && base.Equals(input) && 
                (
                    this.DetailsMutation == input.DetailsMutation ||
                    (this.DetailsMutation != null &&
                    this.DetailsMutation.Equals(input.DetailsMutation))
                ) && base.Equals(input) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && base.Equals(input) && 
                (
                    this.DocumentActe == input.DocumentActe ||
                    this.DocumentActe != null &&
                    input.DocumentActe != null &&
                    this.DocumentActe.SequenceEqual(input.DocumentActe)
                ) && base.Equals(input) && 
                (
                    this.DonneeComplementaire == input.DonneeComplementaire ||
                    this.DonneeComplementaire != null &&
                    input.DonneeComplementaire != null &&
                    this.DonneeComplementaire.SequenceEqual(input.DonneeComplementaire)
                ) && base.Equals(input) && 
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
                // Seeds from the base hash so that fiche-level data takes part. Then, in a fixed
                // order, each non-null member multiplies the running value by 59 and adds its own
                // hash. The int arithmetic wraps on overflow unless the build turns on checked
                // arithmetic.
                int hashCode = base.GetHashCode();
                // For example, with a base hash of 7, Type hashing to 3, Parties to 5 and every
                // other member null, the result is (7*59+3)*59+5 = 24549. Lists go through
                // ListHash.Of rather than their own GetHashCode, because List<T> keeps the
                // reference-based object hash. For hash-based collections to agree with Equals,
                // ListHash.Of has to give equal values for lists that SequenceEqual treats as
                // equal.
                if (this.Type != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Type);
                // Object-typed slots hash by whatever runtime type they hold, which matches the
                // virtual Equals used for them in the comparison.
                if (this.DossierRattachement != null)
                    hashCode = hashCode * 59 + this.DossierRattachement.GetHashCode();
                if (this.Parties != null)
                    hashCode = hashCode * 59 + this.Parties.GetHashCode();
                if (this.Intervenants != null)
                    hashCode = hashCode * 59 + this.Intervenants.GetHashCode();
                if (this.Biens != null)
                    hashCode = hashCode * 59 + this.Biens.GetHashCode();
                if (this.Finance != null)
                    hashCode = hashCode * 59 + this.Finance.GetHashCode();
                if (this.DetailsMutation != null)
                    hashCode = hashCode * 59 + this.DetailsMutation.GetHashCode();
                // Document, DocumentActe and DonneeComplementaire hash through ListHash.Of in the
                // same way as Type.
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DocumentActe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DocumentActe);
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                // A null member leaves the running value unchanged instead of adding zero. Two
                // instances that each set a different single member with the same hash therefore
                // collide, and Equals still tells them apart.
                return hashCode;
        }
    }
}
