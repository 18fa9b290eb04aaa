/*
 * Carries one record as a mutable set of nullable numbers (held as decimals), true/false flags,
 * texts and dates (held as strings), three lists of strings and values of the JsonDepotType,
 * JsonSituationMicenAase and JsonAffectation types, mapped to JSON through the DataMember names
 * below. The constructor only copies its optional arguments into the 29 properties. ToString gives
 * a line-per-property text dump, and ToJson gives indented JSON through Newtonsoft.Json. Equals
 * and GetHashCode walk the same 29 properties in the same order. Validation always reports
 * nothing.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Because the class is a data contract, only members carrying DataMember take part in
    /// serialization, under the camel-case names given there. EmitDefaultValue=false leaves out any
    /// member still at its default, so an unset property is absent from the output rather than
    /// written as null. Every property has a public setter, so an instance can change after it has
    /// been hashed. An object held in a HashSet or used as a dictionary key must not be modified
    /// while it is stored there.
    /// </summary>
    [DataContract]
    public class JsonMicenAase : IEquatable<JsonMicenAase>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMicenAase" /> class.
        /// </summary>
        public JsonMicenAase(decimal? micenAaseId = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?), decimal? acteId = default(decimal?), JsonDepotType depotType = default(JsonDepotType), string chronoNumero = default(string), string fichierXml = default(string), List<string> listeAnnexes = default(List<string>), List<string> listeMentions = default(List<string>), string creationDate = default(string), JsonSituationMicenAase situation = default(JsonSituationMicenAase), string situationDate = default(string), JsonAffectation affectation = default(JsonAffectation), string mentionPosterieureTitre = default(string), List<string> listeSignataires = default(List<string>), string environnement = default(string), decimal? origineMentionId = default(decimal?), bool? mentionAvecPub = default(bool?), bool? mentionAvecNote = default(bool?), decimal? origineMention2Id = default(decimal?), decimal? compression = default(decimal?), bool? presenceSignature = default(bool?), string mentionLibreOuEnteteLibelle = default(string), string mentionDelivranceLibelle = default(string), string mentionConformiteLibelle = default(string), string seanceId = default(string), string situationDateHeure = default(string), decimal? elementId = default(decimal?), string utilisateurId = default(string))
        {
            // Every argument is assigned as given, with no null checks or validation, so a caller
            // can build a partial object with named arguments. For example, new
            // JsonMicenAase(dossierId: 12) leaves the other 28 properties at their type defaults.
            this.MicenAaseId = micenAaseId;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
            this.ActeId = acteId;
            this.DepotType = depotType;
            this.ChronoNumero = chronoNumero;
            this.FichierXml = fichierXml;
            // The lists, here and for ListeMentions and ListeSignataires, are stored as the very
            // references passed in, not copies. Elements the caller adds or removes later
            // therefore show up in this object's text, JSON, equality and hash.
            this.ListeAnnexes = listeAnnexes;
            this.ListeMentions = listeMentions;
            // Dates are kept as plain strings, so no parsing or format check happens on the way
            // in. Equals compares them as text, so two strings naming the same moment in different
            // formats are unequal.
            this.CreationDate = creationDate;
            this.Situation = situation;
            this.SituationDate = situationDate;
            this.Affectation = affectation;
            this.MentionPosterieureTitre = mentionPosterieureTitre;
            this.ListeSignataires = listeSignataires;
            this.Environnement = environnement;
            this.OrigineMentionId = origineMentionId;
            this.MentionAvecPub = mentionAvecPub;
            this.MentionAvecNote = mentionAvecNote;
            this.OrigineMention2Id = origineMention2Id;
            this.Compression = compression;
            this.PresenceSignature = presenceSignature;
            this.MentionLibreOuEnteteLibelle = mentionLibreOuEnteteLibelle;
            this.MentionDelivranceLibelle = mentionDelivranceLibelle;
            this.MentionConformiteLibelle = mentionConformiteLibelle;
            this.SeanceId = seanceId;
            this.SituationDateHeure = situationDateHeure;
            this.ElementId = elementId;
            this.UtilisateurId = utilisateurId;
        }

        /// <summary>
        /// Gets or Sets MicenAaseId
        /// </summary>
        [DataMember(Name="micenAaseId", EmitDefaultValue=false)]
        public decimal? MicenAaseId { get; set; }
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
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }
        /// <summary>
        /// Gets or Sets DepotType
        /// </summary>
        [DataMember(Name="depotType", EmitDefaultValue=false)]
        public JsonDepotType DepotType { get; set; }
        /// <summary>
        /// Gets or Sets ChronoNumero
        /// </summary>
        [DataMember(Name="chronoNumero", EmitDefaultValue=false)]
        public string ChronoNumero { get; set; }
        /// <summary>
        /// Gets or Sets FichierXml
        /// </summary>
        [DataMember(Name="fichierXml", EmitDefaultValue=false)]
        public string FichierXml { get; set; }
        /// <summary>
        /// Gets or Sets ListeAnnexes
        /// </summary>
        [DataMember(Name="listeAnnexes", EmitDefaultValue=false)]
        public List<string> ListeAnnexes { get; set; }
        /// <summary>
        /// Gets or Sets ListeMentions
        /// </summary>
        [DataMember(Name="listeMentions", EmitDefaultValue=false)]
        public List<string> ListeMentions { get; set; }
        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }
        /// <summary>
        /// Gets or Sets Situation
        /// </summary>
        [DataMember(Name="situation", EmitDefaultValue=false)]
        public JsonSituationMicenAase Situation { get; set; }
        /// <summary>
        /// Gets or Sets SituationDate
        /// </summary>
        [DataMember(Name="situationDate", EmitDefaultValue=false)]
        public string SituationDate { get; set; }
        /// <summary>
        /// Gets or Sets Affectation
        /// </summary>
        [DataMember(Name="affectation", EmitDefaultValue=false)]
        public JsonAffectation Affectation { get; set; }
        /// <summary>
        /// Gets or Sets MentionPosterieureTitre
        /// </summary>
        [DataMember(Name="mentionPosterieureTitre", EmitDefaultValue=false)]
        public string MentionPosterieureTitre { get; set; }
        /// <summary>
        /// Gets or Sets ListeSignataires
        /// </summary>
        [DataMember(Name="listeSignataires", EmitDefaultValue=false)]
        public List<string> ListeSignataires { get; set; }
        /// <summary>
        /// Gets or Sets Environnement
        /// </summary>
        [DataMember(Name="environnement", EmitDefaultValue=false)]
        public string Environnement { get; set; }
        /// <summary>
        /// Gets or Sets OrigineMentionId
        /// </summary>
        [DataMember(Name="origineMentionId", EmitDefaultValue=false)]
        public decimal? OrigineMentionId { get; set; }
        /// <summary>
        /// Gets or Sets MentionAvecPub
        /// </summary>
        [DataMember(Name="mentionAvecPub", EmitDefaultValue=false)]
        public bool? MentionAvecPub { get; set; }
        /// <summary>
        /// Gets or Sets MentionAvecNote
        /// </summary>
        [DataMember(Name="mentionAvecNote", EmitDefaultValue=false)]
        public bool? MentionAvecNote { get; set; }
        /// <summary>
        /// Gets or Sets OrigineMention2Id
        /// </summary>
        [DataMember(Name="origineMention2Id", EmitDefaultValue=false)]
        public decimal? OrigineMention2Id { get; set; }
        /// <summary>
        /// Gets or Sets Compression
        /// </summary>
        [DataMember(Name="compression", EmitDefaultValue=false)]
        public decimal? Compression { get; set; }
        /// <summary>
        /// Gets or Sets PresenceSignature
        /// </summary>
        [DataMember(Name="presenceSignature", EmitDefaultValue=false)]
        public bool? PresenceSignature { get; set; }
        /// <summary>
        /// Gets or Sets MentionLibreOuEnteteLibelle
        /// </summary>
        [DataMember(Name="mentionLibreOuEnteteLibelle", EmitDefaultValue=false)]
        public string MentionLibreOuEnteteLibelle { get; set; }
        /// <summary>
        /// Gets or Sets MentionDelivranceLibelle
        /// </summary>
        [DataMember(Name="mentionDelivranceLibelle", EmitDefaultValue=false)]
        public string MentionDelivranceLibelle { get; set; }
        /// <summary>
        /// Gets or Sets MentionConformiteLibelle
        /// </summary>
        [DataMember(Name="mentionConformiteLibelle", EmitDefaultValue=false)]
        public string MentionConformiteLibelle { get; set; }
        /// <summary>
        /// Gets or Sets SeanceId
        /// </summary>
        [DataMember(Name="seanceId", EmitDefaultValue=false)]
        public string SeanceId { get; set; }
        /// <summary>
        /// Gets or Sets SituationDateHeure
        /// </summary>
        [DataMember(Name="situationDateHeure", EmitDefaultValue=false)]
        public string SituationDateHeure { get; set; }
        /// <summary>
        /// Gets or Sets ElementId
        /// </summary>
        [DataMember(Name="elementId", EmitDefaultValue=false)]
        public decimal? ElementId { get; set; }
        /// <summary>
        /// Gets or Sets UtilisateurId
        /// </summary>
        [DataMember(Name="utilisateurId", EmitDefaultValue=false)]
        public string UtilisateurId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds one line per property in declaration order, between a header line and a
            // closing brace. The values go through StringBuilder.Append(object), which writes
            // nothing for null. An unset property therefore prints as its label followed directly
            // by the newline, for example "  DossierId: ".
            var sb = new StringBuilder();
            sb.Append("class JsonMicenAase {\n");
            // A nullable decimal is boxed and rendered by decimal.ToString, which follows the
            // current culture. So 1.5 prints as "1,5" under a culture that uses a comma as decimal
            // separator.
            sb.Append("  MicenAaseId: ").Append(MicenAaseId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            // DepotType, Situation and Affectation are written through their own ToString, so what
            // appears on these lines depends on those types.
            sb.Append("  DepotType: ").Append(DepotType).Append("\n");
            sb.Append("  ChronoNumero: ").Append(ChronoNumero).Append("\n");
            sb.Append("  FichierXml: ").Append(FichierXml).Append("\n");
            // Appending a List<string> prints the result of List<T>.ToString, which is the generic
            // type name. ListeAnnexes, ListeMentions and ListeSignataires therefore never show
            // their elements in this text; ToJson shows their contents.
            sb.Append("  ListeAnnexes: ").Append(ListeAnnexes).Append("\n");
            sb.Append("  ListeMentions: ").Append(ListeMentions).Append("\n");
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  Situation: ").Append(Situation).Append("\n");
            sb.Append("  SituationDate: ").Append(SituationDate).Append("\n");
            sb.Append("  Affectation: ").Append(Affectation).Append("\n");
            sb.Append("  MentionPosterieureTitre: ").Append(MentionPosterieureTitre).Append("\n");
            sb.Append("  ListeSignataires: ").Append(ListeSignataires).Append("\n");
            sb.Append("  Environnement: ").Append(Environnement).Append("\n");
            sb.Append("  OrigineMentionId: ").Append(OrigineMentionId).Append("\n");
            sb.Append("  MentionAvecPub: ").Append(MentionAvecPub).Append("\n");
            sb.Append("  MentionAvecNote: ").Append(MentionAvecNote).Append("\n");
            sb.Append("  OrigineMention2Id: ").Append(OrigineMention2Id).Append("\n");
            sb.Append("  Compression: ").Append(Compression).Append("\n");
            sb.Append("  PresenceSignature: ").Append(PresenceSignature).Append("\n");
            sb.Append("  MentionLibreOuEnteteLibelle: ").Append(MentionLibreOuEnteteLibelle).Append("\n");
            sb.Append("  MentionDelivranceLibelle: ").Append(MentionDelivranceLibelle).Append("\n");
            sb.Append("  MentionConformiteLibelle: ").Append(MentionConformiteLibelle).Append("\n");
            sb.Append("  SeanceId: ").Append(SeanceId).Append("\n");
            sb.Append("  SituationDateHeure: ").Append(SituationDateHeure).Append("\n");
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
            // Serializes with Newtonsoft.Json using indented formatting. Since the class is a data
            // contract, the keys are the DataMember names (micenAaseId, dossierId and so on), and
            // members at their default are skipped. An object with only ActeId set therefore
            // yields just the acteId key. A bool? set to false is still written, because only null
            // is its default. The method is virtual, so a subclass can replace the output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns any argument that is not a JsonMicenAase, including null, into
            // null. The typed overload answers null with false, so comparing with another type
            // returns false instead of throwing.
            return this.Equals(input as JsonMicenAase);
        }

        /// <summary>
        /// Returns true if JsonMicenAase instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMicenAase to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMicenAase input)
        {
            // A null argument is never equal. An argument that is this same instance is still
            // compared property by property, which yields true.
            if (input == null)
                return false;

            // All 29 properties must match, and && stops at the first mismatch. A scalar or string
            // pair matches when == holds (both null, or equal values), or when this side is
            // non-null and its Equals accepts the other; null on one side only never matches.
            // Decimals compare by value, so 1.0 equals 1.00. Strings compare ordinally and
            // case-sensitively. A list pair matches when both are null, are the same instance, or
            // hold equal elements in the same order through SequenceEqual. So [a, b] equals a
            // separate [a, b] but not [b, a], and an empty list never equals null.
            return 
                (
                    this.MicenAaseId == input.MicenAaseId ||
                    (this.MicenAaseId != null &&
                    this.MicenAaseId.Equals(input.MicenAaseId))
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
                    this.DepotType == input.DepotType ||
                    (this.DepotType != null &&
                    this.DepotType.Equals(input.DepotType))
                ) && 
                (
                    this.ChronoNumero == input.ChronoNumero ||
                    (this.ChronoNumero != null &&
                    this.ChronoNumero.Equals(input.ChronoNumero))
                ) && 
                (
                    this.FichierXml == input.FichierXml ||
                    (this.FichierXml != null &&
                    this.FichierXml.Equals(input.FichierXml))
                ) && 
                (
                    this.ListeAnnexes == input.ListeAnnexes ||
                    this.ListeAnnexes != null &&
                    input.ListeAnnexes != null &&
                    this.ListeAnnexes.SequenceEqual(input.ListeAnnexes)
                ) && 
                (
                    this.ListeMentions == input.ListeMentions ||
                    this.ListeMentions != null &&
                    input.ListeMentions != null &&
                    this.ListeMentions.SequenceEqual(input.ListeMentions)
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.Situation == input.Situation ||
                    (this.Situation != null &&
                    this.Situation.Equals(input.Situation))
                ) && 
                (
                    this.SituationDate == input.SituationDate ||
                    (this.SituationDate != null &&
                    this.SituationDate.Equals(input.SituationDate))
                ) && 
                (
                    this.Affectation == input.Affectation ||
                    (this.Affectation != null &&
                    this.Affectation.Equals(input.Affectation))
                ) && 
                (
                    this.MentionPosterieureTitre == input.MentionPosterieureTitre ||
                    (this.MentionPosterieureTitre != null &&
                    this.MentionPosterieureTitre.Equals(input.MentionPosterieureTitre))
                ) && 
                (
                    this.ListeSignataires == input.ListeSignataires ||
                    this.ListeSignataires != null &&
                    input.ListeSignataires != null &&
                    this.ListeSignataires.SequenceEqual(input.ListeSignataires)
                ) && 
                (
                    this.Environnement == input.Environnement ||
                    (this.Environnement != null &&
                    this.Environnement.Equals(input.Environnement))
                ) && 
                (
                    this.OrigineMentionId == input.OrigineMentionId ||
                    (this.OrigineMentionId != null &&
                    this.OrigineMentionId.Equals(input.OrigineMentionId))
                ) && 
                (
                    this.MentionAvecPub == input.MentionAvecPub ||
                    (this.MentionAvecPub != null &&
                    this.MentionAvecPub.Equals(input.MentionAvecPub))
                ) && 
                (
                    this.MentionAvecNote == input.MentionAvecNote ||
                    (this.MentionAvecNote != null &&
                    this.MentionAvecNote.Equals(input.MentionAvecNote))
                ) && 
                (
                    this.OrigineMention2Id == input.OrigineMention2Id ||
                    (this.OrigineMention2Id != null &&
                    this.OrigineMention2Id.Equals(input.OrigineMention2Id))
                ) && 
                (
                    this.Compression == input.Compression ||
                    (this.Compression != null &&
                    this.Compression.Equals(input.Compression))
                ) && 
                (
                    this.PresenceSignature == input.PresenceSignature ||
                    (this.PresenceSignature != null &&
                    this.PresenceSignature.Equals(input.PresenceSignature))
                ) && 
                (
                    this.MentionLibreOuEnteteLibelle == input.MentionLibreOuEnteteLibelle ||
                    (this.MentionLibreOuEnteteLibelle != null &&
                    this.MentionLibreOuEnteteLibelle.Equals(input.MentionLibreOuEnteteLibelle))
                ) && 
                (
                    this.MentionDelivranceLibelle == input.MentionDelivranceLibelle ||
                    (this.MentionDelivranceLibelle != null &&
                    this.MentionDelivranceLibelle.Equals(input.MentionDelivranceLibelle))
                ) && 
                (
                    this.MentionConformiteLibelle == input.MentionConformiteLibelle ||
                    (this.MentionConformiteLibelle != null &&
                    this.MentionConformiteLibelle.Equals(input.MentionConformiteLibelle))
                ) && 
                (
                    this.SeanceId == input.SeanceId ||
                    (this.SeanceId != null &&
                    this.SeanceId.Equals(input.SeanceId))
                ) && 
                (
                    this.SituationDateHeure == input.SituationDateHeure ||
                    (this.SituationDateHeure != null &&
                    this.SituationDateHeure.Equals(input.SituationDateHeure))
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
            // unchecked lets the repeated multiply-and-add wrap around the int range instead of
            // throwing OverflowException when the project is built with overflow checking turned
            // on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41. For each non-null property in declaration order, it multiplies the
                // running value by 59 and adds that property's hash. With every property null the
                // result stays 41. With only MicenAaseId set to a value whose hash is h, it is 41
                // * 59 + h = 2419 + h. Null properties are skipped rather than counted as zero, so
                // they leave the running value unchanged.
                int hashCode = 41;
                if (this.MicenAaseId != null)
                    hashCode = hashCode * 59 + this.MicenAaseId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                // DepotType, Situation and Affectation contribute their own GetHashCode, which
                // needs to agree with the Equals used for them in the comparison above.
                if (this.DepotType != null)
                    hashCode = hashCode * 59 + this.DepotType.GetHashCode();
                if (this.ChronoNumero != null)
                    hashCode = hashCode * 59 + this.ChronoNumero.GetHashCode();
                if (this.FichierXml != null)
                    hashCode = hashCode * 59 + this.FichierXml.GetHashCode();
                // The three lists contribute through ListHash.Of rather than List<T>.GetHashCode.
                // Equals treats separate lists with equal elements in order as equal, so whether
                // Equals and GetHashCode agree for such objects rests on what that helper returns.
                if (this.ListeAnnexes != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeAnnexes);
                if (this.ListeMentions != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeMentions);
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.Situation != null)
                    hashCode = hashCode * 59 + this.Situation.GetHashCode();
                if (this.SituationDate != null)
                    hashCode = hashCode * 59 + this.SituationDate.GetHashCode();
                if (this.Affectation != null)
                    hashCode = hashCode * 59 + this.Affectation.GetHashCode();
                if (this.MentionPosterieureTitre != null)
                    hashCode = hashCode * 59 + this.MentionPosterieureTitre.GetHashCode();
                if (this.ListeSignataires != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.ListeSignataires);
                if (this.Environnement != null)
                    hashCode = hashCode * 59 + this.Environnement.GetHashCode();
                if (this.OrigineMentionId != null)
                    hashCode = hashCode * 59 + this.OrigineMentionId.GetHashCode();
                if (this.MentionAvecPub != null)
                    hashCode = hashCode * 59 + this.MentionAvecPub.GetHashCode();
                if (this.MentionAvecNote != null)
                    hashCode = hashCode * 59 + this.MentionAvecNote.GetHashCode();
                if (this.OrigineMention2Id != null)
                    hashCode = hashCode * 59 + this.OrigineMention2Id.GetHashCode();
                if (this.Compression != null)
                    hashCode = hashCode * 59 + this.Compression.GetHashCode();
                if (this.PresenceSignature != null)
                    hashCode = hashCode * 59 + this.PresenceSignature.GetHashCode();
                if (this.MentionLibreOuEnteteLibelle != null)
                    hashCode = hashCode * 59 + this.MentionLibreOuEnteteLibelle.GetHashCode();
                if (this.MentionDelivranceLibelle != null)
                    hashCode = hashCode * 59 + this.MentionDelivranceLibelle.GetHashCode();
                if (this.MentionConformiteLibelle != null)
                    hashCode = hashCode * 59 + this.MentionConformiteLibelle.GetHashCode();
                if (this.SeanceId != null)
                    hashCode = hashCode * 59 + this.SeanceId.GetHashCode();
                if (this.SituationDateHeure != null)
                    hashCode = hashCode * 59 + this.SituationDateHeure.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                // A property added to the class has to be added to the constructor, ToString,
                // Equals and this method. If one is left out of Equals, objects differing only in
                // it compare equal; if one is left out here, only the spread of hash values
                // suffers.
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
            // yield break makes this an iterator that returns an empty sequence, so object-level
            // validation finds no errors here. No property carries a validation attribute either,
            // so validating an instance passes whatever values it holds. The method is an explicit
            // interface implementation, reachable only through an IValidatableObject reference.
            yield break;
        }
    }
}
