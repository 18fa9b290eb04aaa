using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{ 
    /// <summary>
    /// Modèle d&#39;un donnée complèmentaires d&#39;un tiers
    /// </summary>
    [DataContract]
    public partial class ClientQueriesComplementComplementClientPhysiqueDto : IEquatable<ClientQueriesComplementComplementClientPhysiqueDto>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesComplementComplementClientPhysiqueDto" /> class.
        /// </summary>
        /// <param name="clientHabituel">Client Habituel.</param>
        /// <param name="envoiDesVoeux">Envoi des voeux.</param>
        /// <param name="numeroInterne">le numéro interne.</param>
        /// <param name="notaireEtude">Les infos du collaborateur notaire.</param>
        /// <param name="notaireClient">le nom du notaire.</param>
        /// <param name="natureClient">Nature client du tiers.</param>
        /// <param name="annexe">L&#39;annexe notaire du tiers.</param>
        /// <param name="renseignements">Les renseignements du tiers.</param>
        /// <param name="releveIdentiteBancaire">la référence du document d&#39;identité bancaire.</param>
        /// <param name="motsCles">les informations métier.</param>
        /// <param name="siteWeb">L&#39;url du site du tiers.</param>
        /// <param name="referenceMailing">La référence de mailing.</param>
        /// <param name="donationEntreEpoux">Indique si une donation entre époux a été établi.</param>
        /// <param name="conseilPatrimonial">Indique si une note de conseil patrimonial a été établi.</param>
        /// <param name="testament">Indique si un testament a été établi.</param>
        /// <param name="nombreEnfants">Le nombre d&#39;enfants pour l&#39;établissement d&#39;un contrat de mariage.</param>
        public ClientQueriesComplementComplementClientPhysiqueDto(bool? clientHabituel = default(bool?), bool? envoiDesVoeux = default(bool?), string numeroInterne = null, CommonDtoCollaborateurCollaborateurDto notaireEtude = null, string notaireClient = null, CommonDtoBaseValeurMetierDto natureClient = null, CommonDtoBaseValeurMetierDto annexe = null, ClientQueriesComplementRenseignementsDto renseignements = null, string releveIdentiteBancaire = null, string motsCles = null, string siteWeb = null, string referenceMailing = null, bool? donationEntreEpoux = default(bool?), bool? conseilPatrimonial = default(bool?), bool? testament = default(bool?), int? nombreEnfants = default(int?))
        {
            // All sixteen values are stored as given, with no null or range check. Each argument
            // defaults to null, so any that are omitted stay unset.
            this.ClientHabituel = clientHabituel;
            this.EnvoiDesVoeux = envoiDesVoeux;
            this.NumeroInterne = numeroInterne;
            // NotaireEtude, NatureClient, Annexe and Renseignements keep the caller's object
            // references. Later changes to those objects show through this instance, its equality
            // and its hash.
            this.NotaireEtude = notaireEtude;
            this.NotaireClient = notaireClient;
            this.NatureClient = natureClient;
            this.Annexe = annexe;
            this.Renseignements = renseignements;
            this.ReleveIdentiteBancaire = releveIdentiteBancaire;
            this.MotsCles = motsCles;
            this.SiteWeb = siteWeb;
            this.ReferenceMailing = referenceMailing;
            this.DonationEntreEpoux = donationEntreEpoux;
            this.ConseilPatrimonial = conseilPatrimonial;
            this.Testament = testament;
            this.NombreEnfants = nombreEnfants;
        }

        /// <summary>
        /// Client Habituel
        /// </summary>
        /// <value>Client Habituel</value>
        [DataMember(Name="clientHabituel", EmitDefaultValue=true)]
        public bool? ClientHabituel { get; set; }

        /// <summary>
        /// Envoi des voeux
        /// </summary>
        /// <value>Envoi des voeux</value>
        [DataMember(Name="envoiDesVoeux", EmitDefaultValue=true)]
        public bool? EnvoiDesVoeux { get; set; }

        /// <summary>
        /// le numéro interne
        /// </summary>
        /// <value>le numéro interne</value>
        [DataMember(Name="numeroInterne", EmitDefaultValue=true)]
        public string NumeroInterne { get; set; }

        /// <summary>
        /// Les infos du collaborateur notaire
        /// </summary>
        /// <value>Les infos du collaborateur notaire</value>
        [DataMember(Name="notaireEtude", EmitDefaultValue=false)]
        public CommonDtoCollaborateurCollaborateurDto NotaireEtude { get; set; }

        /// <summary>
        /// le nom du notaire
        /// </summary>
        /// <value>le nom du notaire</value>
        [DataMember(Name="notaireClient", EmitDefaultValue=true)]
        public string NotaireClient { get; set; }

        /// <summary>
        /// Nature client du tiers
        /// </summary>
        /// <value>Nature client du tiers</value>
        [DataMember(Name="natureClient", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto NatureClient { get; set; }

        /// <summary>
        /// L&#39;annexe notaire du tiers
        /// </summary>
        /// <value>L&#39;annexe notaire du tiers</value>
        [DataMember(Name="annexe", EmitDefaultValue=false)]
        public CommonDtoBaseValeurMetierDto Annexe { get; set; }

        /// <summary>
        /// Les renseignements du tiers
        /// </summary>
        /// <value>Les renseignements du tiers</value>
        [DataMember(Name="renseignements", EmitDefaultValue=false)]
        public ClientQueriesComplementRenseignementsDto Renseignements { get; set; }

        /// <summary>
        /// la référence du document d&#39;identité bancaire
        /// </summary>
        /// <value>la référence du document d&#39;identité bancaire</value>
        [DataMember(Name="releveIdentiteBancaire", EmitDefaultValue=true)]
        public string ReleveIdentiteBancaire { get; set; }

        /// <summary>
        /// les informations métier
        /// </summary>
        /// <value>les informations métier</value>
        [DataMember(Name="motsCles", EmitDefaultValue=true)]
        public string MotsCles { get; set; }

        /// <summary>
        /// L&#39;url du site du tiers
        /// </summary>
        /// <value>L&#39;url du site du tiers</value>
        [DataMember(Name="siteWeb", EmitDefaultValue=true)]
        public string SiteWeb { get; set; }

        /// <summary>
        /// La référence de mailing
        /// </summary>
        /// <value>La référence de mailing</value>
        [DataMember(Name="referenceMailing", EmitDefaultValue=true)]
        public string ReferenceMailing { get; set; }

        /// <summary>
        /// Indique si une donation entre époux a été établi
        /// </summary>
        /// <value>Indique si une donation entre époux a été établi</value>
        [DataMember(Name="donationEntreEpoux", EmitDefaultValue=true)]
        public bool? DonationEntreEpoux { get; set; }

        /// <summary>
        /// Indique si une note de conseil patrimonial a été établi
        /// </summary>
        /// <value>Indique si une note de conseil patrimonial a été établi</value>
        [DataMember(Name="conseilPatrimonial", EmitDefaultValue=true)]
        public bool? ConseilPatrimonial { get; set; }

        /// <summary>
        /// Indique si un testament a été établi
        /// </summary>
        /// <value>Indique si un testament a été établi</value>
        [DataMember(Name="testament", EmitDefaultValue=true)]
        public bool? Testament { get; set; }

        /// <summary>
        /// Le nombre d&#39;enfants pour l&#39;établissement d&#39;un contrat de mariage
        /// </summary>
        /// <value>Le nombre d&#39;enfants pour l&#39;établissement d&#39;un contrat de mariage</value>
        [DataMember(Name="nombreEnfants", EmitDefaultValue=true)]
        public int? NombreEnfants { get; set; }


        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, leaving its label with an empty value. Nested objects
            // insert their own multi-line text, so only the first level is indented.
            var sb = new StringBuilder();
            sb.Append("class ClientQueriesComplementComplementClientPhysiqueDto {\n");
            sb.Append("  ClientHabituel: ").Append(ClientHabituel).Append("\n");
            sb.Append("  EnvoiDesVoeux: ").Append(EnvoiDesVoeux).Append("\n");
            sb.Append("  NumeroInterne: ").Append(NumeroInterne).Append("\n");
            sb.Append("  NotaireEtude: ").Append(NotaireEtude).Append("\n");
            sb.Append("  NotaireClient: ").Append(NotaireClient).Append("\n");
            sb.Append("  NatureClient: ").Append(NatureClient).Append("\n");
            sb.Append("  Annexe: ").Append(Annexe).Append("\n");
            sb.Append("  Renseignements: ").Append(Renseignements).Append("\n");
            sb.Append("  ReleveIdentiteBancaire: ").Append(ReleveIdentiteBancaire).Append("\n");
            sb.Append("  MotsCles: ").Append(MotsCles).Append("\n");
            sb.Append("  SiteWeb: ").Append(SiteWeb).Append("\n");
            sb.Append("  ReferenceMailing: ").Append(ReferenceMailing).Append("\n");
            sb.Append("  DonationEntreEpoux: ").Append(DonationEntreEpoux).Append("\n");
            sb.Append("  ConseilPatrimonial: ").Append(ConseilPatrimonial).Append("\n");
            sb.Append("  Testament: ").Append(Testament).Append("\n");
            sb.Append("  NombreEnfants: ").Append(NombreEnfants).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract and DataMember attributes: only marked members
            // are written, under their camelCase names. Members with EmitDefaultValue=true are
            // written as null when unset. The four object members have EmitDefaultValue=false and
            // are left out entirely when null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is not this type, including null, becomes null through the cast
            // and so compares unequal.
            return this.Equals(input as ClientQueriesComplementComplementClientPhysiqueDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesComplementComplementClientPhysiqueDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesComplementComplementClientPhysiqueDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesComplementComplementClientPhysiqueDto input)
        {
            // A null argument is never equal, even though two null members inside instances are
            // treated as equal below.
            if (input == null)
                return false;

            // Each member matches when both sides are null or equal. Strings compare ordinally and
            // case-sensitively, and nullable flags and counts compare by value. Nested objects
            // compare through their own Equals. Keep this list in step with GetHashCode, so that
            // equal instances always produce equal hashes.
            return 
                (
                    this.ClientHabituel == input.ClientHabituel ||
                    (this.ClientHabituel != null &&
                    this.ClientHabituel.Equals(input.ClientHabituel))
                ) && 
                (
                    this.EnvoiDesVoeux == input.EnvoiDesVoeux ||
                    (this.EnvoiDesVoeux != null &&
                    this.EnvoiDesVoeux.Equals(input.EnvoiDesVoeux))
                ) && 
                (
                    this.NumeroInterne == input.NumeroInterne ||
                    (this.NumeroInterne != null &&
                    this.NumeroInterne.Equals(input.NumeroInterne))
                ) && 
                (
                    this.NotaireEtude == input.NotaireEtude ||
                    (this.NotaireEtude != null &&
                    this.NotaireEtude.Equals(input.NotaireEtude))
                ) && 
                (
                    this.NotaireClient == input.NotaireClient ||
                    (this.NotaireClient != null &&
                    this.NotaireClient.Equals(input.NotaireClient))
                ) && 
                (
                    this.NatureClient == input.NatureClient ||
                    (this.NatureClient != null &&
                    this.NatureClient.Equals(input.NatureClient))
                ) && 
                (
                    this.Annexe == input.Annexe ||
                    (this.Annexe != null &&
                    this.Annexe.Equals(input.Annexe))
                ) && 
                (
                    this.Renseignements == input.Renseignements ||
                    (this.Renseignements != null &&
                    this.Renseignements.Equals(input.Renseignements))
                ) && 
                (
                    this.ReleveIdentiteBancaire == input.ReleveIdentiteBancaire ||
                    (this.ReleveIdentiteBancaire != null &&
                    this.ReleveIdentiteBancaire.Equals(input.ReleveIdentiteBancaire))
                ) && 
                (
                    this.MotsCles == input.MotsCles ||
                    (this.MotsCles != null &&
                    this.MotsCles.Equals(input.MotsCles))
                ) && 
                (
                    this.SiteWeb == input.SiteWeb ||
                    (this.SiteWeb != null &&
                    this.SiteWeb.Equals(input.SiteWeb))
                ) && 
                (
                    this.ReferenceMailing == input.ReferenceMailing ||
                    (this.ReferenceMailing != null &&
                    this.ReferenceMailing.Equals(input.ReferenceMailing))
                ) && 
                (
                    this.DonationEntreEpoux == input.DonationEntreEpoux ||
                    (this.DonationEntreEpoux != null &&
                    this.DonationEntreEpoux.Equals(input.DonationEntreEpoux))
                ) && 
                (
                    this.ConseilPatrimonial == input.ConseilPatrimonial ||
                    (this.ConseilPatrimonial != null &&
                    this.ConseilPatrimonial.Equals(input.ConseilPatrimonial))
                ) && 
                (
                    this.Testament == input.Testament ||
                    (this.Testament != null &&
                    this.Testament.Equals(input.Testament))
                ) && 
                (
                    this.NombreEnfants == input.NombreEnfants ||
                    (this.NombreEnfants != null &&
                    this.NombreEnfants.Equals(input.NombreEnfants))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add chain leaves int range once a few members are set. Unchecked
            // makes it wrap instead of throwing OverflowException in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Worked example: with only ClientHabituel set to true, the result is 41 * 59 + 1
                // = 2420. With every member null it stays 41.
                int hashCode = 41;
                // Null members are skipped rather than mixed in as zero. Two instances that hold
                // the same value in different members can therefore hash alike; Equals still tells
                // them apart.
                if (this.ClientHabituel != null)
                    hashCode = hashCode * 59 + this.ClientHabituel.GetHashCode();
                if (this.EnvoiDesVoeux != null)
                    hashCode = hashCode * 59 + this.EnvoiDesVoeux.GetHashCode();
                // String hashes differ between processes on .NET Core, so this value must not be
                // stored or sent elsewhere.
                if (this.NumeroInterne != null)
                    hashCode = hashCode * 59 + this.NumeroInterne.GetHashCode();
                if (this.NotaireEtude != null)
                    hashCode = hashCode * 59 + this.NotaireEtude.GetHashCode();
                if (this.NotaireClient != null)
                    hashCode = hashCode * 59 + this.NotaireClient.GetHashCode();
                if (this.NatureClient != null)
                    hashCode = hashCode * 59 + this.NatureClient.GetHashCode();
                if (this.Annexe != null)
                    hashCode = hashCode * 59 + this.Annexe.GetHashCode();
                if (this.Renseignements != null)
                    hashCode = hashCode * 59 + this.Renseignements.GetHashCode();
                if (this.ReleveIdentiteBancaire != null)
                    hashCode = hashCode * 59 + this.ReleveIdentiteBancaire.GetHashCode();
                if (this.MotsCles != null)
                    hashCode = hashCode * 59 + this.MotsCles.GetHashCode();
                if (this.SiteWeb != null)
                    hashCode = hashCode * 59 + this.SiteWeb.GetHashCode();
                if (this.ReferenceMailing != null)
                    hashCode = hashCode * 59 + this.ReferenceMailing.GetHashCode();
                if (this.DonationEntreEpoux != null)
                    hashCode = hashCode * 59 + this.DonationEntreEpoux.GetHashCode();
                if (this.ConseilPatrimonial != null)
                    hashCode = hashCode * 59 + this.ConseilPatrimonial.GetHashCode();
                if (this.Testament != null)
                    hashCode = hashCode * 59 + this.Testament.GetHashCode();
                if (this.NombreEnfants != null)
                    hashCode = hashCode * 59 + this.NombreEnfants.GetHashCode();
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
            // Yields an empty sequence, so data-annotations validation of this object always
            // succeeds.
            yield break;
        }
    }
}
