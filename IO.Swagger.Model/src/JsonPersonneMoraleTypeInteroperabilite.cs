/*
 * Holds a set of nested model objects and lists and adds them to the members of JsonFicheType,
 * whose constructor receives the shared arguments such as id, partner id and dates. Its members
 * exchange data as JSON through their DataMember names. ToString nests the base part's text dump
 * inside its own. ToJson serializes the whole object with Newtonsoft.Json. Equals and GetHashCode
 * combine the base part's results with a field-by-field comparison and hash of this class's eleven
 * members, so the base part must match for two instances to be equal.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonPersonneMoraleTypeInteroperabilite
    /// </summary>
    [DataContract]
    public class JsonPersonneMoraleTypeInteroperabilite : JsonFicheType,  IEquatable<JsonPersonneMoraleTypeInteroperabilite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMoraleTypeInteroperabilite" /> class.
        /// </summary>
        /// <param name="identite">Identite.</param>
        /// <param name="situation">Situation.</param>
        /// <param name="associes">Associes.</param>
        /// <param name="representants">Representants.</param>
        /// <param name="pouvoirs">Pouvoirs.</param>
        /// <param name="statuts">Statuts.</param>
        /// <param name="releveIdentiteBancaire">ReleveIdentiteBancaire.</param>
        /// <param name="document">Document.</param>
        /// <param name="documentActe">DocumentActe.</param>
        /// <param name="donneeComplementaire">DonneeComplementaire.</param>
        /// <param name="delimiterAndAny">DelimiterAndAny.</param>
        /// <param name="idPartenaire">IdPartenaire.</param>
        /// <param name="identifiantMetier">IdentifiantMetier.</param>
        /// <param name="dateCreation">DateCreation.</param>
        /// <param name="dateModification">DateModification.</param>
        /// <param name="intitule">Intitule.</param>
        /// <param name="commentaires">Commentaires.</param>
        /// <param name="finalite">Finalite.</param>
        /// <param name="id">Id.</param>
        public JsonPersonneMoraleTypeInteroperabilite(JsonIdentitePersonneMoraleType identite = null, JsonSituationPersonneMoraleType situation = null, JsonAssocies associes = null, Object representants = null, Object pouvoirs = null, JsonStatuts statuts = null, List<JsonReleveIdentiteBancaireType> releveIdentiteBancaire = null, List<JsonDocumentSimpleType> document = null, List<JsonDocumentActeType> documentActe = null, List<JsonDonneeComplementaireType> donneeComplementaire = null, List<Object> delimiterAndAny = null, string idPartenaire = null, Object identifiantMetier = null, decimal? dateCreation = null, decimal? dateModification = null, Object intitule = null, List<JsonCommentaires> commentaires = null, List<JsonFinalite> finalite = null, string id = null) : base(identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // Arguments are stored as given, without copying, so the lists stay shared with the
            // caller and later changes to them show through this object. The inherited arguments
            // go to the base part.
            this.Identite = identite;
            // Situation, Associes and Statuts are single nested objects. Representants and
            // Pouvoirs are typed only as Object, so whatever value a caller or deserializer puts
            // there is kept as it is. Later it is compared, hashed and printed through that
            // runtime object's own Equals, GetHashCode and ToString.
            this.Situation = situation;
            this.Associes = associes;
            this.Representants = representants;
            this.Pouvoirs = pouvoirs;
            this.Statuts = statuts;
            // From here on each member is a List. Passing null leaves the property null rather
            // than empty. Equals treats a null list and an empty list as different.
            this.ReleveIdentiteBancaire = releveIdentiteBancaire;
            this.Document = document;
            this.DocumentActe = documentActe;
            this.DonneeComplementaire = donneeComplementaire;
            // DelimiterAndAny holds untyped elements, so its equality and hashing depend entirely
            // on what those elements implement.
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets Identite
        /// </summary>
        [DataMember(Name="identite", EmitDefaultValue=false)]
        public JsonIdentitePersonneMoraleType Identite { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituationPersonneMoraleType Situation { get; set; }

        /// <summary>
        /// Gets or Sets Associes
        /// </summary>
        [DataMember(Name="associes", EmitDefaultValue=false)]
        public JsonAssocies Associes { get; set; }

        /// <summary>
        /// Gets or Sets Representants
        /// </summary>
        [DataMember(Name="representants", EmitDefaultValue=false)]
        public Object Representants { get; set; }

        /// <summary>
        /// Gets or Sets Pouvoirs
        /// </summary>
        [DataMember(Name="pouvoirs", EmitDefaultValue=false)]
        public Object Pouvoirs { get; set; }

        /// <summary>
        /// Gets or Sets Statuts
        /// </summary>
        [DataMember(Name="statuts", EmitDefaultValue=false)]
        public JsonStatuts Statuts { get; set; }

        /// <summary>
        /// Gets or Sets ReleveIdentiteBancaire
        /// </summary>
        [DataMember(Name="releveIdentiteBancaire", EmitDefaultValue=false)]
        public List<JsonReleveIdentiteBancaireType> ReleveIdentiteBancaire { get; set; }

        /// <summary>
        /// Gets or Sets Document
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public List<JsonDocumentSimpleType> Document { get; set; }

        /// <summary>
        /// Gets or Sets DocumentActe
        /// </summary>
        [DataMember(Name="documentActe", EmitDefaultValue=false)]
        public List<JsonDocumentActeType> DocumentActe { get; set; }

        /// <summary>
        /// Gets or Sets DonneeComplementaire
        /// </summary>
        [DataMember(Name="donneeComplementaire", EmitDefaultValue=false)]
        public List<JsonDonneeComplementaireType> DonneeComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets DelimiterAndAny
        /// </summary>
        [DataMember(Name="delimiterAndAny", EmitDefaultValue=false)]
        public List<Object> DelimiterAndAny { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump. It starts with a header, then the base part's dump, then
            // one "Name: value" line per member of this class, and ends with a closing brace line.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMoraleTypeInteroperabilite {\n");
            // Each newline in the base dump gets two spaces after it, which nests that dump one
            // level deeper. For example, "class B {\n  Id: 7\n}\n" becomes "class B {\n    Id: 7\n
            // }\n  ". It is then preceded by two spaces and followed by one more newline.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            // Appending a null object adds nothing, so a null member shows as the label with
            // nothing after it. A non-null nested object is written through its own ToString, and
            // any newlines inside that text get no extra indentation.
            sb.Append("  Identite: ").Append(Identite).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  Associes: ").Append(Associes).Append("\n");
            sb.Append("  Representants: ").Append(Representants).Append("\n");
            sb.Append("  Pouvoirs: ").Append(Pouvoirs).Append("\n");
            sb.Append("  Statuts: ").Append(Statuts).Append("\n");
            // List<T> does not override ToString, so the list members print their type name, not
            // their elements or count.
            sb.Append("  ReleveIdentiteBancaire: ").Append(ReleveIdentiteBancaire).Append("\n");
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
            // Json.NET honours the DataContract and DataMember attributes, so the keys are the
            // DataMember names such as "identite" and "releveIdentiteBancaire". Because of
            // EmitDefaultValue=false, null members are left out rather than written as null. Since
            // this overrides the base ToJson, a call through a JsonFicheType reference also
            // produces this form.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null when input is null or is not this type or a subclass of it,
            // and the typed Equals then returns false. An instance of an unrelated class therefore
            // never equals this one.
            return this.Equals(input as JsonPersonneMoraleTypeInteroperabilite);
        }

        /// <summary>
        /// Returns true if JsonPersonneMoraleTypeInteroperabilite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMoraleTypeInteroperabilite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMoraleTypeInteroperabilite input)
        {
            // A null argument is never equal, even when every member of this instance is null.
            if (input == null)
                return false;

            // The && chain stops at the first mismatch, and base.Equals is evaluated before any
            // member of this class. Each single member matches when both sides are the same
            // reference (including both null), or when this side is non-null and its Equals
            // accepts the other. Each list matches when both are null, or both are non-null and
            // SequenceEqual finds the same elements in the same order. For example, [a, b] and [b,
            // a] differ, and null differs from an empty list.
            return 
                base.Equals(input) && 
                base.Equals(input) && 
                (
                    this.Identite == input.Identite ||
                    (this.Identite != null &&
                    this.Identite.Equals(input.Identite))
                ) && 
                base.Equals(input) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                base.Equals(input) && 
                (
                    this.Associes == input.Associes ||
                    (this.Associes != null &&
                    this.Associes.Equals(input.Associes))
                ) && 
                base.Equals(input) && 
                (
                    this.Representants == input.Representants ||
                    (this.Representants != null &&
                    this.Representants.Equals(input.Representants))
                ) && 
                base.Equals(input) && 
                (
                    this.Pouvoirs == input.Pouvoirs ||
                    (this.Pouvoirs != null &&
                    this.Pouvoirs.Equals(input.Pouvoirs))
                ) && 
                base.Equals(input) && 
                (
                    this.Statuts == input.Statuts ||
                    (this.Statuts != null &&
                    this.Statuts.Equals(input.Statuts))
                ) && 
                base.Equals(input) && 
                (
                    this.ReleveIdentiteBancaire == input.ReleveIdentiteBancaire ||
                    this.ReleveIdentiteBancaire != null &&
                    input.ReleveIdentiteBancaire != null &&
                    this.ReleveIdentiteBancaire.SequenceEqual(input.ReleveIdentiteBancaire)
                ) && 
                base.Equals(input) && 
                (
                    this.Document == input.Document ||
                    this.Document != null &&
                    input.Document != null &&
                    this.Document.SequenceEqual(input.Document)
                ) && 
                base.Equals(input) && 
                (
                    this.DocumentActe == input.DocumentActe ||
                    this.DocumentActe != null &&
                    input.DocumentActe != null &&
                    this.DocumentActe.SequenceEqual(input.DocumentActe)
                ) && 
                base.Equals(input) && 
                (
                    this.DonneeComplementaire == input.DonneeComplementaire ||
                    this.DonneeComplementaire != null &&
                    input.DonneeComplementaire != null &&
                    this.DonneeComplementaire.SequenceEqual(input.DonneeComplementaire)
                ) && 
                base.Equals(input) && 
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
            unchecked // Overflow is fine, just wrap
            {
                // The seed is the base part's hash, so members compared by base.Equals also feed
                // into the result. Each non-null member then multiplies the running value by 59
                // and adds its own hash. With a base hash of 3 and only Identite set, hashing to
                // 5, the result is 3 * 59 + 5 = 182.
                int hashCode = base.GetHashCode();
                // A null member skips its step entirely rather than adding zero. So the result
                // depends on which members are set and in what order they are listed here.
                if (this.Identite != null)
                    hashCode = hashCode * 59 + this.Identite.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.Associes != null)
                    hashCode = hashCode * 59 + this.Associes.GetHashCode();
                if (this.Representants != null)
                    hashCode = hashCode * 59 + this.Representants.GetHashCode();
                if (this.Pouvoirs != null)
                    hashCode = hashCode * 59 + this.Pouvoirs.GetHashCode();
                if (this.Statuts != null)
                    hashCode = hashCode * 59 + this.Statuts.GetHashCode();
                // List<T> does not override GetHashCode. Hashing the list object directly would
                // give different values for two separate lists that SequenceEqual in Equals finds
                // equal, so the list members go through ListHash.Of instead.
                if (this.ReleveIdentiteBancaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ReleveIdentiteBancaire);
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DocumentActe != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DocumentActe);
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                // The value wraps on overflow because of the unchecked block. It is only as stable
                // as the member hashes it combines, so it is meant for in-process use such as
                // dictionary keys, not for storage.
                return hashCode;
            }
        }

    }
}
