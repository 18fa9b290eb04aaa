/*
 * Holds the record of a natural person as a data contract that extends JsonFicheType. The
 * constructor hands the shared record fields to the base constructor and keeps the person-specific
 * members here. ToString, ToJson, Equals and GetHashCode each combine the base class's own result
 * with this class's eight members. Collection members are compared element by element in order,
 * while single objects use their own Equals. Both Equals and GetHashCode treat a null member as a
 * distinct value, so null, empty and populated lists are told apart.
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
    /// Fiche d&#39;une personne physique
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueTypeInteroperabilite :  JsonFicheType, IEquatable<JsonPersonnePhysiqueTypeInteroperabilite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueTypeInteroperabilite" /> class.
        /// </summary>
        /// <param name="etatCivil">EtatCivil.</param>
        /// <param name="contact">Contact.</param>
        /// <param name="situationsMatrimoniales">SituationsMatrimoniales.</param>
        /// <param name="situation">Situation.</param>
        /// <param name="releveIdentiteBancaire">ReleveIdentiteBancaire.</param>
        /// <param name="document">Document.</param>
        /// <param name="donneeComplementaire">DonneeComplementaire.</param>
        /// <param name="delimiterAndAny">DelimiterAndAny.</param>
        public JsonPersonnePhysiqueTypeInteroperabilite(JsonEtatCivilPersonnePhysiqueType etatCivil = null, List<JsonContactTypeInteroperabilite> contact = null, Object situationsMatrimoniales = null, JsonSituationPersonnePhysiqueType situation = null, List<JsonReleveIdentiteBancaireType> releveIdentiteBancaire = null, List<JsonDocumentSimpleType> document = null, List<JsonDonneeComplementaireType> donneeComplementaire = null, List<Object> delimiterAndAny = null, string idPartenaire = null, Object identifiantMetier = null, decimal? dateCreation = null, decimal? dateModification = null, Object intitule = null, List<JsonCommentaires> commentaires = null, List<JsonFinalite> finalite = null, string id = null) :base (identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // The caller's references are stored as they are, lists included, so changes the
            // caller later makes to a list it passed in show up in this instance. Every parameter
            // defaults to null, so an instance built with no arguments has all members null.
            this.EtatCivil = etatCivil;
            this.Contact = contact;
            this.SituationsMatrimoniales = situationsMatrimoniales;
            this.Situation = situation;
            this.ReleveIdentiteBancaire = releveIdentiteBancaire;
            this.Document = document;
            this.DonneeComplementaire = donneeComplementaire;
            this.DelimiterAndAny = delimiterAndAny;
        }
        
        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivilPersonnePhysiqueType EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets Contact
        /// </summary>
        [DataMember(Name="contact", EmitDefaultValue=false)]
        public List<JsonContactTypeInteroperabilite> Contact { get; set; }

        /// <summary>
        /// Gets or Sets SituationsMatrimoniales
        /// </summary>
        [DataMember(Name="situationsMatrimoniales", EmitDefaultValue=false)]
        public Object SituationsMatrimoniales { get; set; }

        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituationPersonnePhysiqueType Situation { get; set; }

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
            // The output is built in a fixed order: a header line, then the base class's text,
            // then one line per member, then a closing brace.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonnePhysiqueTypeInteroperabilite {\n");
            // Two spaces are added after each newline in the base text so that its lines sit
            // indented under this class's header instead of starting at the left margin.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            // Appending a null member adds nothing, so it shows as "EtatCivil: " with an empty
            // value.
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            // For the list members, StringBuilder.Append calls the list's ToString, which gives
            // the list's type name rather than its elements.
            sb.Append("  Contact: ").Append(Contact).Append("\n");
            sb.Append("  SituationsMatrimoniales: ").Append(SituationsMatrimoniales).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  ReleveIdentiteBancaire: ").Append(ReleveIdentiteBancaire).Append("\n");
            sb.Append("  Document: ").Append(Document).Append("\n");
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
            // Serializes the runtime object, so the base class's data members are written too.
            // Under [DataContract] the names given in DataMember are used, and
            // EmitDefaultValue=false leaves null members out of the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The `as` cast gives null both for a null argument and for an object of another type,
            // and the typed overload below then returns false.
            return this.Equals(input as JsonPersonnePhysiqueTypeInteroperabilite);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueTypeInteroperabilite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueTypeInteroperabilite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueTypeInteroperabilite input)
        {
            // A null argument is never equal to an existing instance.
            if (input == null)
                return false;

            // The comparison stops at the first clause that fails. For a single object, both
            // references being the same (both null included) counts as a match; otherwise this
            // side must be non-null and its Equals decides. For a list, both sides must be
            // non-null and SequenceEqual must hold, so order matters: [a, b] does not equal [b,
            // a], and a null list does not equal an empty one.
            return 
                base.Equals(input) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                base.Equals(input) && 
                (
                    this.Contact == input.Contact ||
                    this.Contact != null &&
                    input.Contact != null &&
                    this.Contact.SequenceEqual(input.Contact)
                ) && 
                base.Equals(input) && 
                (
                    this.SituationsMatrimoniales == input.SituationsMatrimoniales ||
                    (this.SituationsMatrimoniales != null &&
                    this.SituationsMatrimoniales.Equals(input.SituationsMatrimoniales))
                ) && 
                base.Equals(input) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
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
                // Starting from the base hash lets the base class's fields affect the result, and
                // each member then goes through hashCode * 59 + memberHash. For example, with a
                // base hash of 41, EtatCivil hashing to 3 and every other member null, the result
                // is 41 * 59 + 3 = 2422.
                int hashCode = base.GetHashCode();
                // A null member is skipped entirely and the running value is left unchanged. When
                // every member is null, the result is just the base hash.
                if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                // The list members are hashed through ListHash.Of rather than through the list's
                // own GetHashCode.
                if (this.Contact != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Contact);
                if (this.SituationsMatrimoniales != null)
                    hashCode = hashCode * 59 + this.SituationsMatrimoniales.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.ReleveIdentiteBancaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ReleveIdentiteBancaire);
                if (this.Document != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Document);
                if (this.DonneeComplementaire != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DonneeComplementaire);
                if (this.DelimiterAndAny != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.DelimiterAndAny);
                // Because the running value is multiplied before each addition, the result depends
                // on the order in which members are folded in. Any change to the sequence of these
                // steps changes every hash produced.
                return hashCode;
            }
        }
    }
}
