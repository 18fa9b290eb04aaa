using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = VelveRel.Base.Rest.FileParameter;
using OpenAPIDateConverter = VelveRel.Base.Rest.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Class de représentation du schéma SOAP JsonMail
    /// </summary>
    [DataContract]
    public class JsonMail : IEquatable<JsonMail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMail" /> class.
        /// </summary>
        /// <param name="mailId">Identifiant du mail.</param>
        /// <param name="dossierId">Identifiant du dossier associé.</param>
        /// <param name="acteId">Identifiant de l&#39;acte associé.</param>
        /// <param name="personnePhysiqueId">Identifiant de la personne physique associé.</param>
        /// <param name="personneMoraleId">Identifiant de la personne morale associé.</param>
        /// <param name="messageNom">Nom du message.</param>
        /// <param name="expediteur">Expéditeur du message.</param>
        /// <param name="destinataire">Destinataire du message.</param>
        /// <param name="objet">Objet du message.</param>
        /// <param name="messageDateHeure">Date d&#39;émission au format AAAA-MM-JJ HH-MM-SS.</param>
        /// <param name="messageReception">Type de réception du mail.</param>
        /// <param name="arborescence">Emplacement dans l&#39;arborescence du SI.</param>
        /// <param name="contactId">Identifiant du contact du mail.</param>
        /// <param name="messageStatut">Statut du message.</param>
        /// <param name="smsContenu">Contenu du mail SMS.</param>
        /// <param name="smsTrackingCode">smsTrackingCode.</param>
        /// <param name="isSmsCommercial">isSmsCommercial.</param>
        /// <param name="envoiDate">envoiDate.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="elementId">elementId.</param>
        /// <param name="utilisateurId">utilisateurId.</param>
        /// <param name="type">type.</param>
        public JsonMail(decimal? mailId = default(decimal?), decimal? dossierId = default(decimal?), decimal? acteId = default(decimal?), decimal? personnePhysiqueId = default(decimal?), decimal? personneMoraleId = default(decimal?), string messageNom = default(string), string expediteur = default(string), string destinataire = default(string), string objet = default(string), string messageDateHeure = default(string), JsonMessageReception messageReception = default(JsonMessageReception), string arborescence = default(string), decimal? contactId = default(decimal?), JsonMessageStatut messageStatut = default(JsonMessageStatut), string smsContenu = default(string), string smsTrackingCode = default(string), bool? isSmsCommercial = default(bool?), string envoiDate = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), decimal? elementId = default(decimal?), string utilisateurId = default(string), JsonTypeMail type = default(JsonTypeMail))
        {
            // Arguments are stored as given, with no checks. Every parameter defaults to null, so
            // new JsonMail() yields an instance with all properties null, ready to be filled
            // through the setters.
            MailId = mailId;
            DossierId = dossierId;
            ActeId = acteId;
            PersonnePhysiqueId = personnePhysiqueId;
            PersonneMoraleId = personneMoraleId;
            MessageNom = messageNom;
            Expediteur = expediteur;
            Destinataire = destinataire;
            Objet = objet;
            MessageDateHeure = messageDateHeure;
            MessageReception = messageReception;
            Arborescence = arborescence;
            ContactId = contactId;
            MessageStatut = messageStatut;
            SmsContenu = smsContenu;
            SmsTrackingCode = smsTrackingCode;
            IsSmsCommercial = isSmsCommercial;
            EnvoiDate = envoiDate;
            RepriseSoft = repriseSoft;
            RepriseCrpcen = repriseCrpcen;
            RepriseId = repriseId;
            ElementId = elementId;
            UtilisateurId = utilisateurId;
            Type = type;
        }
        
        /// <summary>
        /// Identifiant du mail
        /// </summary>
        /// <value>Identifiant du mail</value>
        [DataMember(Name="mailId", EmitDefaultValue=false)]
        public decimal? MailId { get; set; }

        /// <summary>
        /// Identifiant du dossier associé
        /// </summary>
        /// <value>Identifiant du dossier associé</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Identifiant de l&#39;acte associé
        /// </summary>
        /// <value>Identifiant de l&#39;acte associé</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Identifiant de la personne physique associé
        /// </summary>
        /// <value>Identifiant de la personne physique associé</value>
        [DataMember(Name="personnePhysiqueId", EmitDefaultValue=false)]
        public decimal? PersonnePhysiqueId { get; set; }

        /// <summary>
        /// Identifiant de la personne morale associé
        /// </summary>
        /// <value>Identifiant de la personne morale associé</value>
        [DataMember(Name="personneMoraleId", EmitDefaultValue=false)]
        public decimal? PersonneMoraleId { get; set; }

        /// <summary>
        /// Nom du message
        /// </summary>
        /// <value>Nom du message</value>
        [DataMember(Name="messageNom", EmitDefaultValue=false)]
        public string MessageNom { get; set; }

        /// <summary>
        /// Expéditeur du message
        /// </summary>
        /// <value>Expéditeur du message</value>
        [DataMember(Name="expediteur", EmitDefaultValue=false)]
        public string Expediteur { get; set; }

        /// <summary>
        /// Destinataire du message
        /// </summary>
        /// <value>Destinataire du message</value>
        [DataMember(Name="destinataire", EmitDefaultValue=false)]
        public string Destinataire { get; set; }

        /// <summary>
        /// Objet du message
        /// </summary>
        /// <value>Objet du message</value>
        [DataMember(Name="objet", EmitDefaultValue=false)]
        public string Objet { get; set; }

        /// <summary>
        /// Date d&#39;émission au format AAAA-MM-JJ HH-MM-SS
        /// </summary>
        /// <value>Date d&#39;émission au format AAAA-MM-JJ HH-MM-SS</value>
        [DataMember(Name="messageDateHeure", EmitDefaultValue=false)]
        public string MessageDateHeure { get; set; }

        /// <summary>
        /// Type de réception du mail
        /// </summary>
        /// <value>Type de réception du mail</value>
        [DataMember(Name="messageReception", EmitDefaultValue=false)]
        public JsonMessageReception MessageReception { get; set; }

        /// <summary>
        /// Emplacement dans l&#39;arborescence du SI
        /// </summary>
        /// <value>Emplacement dans l&#39;arborescence du SI</value>
        [DataMember(Name="arborescence", EmitDefaultValue=false)]
        public string Arborescence { get; set; }

        /// <summary>
        /// Identifiant du contact du mail
        /// </summary>
        /// <value>Identifiant du contact du mail</value>
        [DataMember(Name="contactId", EmitDefaultValue=false)]
        public decimal? ContactId { get; set; }

        /// <summary>
        /// Statut du message
        /// </summary>
        /// <value>Statut du message</value>
        [DataMember(Name="messageStatut", EmitDefaultValue=false)]
        public JsonMessageStatut MessageStatut { get; set; }

        /// <summary>
        /// Contenu du mail SMS
        /// </summary>
        /// <value>Contenu du mail SMS</value>
        [DataMember(Name="smsContenu", EmitDefaultValue=false)]
        public string SmsContenu { get; set; }

        /// <summary>
        /// Gets or Sets SmsTrackingCode
        /// </summary>
        [DataMember(Name="smsTrackingCode", EmitDefaultValue=false)]
        public string SmsTrackingCode { get; set; }

        /// <summary>
        /// Gets or Sets IsSmsCommercial
        /// </summary>
        [DataMember(Name="isSmsCommercial", EmitDefaultValue=false)]
        public bool? IsSmsCommercial { get; set; }

        /// <summary>
        /// Gets or Sets EnvoiDate
        /// </summary>
        [DataMember(Name="envoiDate", EmitDefaultValue=false)]
        public string EnvoiDate { get; set; }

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
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeMail Type { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, so null and an empty string print alike, as the label
            // with nothing after the colon. Nullable decimals go through Append(object), so they
            // print in the current culture; 12.5 may come out as "12,5". Lines end in "\n" on
            // every platform.
            var sb = new StringBuilder();
            sb.Append("class JsonMail {\n");
            sb.Append("  MailId: ").Append(MailId).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  PersonnePhysiqueId: ").Append(PersonnePhysiqueId).Append("\n");
            sb.Append("  PersonneMoraleId: ").Append(PersonneMoraleId).Append("\n");
            sb.Append("  MessageNom: ").Append(MessageNom).Append("\n");
            sb.Append("  Expediteur: ").Append(Expediteur).Append("\n");
            sb.Append("  Destinataire: ").Append(Destinataire).Append("\n");
            sb.Append("  Objet: ").Append(Objet).Append("\n");
            sb.Append("  MessageDateHeure: ").Append(MessageDateHeure).Append("\n");
            sb.Append("  MessageReception: ").Append(MessageReception).Append("\n");
            sb.Append("  Arborescence: ").Append(Arborescence).Append("\n");
            sb.Append("  ContactId: ").Append(ContactId).Append("\n");
            sb.Append("  MessageStatut: ").Append(MessageStatut).Append("\n");
            sb.Append("  SmsContenu: ").Append(SmsContenu).Append("\n");
            sb.Append("  SmsTrackingCode: ").Append(SmsTrackingCode).Append("\n");
            sb.Append("  IsSmsCommercial: ").Append(IsSmsCommercial).Append("\n");
            sb.Append("  EnvoiDate: ").Append(EnvoiDate).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  ElementId: ").Append(ElementId).Append("\n");
            sb.Append("  UtilisateurId: ").Append(UtilisateurId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Members marked EmitDefaultValue=false are left out while null, so an instance with
            // every property null serializes as {}. JSON names come from the DataMember names
            // (mailId, dossierId, ...), not from the C# property names.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast gives null for a null argument or one of another type, and the typed
            // overload returns false for null. A JsonMail therefore never equals null or a foreign
            // object, while an instance of a derived class passes the cast and is compared member
            // by member.
            return this.Equals(input as JsonMail);
        }

        /// <summary>
        /// Returns true if JsonMail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonMail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonMail input)
        {
            // x.Equals(null) must be false, and this return also keeps the member reads below from
            // touching a null input.
            if (input == null)
                return false;

            // All 24 members must match. In each pair, == already settles strings (ordinal,
            // case-sensitive) and nullable decimals, where both null counts as equal and 1.0m
            // equals 1.00m. The Equals call covers member types whose == compares references. A
            // member may be compared here and left out of GetHashCode, but every member hashed
            // there must also be compared here, or equal instances would get different hashes.
            return 
                (
                    this.MailId == input.MailId ||
                    (this.MailId != null &&
                    this.MailId.Equals(input.MailId))
                ) && 
                (
                    this.DossierId == input.DossierId ||
                    (this.DossierId != null &&
                    this.DossierId.Equals(input.DossierId))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.PersonnePhysiqueId == input.PersonnePhysiqueId ||
                    (this.PersonnePhysiqueId != null &&
                    this.PersonnePhysiqueId.Equals(input.PersonnePhysiqueId))
                ) && 
                (
                    this.PersonneMoraleId == input.PersonneMoraleId ||
                    (this.PersonneMoraleId != null &&
                    this.PersonneMoraleId.Equals(input.PersonneMoraleId))
                ) && 
                (
                    this.MessageNom == input.MessageNom ||
                    (this.MessageNom != null &&
                    this.MessageNom.Equals(input.MessageNom))
                ) && 
                (
                    this.Expediteur == input.Expediteur ||
                    (this.Expediteur != null &&
                    this.Expediteur.Equals(input.Expediteur))
                ) && 
                (
                    this.Destinataire == input.Destinataire ||
                    (this.Destinataire != null &&
                    this.Destinataire.Equals(input.Destinataire))
                ) && 
                (
                    this.Objet == input.Objet ||
                    (this.Objet != null &&
                    this.Objet.Equals(input.Objet))
                ) && 
                (
                    this.MessageDateHeure == input.MessageDateHeure ||
                    (this.MessageDateHeure != null &&
                    this.MessageDateHeure.Equals(input.MessageDateHeure))
                ) && 
                (
                    this.MessageReception == input.MessageReception ||
                    (this.MessageReception != null &&
                    this.MessageReception.Equals(input.MessageReception))
                ) && 
                (
                    this.Arborescence == input.Arborescence ||
                    (this.Arborescence != null &&
                    this.Arborescence.Equals(input.Arborescence))
                ) && 
                (
                    this.ContactId == input.ContactId ||
                    (this.ContactId != null &&
                    this.ContactId.Equals(input.ContactId))
                ) && 
                (
                    this.MessageStatut == input.MessageStatut ||
                    (this.MessageStatut != null &&
                    this.MessageStatut.Equals(input.MessageStatut))
                ) && 
                (
                    this.SmsContenu == input.SmsContenu ||
                    (this.SmsContenu != null &&
                    this.SmsContenu.Equals(input.SmsContenu))
                ) && 
                (
                    this.SmsTrackingCode == input.SmsTrackingCode ||
                    (this.SmsTrackingCode != null &&
                    this.SmsTrackingCode.Equals(input.SmsTrackingCode))
                ) && 
                (
                    this.IsSmsCommercial == input.IsSmsCommercial ||
                    (this.IsSmsCommercial != null &&
                    this.IsSmsCommercial.Equals(input.IsSmsCommercial))
                ) && 
                (
                    this.EnvoiDate == input.EnvoiDate ||
                    (this.EnvoiDate != null &&
                    this.EnvoiDate.Equals(input.EnvoiDate))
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
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 overflows int after a few members. Unchecked makes it wrap instead
            // of throwing OverflowException, even if the project builds with overflow checking on.
            // All properties are settable, so changing one while the instance is a key in a
            // HashSet or Dictionary leaves it under its old hash, where lookups no longer find it.
            // String hashes may differ between processes on runtimes that randomize them, so the
            // result suits in-memory tables only, not storage.
            unchecked // Overflow is fine, just wrap
            {
                // Null members are skipped, not mixed in as 0, so an instance with everything null
                // hashes to 41. One with only DossierId = x hashes like one with only ActeId = x:
                // 41 * 59 + hash(x) = 2419 + hash(x). Equals still tells them apart. Multiplying
                // by 59 before each add makes the order of members count.
                int hashCode = 41;
                if (this.MailId != null)
                    hashCode = hashCode * 59 + this.MailId.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.PersonnePhysiqueId != null)
                    hashCode = hashCode * 59 + this.PersonnePhysiqueId.GetHashCode();
                if (this.PersonneMoraleId != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleId.GetHashCode();
                if (this.MessageNom != null)
                    hashCode = hashCode * 59 + this.MessageNom.GetHashCode();
                if (this.Expediteur != null)
                    hashCode = hashCode * 59 + this.Expediteur.GetHashCode();
                if (this.Destinataire != null)
                    hashCode = hashCode * 59 + this.Destinataire.GetHashCode();
                if (this.Objet != null)
                    hashCode = hashCode * 59 + this.Objet.GetHashCode();
                if (this.MessageDateHeure != null)
                    hashCode = hashCode * 59 + this.MessageDateHeure.GetHashCode();
                if (this.MessageReception != null)
                    hashCode = hashCode * 59 + this.MessageReception.GetHashCode();
                if (this.Arborescence != null)
                    hashCode = hashCode * 59 + this.Arborescence.GetHashCode();
                if (this.ContactId != null)
                    hashCode = hashCode * 59 + this.ContactId.GetHashCode();
                if (this.MessageStatut != null)
                    hashCode = hashCode * 59 + this.MessageStatut.GetHashCode();
                if (this.SmsContenu != null)
                    hashCode = hashCode * 59 + this.SmsContenu.GetHashCode();
                if (this.SmsTrackingCode != null)
                    hashCode = hashCode * 59 + this.SmsTrackingCode.GetHashCode();
                if (this.IsSmsCommercial != null)
                    hashCode = hashCode * 59 + this.IsSmsCommercial.GetHashCode();
                if (this.EnvoiDate != null)
                    hashCode = hashCode * 59 + this.EnvoiDate.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.ElementId != null)
                    hashCode = hashCode * 59 + this.ElementId.GetHashCode();
                if (this.UtilisateurId != null)
                    hashCode = hashCode * 59 + this.UtilisateurId.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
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
            // No member carries a constraint, so validation always yields no results, whatever the
            // values. That includes a MessageDateHeure or EnvoiDate that does not follow the
            // AAAA-MM-JJ HH-MM-SS form, since both are kept as plain text and never parsed here.
            yield break;
        }
    }

}
