/*
 * Holds one envelope record as a plain data object that is serialized to and from JSON, with
 * twenty-eight optional properties covering identifiers, recipient, address lines, status, date
 * strings and send and print types. The constructor copies each argument into its property, and
 * the DataMember attributes give each property its camelCase wire name. ToJson serializes through
 * Newtonsoft.Json, while ToString builds a readable multi-line dump by hand. Equals and
 * GetHashCode walk the same twenty-eight properties in the same order, so instances with equal
 * values match in sets and dictionaries. JsonEnveloppeComplete relies on this Equals and
 * GetHashCode for its envelope part.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using IO.Swagger.Client;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonEnveloppe
    /// </summary>
    [DataContract]
    public partial class JsonEnveloppe : IEquatable<JsonEnveloppe>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonEnveloppe" /> class.
        /// </summary>
        /// <param name="enveloppeId">enveloppeId.</param>
        /// <param name="nom">nom.</param>
        /// <param name="origineDossierId">origineDossierId.</param>
        /// <param name="origineActeId">origineActeId.</param>
        /// <param name="rectoVerso">rectoVerso.</param>
        /// <param name="destinatairePersonnePhysiqueId">destinatairePersonnePhysiqueId.</param>
        /// <param name="destinatairePersonnePhysiqueConjointId">destinatairePersonnePhysiqueConjointId.</param>
        /// <param name="destinatairePersonneMoraleId">destinatairePersonneMoraleId.</param>
        /// <param name="destinataireAdresseLigne1">destinataireAdresseLigne1.</param>
        /// <param name="destinataireAdresseLigne2">destinataireAdresseLigne2.</param>
        /// <param name="destinataireAdresseLigne3">destinataireAdresseLigne3.</param>
        /// <param name="destinataireAdresseLigne4">destinataireAdresseLigne4.</param>
        /// <param name="destinataireAdresseLigne5">destinataireAdresseLigne5.</param>
        /// <param name="destinataireAdresseLigne6">destinataireAdresseLigne6.</param>
        /// <param name="destinataireIsoCode">destinataireIsoCode.</param>
        /// <param name="statut">statut.</param>
        /// <param name="airmailIdentifiant">airmailIdentifiant.</param>
        /// <param name="creationDate">creationDate.</param>
        /// <param name="enCoursDate">enCoursDate.</param>
        /// <param name="expeditionDate">expeditionDate.</param>
        /// <param name="receptionDate">receptionDate.</param>
        /// <param name="refusDate">refusDate.</param>
        /// <param name="rejetDate">rejetDate.</param>
        /// <param name="rejetMotif">rejetMotif.</param>
        /// <param name="elementId">elementId.</param>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="envoiType">envoiType.</param>
        /// <param name="impressionType">impressionType.</param>
        public JsonEnveloppe(decimal? enveloppeId = default(decimal?), string nom = default(string), decimal? origineDossierId = default(decimal?), decimal? origineActeId = default(decimal?), bool? rectoVerso = default(bool?), decimal? destinatairePersonnePhysiqueId = default(decimal?), decimal? destinatairePersonnePhysiqueConjointId = default(decimal?), decimal? destinatairePersonneMoraleId = default(decimal?), string destinataireAdresseLigne1 = default(string), string destinataireAdresseLigne2 = default(string), string destinataireAdresseLigne3 = default(string), string destinataireAdresseLigne4 = default(string), string destinataireAdresseLigne5 = default(string), string destinataireAdresseLigne6 = default(string), string destinataireIsoCode = default(string), JsonStatut statut = default(JsonStatut), string airmailIdentifiant = default(string), string creationDate = default(string), string enCoursDate = default(string), string expeditionDate = default(string), string receptionDate = default(string), string refusDate = default(string), string rejetDate = default(string), string rejetMotif = default(string), decimal? elementId = default(decimal?), string utilisateurId = default(string), JsonEnveloppeEnvoiType envoiType = default(JsonEnveloppeEnvoiType), JsonEnveloppeImpressionType impressionType = default(JsonEnveloppeImpressionType))
        {
            // Every argument defaults to null and nothing is checked here, so new JsonEnveloppe()
            // gives an object whose fields are all null, whose hash is 41, and which equals any
            // other all-null instance.
            this.EnveloppeId = enveloppeId;
            this.Nom = nom;
            this.OrigineDossierId = origineDossierId;
            this.OrigineActeId = origineActeId;
            // RectoVerso has three states. Null is not false: Equals treats an instance with null
            // as different from one with false, and ToString prints nothing for null but "False"
            // for false.
            this.RectoVerso = rectoVerso;
            // The natural person, spouse and legal entity recipient ids are stored independently.
            // No rule here makes them exclusive, so any mix of them may be set at once.
            this.DestinatairePersonnePhysiqueId = destinatairePersonnePhysiqueId;
            this.DestinatairePersonnePhysiqueConjointId = destinatairePersonnePhysiqueConjointId;
            this.DestinatairePersonneMoraleId = destinatairePersonneMoraleId;
            // The six address lines are kept and compared one by one, so the same address split
            // differently across lines makes two instances unequal.
            this.DestinataireAdresseLigne1 = destinataireAdresseLigne1;
            this.DestinataireAdresseLigne2 = destinataireAdresseLigne2;
            this.DestinataireAdresseLigne3 = destinataireAdresseLigne3;
            this.DestinataireAdresseLigne4 = destinataireAdresseLigne4;
            this.DestinataireAdresseLigne5 = destinataireAdresseLigne5;
            this.DestinataireAdresseLigne6 = destinataireAdresseLigne6;
            // The ISO code is stored exactly as given, with no trimming or case folding, so "fr"
            // and "FR" make instances unequal and give different hashes.
            this.DestinataireIsoCode = destinataireIsoCode;
            // Statut is kept as given. Equality and hashing for it come from the JsonStatut type's
            // own == and Equals.
            this.Statut = statut;
            this.AirmailIdentifiant = airmailIdentifiant;
            // The date fields are plain strings, not parsed values. Two strings that describe the
            // same moment in different text forms compare as different, and their format is
            // whatever the caller or the JSON supplies.
            this.CreationDate = creationDate;
            this.EnCoursDate = enCoursDate;
            this.ExpeditionDate = expeditionDate;
            this.ReceptionDate = receptionDate;
            this.RefusDate = refusDate;
            this.RejetDate = rejetDate;
            // RejetMotif is free text kept next to RejetDate. No rule here ties one to the other
            // being set.
            this.RejetMotif = rejetMotif;
            this.ElementId = elementId;
            // UtilisateurId is a string, unlike the decimal? ids above, so it is compared as text,
            // ordinally and case-sensitively.
            this.UtilisateurId = utilisateurId;
            // EnvoiType and ImpressionType are stored as given. Equals and GetHashCode defer to
            // their types for comparison.
            this.EnvoiType = envoiType;
            this.ImpressionType = impressionType;
        }
        
        /// <summary>
        /// Gets or Sets EnveloppeId
        /// </summary>
        [DataMember(Name="enveloppeId", EmitDefaultValue=false)]
        public decimal? EnveloppeId { get; set; }

        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Gets or Sets OrigineDossierId
        /// </summary>
        [DataMember(Name="origineDossierId", EmitDefaultValue=false)]
        public decimal? OrigineDossierId { get; set; }

        /// <summary>
        /// Gets or Sets OrigineActeId
        /// </summary>
        [DataMember(Name="origineActeId", EmitDefaultValue=false)]
        public decimal? OrigineActeId { get; set; }

        /// <summary>
        /// Gets or Sets RectoVerso
        /// </summary>
        [DataMember(Name="rectoVerso", EmitDefaultValue=false)]
        public bool? RectoVerso { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonnePhysiqueId
        /// </summary>
        [DataMember(Name="destinatairePersonnePhysiqueId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonnePhysiqueId { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonnePhysiqueConjointId
        /// </summary>
        [DataMember(Name="destinatairePersonnePhysiqueConjointId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonnePhysiqueConjointId { get; set; }

        /// <summary>
        /// Gets or Sets DestinatairePersonneMoraleId
        /// </summary>
        [DataMember(Name="destinatairePersonneMoraleId", EmitDefaultValue=false)]
        public decimal? DestinatairePersonneMoraleId { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne1
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne1", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne1 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne2
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne2", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne2 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne3
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne3", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne3 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne4
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne4", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne4 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne5
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne5", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne5 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireAdresseLigne6
        /// </summary>
        [DataMember(Name="destinataireAdresseLigne6", EmitDefaultValue=false)]
        public string DestinataireAdresseLigne6 { get; set; }

        /// <summary>
        /// Gets or Sets DestinataireIsoCode
        /// </summary>
        [DataMember(Name="destinataireIsoCode", EmitDefaultValue=false)]
        public string DestinataireIsoCode { get; set; }

        /// <summary>
        /// Gets or Sets Statut
        /// </summary>
        [DataMember(Name="statut", EmitDefaultValue=false)]
        public JsonStatut Statut { get; set; }

        /// <summary>
        /// Gets or Sets AirmailIdentifiant
        /// </summary>
        [DataMember(Name="airmailIdentifiant", EmitDefaultValue=false)]
        public string AirmailIdentifiant { get; set; }

        /// <summary>
        /// Gets or Sets CreationDate
        /// </summary>
        [DataMember(Name="creationDate", EmitDefaultValue=false)]
        public string CreationDate { get; set; }

        /// <summary>
        /// Gets or Sets EnCoursDate
        /// </summary>
        [DataMember(Name="enCoursDate", EmitDefaultValue=false)]
        public string EnCoursDate { get; set; }

        /// <summary>
        /// Gets or Sets ExpeditionDate
        /// </summary>
        [DataMember(Name="expeditionDate", EmitDefaultValue=false)]
        public string ExpeditionDate { get; set; }

        /// <summary>
        /// Gets or Sets ReceptionDate
        /// </summary>
        [DataMember(Name="receptionDate", EmitDefaultValue=false)]
        public string ReceptionDate { get; set; }

        /// <summary>
        /// Gets or Sets RefusDate
        /// </summary>
        [DataMember(Name="refusDate", EmitDefaultValue=false)]
        public string RefusDate { get; set; }

        /// <summary>
        /// Gets or Sets RejetDate
        /// </summary>
        [DataMember(Name="rejetDate", EmitDefaultValue=false)]
        public string RejetDate { get; set; }

        /// <summary>
        /// Gets or Sets RejetMotif
        /// </summary>
        [DataMember(Name="rejetMotif", EmitDefaultValue=false)]
        public string RejetMotif { get; set; }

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
        /// Gets or Sets EnvoiType
        /// </summary>
        [DataMember(Name="envoiType", EmitDefaultValue=false)]
        public JsonEnveloppeEnvoiType EnvoiType { get; set; }

        /// <summary>
        /// Gets or Sets ImpressionType
        /// </summary>
        [DataMember(Name="impressionType", EmitDefaultValue=false)]
        public JsonEnveloppeImpressionType ImpressionType { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds the dump with StringBuilder.Append. A null value appends nothing, so an unset
            // property shows as its label followed directly by the newline, for example "  Nom: ".
            var sb = new StringBuilder();
            sb.Append("class JsonEnveloppe {\n");
            // Nullable decimals are appended via their ToString, which uses the current culture,
            // so a value like 12.5 may print as "12,5" on a machine using a French culture.
            sb.Append("  EnveloppeId: ").Append(EnveloppeId).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  OrigineDossierId: ").Append(OrigineDossierId).Append("\n");
            sb.Append("  OrigineActeId: ").Append(OrigineActeId).Append("\n");
            // A set bool? prints as "True" or "False". Null leaves the value blank, as described
            // above.
            sb.Append("  RectoVerso: ").Append(RectoVerso).Append("\n");
            sb.Append("  DestinatairePersonnePhysiqueId: ").Append(DestinatairePersonnePhysiqueId).Append("\n");
            sb.Append("  DestinatairePersonnePhysiqueConjointId: ").Append(DestinatairePersonnePhysiqueConjointId).Append("\n");
            sb.Append("  DestinatairePersonneMoraleId: ").Append(DestinatairePersonneMoraleId).Append("\n");
            // Address lines are printed raw. A line that itself contains "\n" breaks the
            // one-property-per-line layout of this dump.
            sb.Append("  DestinataireAdresseLigne1: ").Append(DestinataireAdresseLigne1).Append("\n");
            sb.Append("  DestinataireAdresseLigne2: ").Append(DestinataireAdresseLigne2).Append("\n");
            sb.Append("  DestinataireAdresseLigne3: ").Append(DestinataireAdresseLigne3).Append("\n");
            sb.Append("  DestinataireAdresseLigne4: ").Append(DestinataireAdresseLigne4).Append("\n");
            sb.Append("  DestinataireAdresseLigne5: ").Append(DestinataireAdresseLigne5).Append("\n");
            sb.Append("  DestinataireAdresseLigne6: ").Append(DestinataireAdresseLigne6).Append("\n");
            sb.Append("  DestinataireIsoCode: ").Append(DestinataireIsoCode).Append("\n");
            // Statut, EnvoiType and ImpressionType print through their own ToString, so their text
            // layout depends on those types.
            sb.Append("  Statut: ").Append(Statut).Append("\n");
            sb.Append("  AirmailIdentifiant: ").Append(AirmailIdentifiant).Append("\n");
            // The date strings are echoed verbatim, with no formatting applied.
            sb.Append("  CreationDate: ").Append(CreationDate).Append("\n");
            sb.Append("  EnCoursDate: ").Append(EnCoursDate).Append("\n");
            sb.Append("  ExpeditionDate: ").Append(ExpeditionDate).Append("\n");
            sb.Append("  ReceptionDate: ").Append(ReceptionDate).Append("\n");
            sb.Append("  RefusDate: ").Append(RefusDate).Append("\n");
            sb.Append("  RejetDate: ").Append(RejetDate).Append("\n");
            sb.Append("  RejetMotif: ").Append(RejetMotif).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            // Keep this list in step with Equals and GetHashCode when a property is added. Each of
            // the three names all twenty-eight properties in the same order.
            sb.Append("  EnvoiType: ").Append(EnvoiType).Append("\n");
            sb.Append("  ImpressionType: ").Append(ImpressionType).Append("\n");
            // Lines end with a literal "\n" rather than Environment.NewLine, so the output is the
            // same on every platform. JsonEnveloppeComplete.ToString embeds this text as-is.
            sb.Append("}\n");
            // This text is only for reading and logging. ToJson produces the serialized form.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json reads the DataContract and DataMember attributes. Only members
            // marked DataMember are written, under their Name values such as "enveloppeId", and
            // EmitDefaultValue=false leaves null properties out of the output. Indented formatting
            // adds line breaks and spaces for readability. The method is virtual so a derived
            // class can change the output.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for any object that is not a
            // JsonEnveloppe, and the typed overload then returns false. An instance of a derived
            // class still casts and is compared on these properties.
            return this.Equals(input as JsonEnveloppe);
        }

        /// <summary>
        /// Returns true if JsonEnveloppe instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEnveloppe to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEnveloppe input)
        {
            // A null argument is never equal, so x.Equals(null) is false even when every property
            // of x is null.
            if (input == null)
                return false;

            // Each term first tests ==, which is true when both sides are null (or equal values).
            // Otherwise it requires this side to be non-null and its Equals to match. If only one
            // side is null, the term is false either way, so the test is symmetric. The && chain
            // stops at the first property that differs.
            return 
                (
                    this.EnveloppeId == input.EnveloppeId ||
                    (this.EnveloppeId != null &&
                    this.EnveloppeId.Equals(input.EnveloppeId))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.OrigineDossierId == input.OrigineDossierId ||
                    (this.OrigineDossierId != null &&
                    this.OrigineDossierId.Equals(input.OrigineDossierId))
                ) && 
                (
                    this.OrigineActeId == input.OrigineActeId ||
                    (this.OrigineActeId != null &&
                    this.OrigineActeId.Equals(input.OrigineActeId))
                ) && 
                (
                    this.RectoVerso == input.RectoVerso ||
                    (this.RectoVerso != null &&
                    this.RectoVerso.Equals(input.RectoVerso))
                ) && 
                (
                    this.DestinatairePersonnePhysiqueId == input.DestinatairePersonnePhysiqueId ||
                    (this.DestinatairePersonnePhysiqueId != null &&
                    this.DestinatairePersonnePhysiqueId.Equals(input.DestinatairePersonnePhysiqueId))
                ) && 
                (
                    this.DestinatairePersonnePhysiqueConjointId == input.DestinatairePersonnePhysiqueConjointId ||
                    (this.DestinatairePersonnePhysiqueConjointId != null &&
                    this.DestinatairePersonnePhysiqueConjointId.Equals(input.DestinatairePersonnePhysiqueConjointId))
                ) && 
                (
                    this.DestinatairePersonneMoraleId == input.DestinatairePersonneMoraleId ||
                    (this.DestinatairePersonneMoraleId != null &&
                    this.DestinatairePersonneMoraleId.Equals(input.DestinatairePersonneMoraleId))
                ) && 
                (
                    this.DestinataireAdresseLigne1 == input.DestinataireAdresseLigne1 ||
                    (this.DestinataireAdresseLigne1 != null &&
                    this.DestinataireAdresseLigne1.Equals(input.DestinataireAdresseLigne1))
                ) && 
                (
                    this.DestinataireAdresseLigne2 == input.DestinataireAdresseLigne2 ||
                    (this.DestinataireAdresseLigne2 != null &&
                    this.DestinataireAdresseLigne2.Equals(input.DestinataireAdresseLigne2))
                ) && 
                (
                    this.DestinataireAdresseLigne3 == input.DestinataireAdresseLigne3 ||
                    (this.DestinataireAdresseLigne3 != null &&
                    this.DestinataireAdresseLigne3.Equals(input.DestinataireAdresseLigne3))
                ) && 
                (
                    this.DestinataireAdresseLigne4 == input.DestinataireAdresseLigne4 ||
                    (this.DestinataireAdresseLigne4 != null &&
                    this.DestinataireAdresseLigne4.Equals(input.DestinataireAdresseLigne4))
                ) && 
                (
                    this.DestinataireAdresseLigne5 == input.DestinataireAdresseLigne5 ||
                    (this.DestinataireAdresseLigne5 != null &&
                    this.DestinataireAdresseLigne5.Equals(input.DestinataireAdresseLigne5))
                ) && 
                (
                    this.DestinataireAdresseLigne6 == input.DestinataireAdresseLigne6 ||
                    (this.DestinataireAdresseLigne6 != null &&
                    this.DestinataireAdresseLigne6.Equals(input.DestinataireAdresseLigne6))
                ) && 
                (
                    this.DestinataireIsoCode == input.DestinataireIsoCode ||
                    (this.DestinataireIsoCode != null &&
                    this.DestinataireIsoCode.Equals(input.DestinataireIsoCode))
                ) && 
                (
                    this.Statut == input.Statut ||
                    (this.Statut != null &&
                    this.Statut.Equals(input.Statut))
                ) && 
                (
                    this.AirmailIdentifiant == input.AirmailIdentifiant ||
                    (this.AirmailIdentifiant != null &&
                    this.AirmailIdentifiant.Equals(input.AirmailIdentifiant))
                ) && 
                (
                    this.CreationDate == input.CreationDate ||
                    (this.CreationDate != null &&
                    this.CreationDate.Equals(input.CreationDate))
                ) && 
                (
                    this.EnCoursDate == input.EnCoursDate ||
                    (this.EnCoursDate != null &&
                    this.EnCoursDate.Equals(input.EnCoursDate))
                ) && 
                (
                    this.ExpeditionDate == input.ExpeditionDate ||
                    (this.ExpeditionDate != null &&
                    this.ExpeditionDate.Equals(input.ExpeditionDate))
                ) && 
                (
                    this.ReceptionDate == input.ReceptionDate ||
                    (this.ReceptionDate != null &&
                    this.ReceptionDate.Equals(input.ReceptionDate))
                ) && 
                (
                    this.RefusDate == input.RefusDate ||
                    (this.RefusDate != null &&
                    this.RefusDate.Equals(input.RefusDate))
                ) && 
                (
                    this.RejetDate == input.RejetDate ||
                    (this.RejetDate != null &&
                    this.RejetDate.Equals(input.RejetDate))
                ) && 
                (
                    this.RejetMotif == input.RejetMotif ||
                    (this.RejetMotif != null &&
                    this.RejetMotif.Equals(input.RejetMotif))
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
                ) && 
                (
                    this.EnvoiType == input.EnvoiType ||
                    (this.EnvoiType != null &&
                    this.EnvoiType.Equals(input.EnvoiType))
                ) && 
                (
                    this.ImpressionType == input.ImpressionType ||
                    (this.ImpressionType != null &&
                    this.ImpressionType.Equals(input.ImpressionType))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 for each of up to twenty-eight fields soon exceeds int range.
            // Unchecked lets it wrap around instead of throwing, even in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41 is the result when every property is null. Each non-null property then
                // folds in as hash = hash * 59 + fieldHash.
                int hashCode = 41;
                // A null property is skipped entirely, with no multiply. So an instance with only
                // Nom set hashes to 2419 + hash(Nom), and one with only CreationDate set to the
                // same text hashes the same. That collision is allowed because Equals still tells
                // them apart.
                if (this.EnveloppeId != null)
                    hashCode = hashCode * 59 + this.EnveloppeId.GetHashCode();
                // String hashes can vary between processes on runtimes that randomize them. Treat
                // this result as valid only in memory and do not persist it.
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.OrigineDossierId != null)
                    hashCode = hashCode * 59 + this.OrigineDossierId.GetHashCode();
                if (this.OrigineActeId != null)
                    hashCode = hashCode * 59 + this.OrigineActeId.GetHashCode();
                // A set bool? contributes the hash of its bool value. Null contributes nothing,
                // which keeps the hash consistent with Equals, where null and false differ.
                if (this.RectoVerso != null)
                    hashCode = hashCode * 59 + this.RectoVerso.GetHashCode();
                if (this.DestinatairePersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonnePhysiqueId.GetHashCode();
                if (this.DestinatairePersonnePhysiqueConjointId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonnePhysiqueConjointId.GetHashCode();
                if (this.DestinatairePersonneMoraleId != null)
                    hashCode = hashCode * 59 + this.DestinatairePersonneMoraleId.GetHashCode();
                // Address lines are hashed in order, so swapping two lines' contents usually
                // changes the result, matching Equals, which compares them position by position.
                if (this.DestinataireAdresseLigne1 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne1.GetHashCode();
                if (this.DestinataireAdresseLigne2 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne2.GetHashCode();
                if (this.DestinataireAdresseLigne3 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne3.GetHashCode();
                if (this.DestinataireAdresseLigne4 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne4.GetHashCode();
                if (this.DestinataireAdresseLigne5 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne5.GetHashCode();
                if (this.DestinataireAdresseLigne6 != null)
                    hashCode = hashCode * 59 + this.DestinataireAdresseLigne6.GetHashCode();
                // The ISO code hash is case-sensitive, consistent with the ordinal string
                // comparison in Equals.
                if (this.DestinataireIsoCode != null)
                    hashCode = hashCode * 59 + this.DestinataireIsoCode.GetHashCode();
                // These rely on JsonStatut, JsonEnveloppeEnvoiType and JsonEnveloppeImpressionType
                // having a GetHashCode that agrees with their Equals, or equal envelopes could
                // hash differently.
                if (this.Statut != null)
                    hashCode = hashCode * 59 + this.Statut.GetHashCode();
                if (this.AirmailIdentifiant != null)
                    hashCode = hashCode * 59 + this.AirmailIdentifiant.GetHashCode();
                // Date strings hash as text, so differently formatted equal moments hash
                // differently, in line with Equals.
                if (this.CreationDate != null)
                    hashCode = hashCode * 59 + this.CreationDate.GetHashCode();
                if (this.EnCoursDate != null)
                    hashCode = hashCode * 59 + this.EnCoursDate.GetHashCode();
                if (this.ExpeditionDate != null)
                    hashCode = hashCode * 59 + this.ExpeditionDate.GetHashCode();
                if (this.ReceptionDate != null)
                    hashCode = hashCode * 59 + this.ReceptionDate.GetHashCode();
                if (this.RefusDate != null)
                    hashCode = hashCode * 59 + this.RefusDate.GetHashCode();
                if (this.RejetDate != null)
                    hashCode = hashCode * 59 + this.RejetDate.GetHashCode();
                if (this.RejetMotif != null)
                    hashCode = hashCode * 59 + this.RejetMotif.GetHashCode();
                // ElementId is hashed through its decimal value, in the same way as the other
                // decimal? ids above.
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.EnvoiType != null)
                    hashCode = hashCode * 59 + this.EnvoiType.GetHashCode();
                // The last property folded in. Since every property is mutable, changing one after
                // the object is placed in a HashSet or used as a dictionary key changes this value
                // and the entry can no longer be found.
                if (this.ImpressionType != null)
                    hashCode = hashCode * 59 + this.ImpressionType.GetHashCode();
                // Equal instances give equal results because they have the same null fields and
                // equal values in the same order.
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
            // An empty iterator, so object-level validation reports no errors for any values,
            // including all nulls. No property carries DataAnnotations attributes either, so
            // Validator checks on this type always pass.
            yield break;
        }
    }

}
