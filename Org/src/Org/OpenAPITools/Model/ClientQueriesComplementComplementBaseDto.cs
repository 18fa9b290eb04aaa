/*
 * Carries a client's supplementary details as a data contract: two nullable flags, several
 * strings, and the nested DTOs NotaireEtude, NatureClient, Annexe and Renseignements. The only
 * constructor takes every value as an optional argument and stores it directly. ToString and
 * ToJson give text forms. Equals and GetHashCode walk the same twelve members in the same order
 * with the same null handling, and Validate yields nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = Org.OpenAPITools.Client.FileParameter;
using OpenAPIDateConverter = Org.OpenAPITools.Client.OpenAPIDateConverter;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// Complément : base
    /// </summary>
    [DataContract]
    public class ClientQueriesComplementComplementBaseDto : IEquatable<ClientQueriesComplementComplementBaseDto>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientQueriesComplementComplementBaseDto" /> class.
        /// </summary>
        /// <param name="clientHabituel">Habituel.</param>
        /// <param name="envoiDesVoeux">Envoi des voeux.</param>
        /// <param name="numeroInterne">Numéro interne : 16 caractères.</param>
        /// <param name="notaireEtude">notaireEtude.</param>
        /// <param name="notaireClient">Notaire du client : 40 caractères.</param>
        /// <param name="natureClient">Nature.</param>
        /// <param name="annexe">Annexe.</param>
        /// <param name="renseignements">renseignements.</param>
        /// <param name="releveIdentiteBancaire">RIB.</param>
        /// <param name="motsCles">Mots clés : 26 caractères par sous colonne.</param>
        /// <param name="siteWeb">Site web : 30 caractères.</param>
        /// <param name="referenceMailing">Reférence mailing.</param>
        public ClientQueriesComplementComplementBaseDto(bool? clientHabituel = default(bool?), bool? envoiDesVoeux = default(bool?), string numeroInterne = default(string), CommonDtoCollaborateurCollaborateurDto notaireEtude = default(CommonDtoCollaborateurCollaborateurDto), string notaireClient = default(string), CommonDtoBaseValeurMetierDto natureClient = default(CommonDtoBaseValeurMetierDto), CommonDtoBaseValeurMetierDto annexe = default(CommonDtoBaseValeurMetierDto), ClientQueriesComplementRenseignementsDto renseignements = default(ClientQueriesComplementRenseignementsDto), string releveIdentiteBancaire = default(string), string motsCles = default(string), string siteWeb = default(string), string referenceMailing = default(string))
        {
            // The flags are bool?, so three states survive: true, false and null for "not given".
            // Their DataMember has EmitDefaultValue true, so a null flag is still written to the
            // JSON as null.
            this.ClientHabituel = clientHabituel;
            this.EnvoiDesVoeux = envoiDesVoeux;
            this.NumeroInterne = numeroInterne;
            this.NotaireClient = notaireClient;
            this.ReleveIdentiteBancaire = releveIdentiteBancaire;
            this.MotsCles = motsCles;
            this.SiteWeb = siteWeb;
            this.ReferenceMailing = referenceMailing;
            this.ClientHabituel = clientHabituel;
            this.EnvoiDesVoeux = envoiDesVoeux;
            this.NumeroInterne = numeroInterne;
            // NotaireEtude, NatureClient, Annexe and Renseignements are nested DTOs stored by
            // reference. Because they are marked EmitDefaultValue false, each one is omitted from
            // the JSON when null.
            this.NotaireEtude = notaireEtude;
            this.NotaireClient = notaireClient;
            this.NatureClient = natureClient;
            this.Annexe = annexe;
            this.Renseignements = renseignements;
            this.ReleveIdentiteBancaire = releveIdentiteBancaire;
            this.MotsCles = motsCles;
            this.SiteWeb = siteWeb;
            // Strings are kept verbatim. The character limits named in the property comments, such
            // as 16 for NumeroInterne and 30 for SiteWeb, are not enforced anywhere in this class.
            this.ReferenceMailing = referenceMailing;
        }
        
        /// <summary>
        /// Habituel
        /// </summary>
        /// <value>Habituel</value>
        [DataMember(Name = "clientHabituel", EmitDefaultValue = true)]
        public bool? ClientHabituel { get; set; }

        /// <summary>
        /// Envoi des voeux
        /// </summary>
        /// <value>Envoi des voeux</value>
        [DataMember(Name = "envoiDesVoeux", EmitDefaultValue = true)]
        public bool? EnvoiDesVoeux { get; set; }

        /// <summary>
        /// Numéro interne : 16 caractères
        /// </summary>
        /// <value>Numéro interne : 16 caractères</value>
        [DataMember(Name = "numeroInterne", EmitDefaultValue = true)]
        public string NumeroInterne { get; set; }

        /// <summary>
        /// Gets or Sets NotaireEtude
        /// </summary>
        [DataMember(Name = "notaireEtude", EmitDefaultValue = false)]
        public CommonDtoCollaborateurCollaborateurDto NotaireEtude { get; set; }

        /// <summary>
        /// Notaire du client : 40 caractères
        /// </summary>
        /// <value>Notaire du client : 40 caractères</value>
        [DataMember(Name = "notaireClient", EmitDefaultValue = true)]
        public string NotaireClient { get; set; }

        /// <summary>
        /// Gets or Sets NatureClient
        /// </summary>
        [DataMember(Name = "natureClient", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto NatureClient { get; set; }

        /// <summary>
        /// Gets or Sets Annexe
        /// </summary>
        [DataMember(Name = "annexe", EmitDefaultValue = false)]
        public CommonDtoBaseValeurMetierDto Annexe { get; set; }

        /// <summary>
        /// Gets or Sets Renseignements
        /// </summary>
        [DataMember(Name = "renseignements", EmitDefaultValue = false)]
        public ClientQueriesComplementRenseignementsDto Renseignements { get; set; }

        /// <summary>
        /// RIB
        /// </summary>
        /// <value>RIB</value>
        [DataMember(Name = "releveIdentiteBancaire", EmitDefaultValue = true)]
        public string ReleveIdentiteBancaire { get; set; }

        /// <summary>
        /// Mots clés : 26 caractères par sous colonne
        /// </summary>
        /// <value>Mots clés : 26 caractères par sous colonne</value>
        [DataMember(Name = "motsCles", EmitDefaultValue = true)]
        public string MotsCles { get; set; }

        /// <summary>
        /// Site web : 30 caractères
        /// </summary>
        /// <value>Site web : 30 caractères</value>
        [DataMember(Name = "siteWeb", EmitDefaultValue = true)]
        public string SiteWeb { get; set; }

        /// <summary>
        /// Reférence mailing
        /// </summary>
        /// <value>Reférence mailing</value>
        [DataMember(Name = "referenceMailing", EmitDefaultValue = true)]
        public string ReferenceMailing { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a debugging text with one "  Name: value" line per property in declaration
            // order, wrapped in "class ClientQueriesComplementComplementBaseDto {" and "}".
            StringBuilder sb = new StringBuilder();
            sb.Append("class ClientQueriesComplementComplementBaseDto {\n");
            // A set bool? appends as "True" or "False". A null one appends nothing, so an unset
            // flag leaves the text after its label empty.
            sb.Append("  ClientHabituel: ").Append(ClientHabituel).Append("\n");
            sb.Append("  EnvoiDesVoeux: ").Append(EnvoiDesVoeux).Append("\n");
            sb.Append("  NumeroInterne: ").Append(NumeroInterne).Append("\n");
            sb.Append("  NotaireEtude: ").Append(NotaireEtude).Append("\n");
            sb.Append("  NotaireClient: ").Append(NotaireClient).Append("\n");
            sb.Append("  NatureClient: ").Append(NatureClient).Append("\n");
            sb.Append("  Annexe: ").Append(Annexe).Append("\n");
            // Renseignements and the other nested DTOs are rendered by their own ToString, and
            // that text is embedded unchanged.
            sb.Append("  Renseignements: ").Append(Renseignements).Append("\n");
            sb.Append("  ReleveIdentiteBancaire: ").Append(ReleveIdentiteBancaire).Append("\n");
            sb.Append("  MotsCles: ").Append(MotsCles).Append("\n");
            sb.Append("  SiteWeb: ").Append(SiteWeb).Append("\n");
            sb.Append("  ReferenceMailing: ").Append(ReferenceMailing).Append("\n");
            sb.Append("}\n");
            // The builder is recreated on each call, so the result always reflects the current
            // values and ends in "}\n".
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET, indented. Keys come from the DataMember Name values, and
            // because DataContract is present, only members marked DataMember are written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is neither this type nor a subclass becomes null through the as cast
            // and therefore compares unequal.
            return this.Equals(input as ClientQueriesComplementComplementBaseDto);
        }

        /// <summary>
        /// Returns true if ClientQueriesComplementComplementBaseDto instances are equal
        /// </summary>
        /// <param name="input">Instance of ClientQueriesComplementComplementBaseDto to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ClientQueriesComplementComplementBaseDto input)
        {
            // A null argument is never equal to an instance, whatever the instance's own values
            // are.
            if (input == null)
                return false;

            // All twelve members must match, checked in declaration order with short-circuiting.
            // For bool? and strings, == is true when both are null or the values match. Otherwise
            // this side's Equals decides, which gives false when only this side is null. A
            // ClientHabituel of null therefore never equals one of false. Nested DTOs match when
            // they are the same reference or their own Equals agrees.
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes the multiply-add wrap on overflow instead of throwing, whatever the
            // project's overflow-check setting is.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41. With every member null no step runs, so an all-null instance
                // hashes to exactly 41.
                int hashCode = 41;
                // A set bool? hashes to 1 for true and 0 for false. ClientHabituel true alone
                // gives 41 * 59 + 1 = 2420, and false alone gives 2419, both distinct from the
                // all-null 41.
                if (this.ClientHabituel != null)
                    hashCode = (hashCode * 59) + this.ClientHabituel.GetHashCode();
                if (this.EnvoiDesVoeux != null)
                    hashCode = (hashCode * 59) + this.EnvoiDesVoeux.GetHashCode();
                if (this.NumeroInterne != null)
                    hashCode = (hashCode * 59) + this.NumeroInterne.GetHashCode();
                // Nested DTOs contribute their own GetHashCode. Two instances that Equals finds
                // equal therefore hash alike only if those DTO types keep their own Equals and
                // GetHashCode consistent.
                if (this.NotaireEtude != null)
                    hashCode = (hashCode * 59) + this.NotaireEtude.GetHashCode();
                if (this.NotaireClient != null)
                    hashCode = (hashCode * 59) + this.NotaireClient.GetHashCode();
                if (this.NatureClient != null)
                    hashCode = (hashCode * 59) + this.NatureClient.GetHashCode();
                if (this.Annexe != null)
                    hashCode = (hashCode * 59) + this.Annexe.GetHashCode();
                if (this.Renseignements != null)
                    hashCode = (hashCode * 59) + this.Renseignements.GetHashCode();
                // Strings contribute string.GetHashCode, whose value can differ between process
                // runs. The result is fine for in-memory lookups but should not be stored or sent
                // elsewhere.
                if (this.ReleveIdentiteBancaire != null)
                    hashCode = (hashCode * 59) + this.ReleveIdentiteBancaire.GetHashCode();
                if (this.MotsCles != null)
                    hashCode = (hashCode * 59) + this.MotsCles.GetHashCode();
                if (this.SiteWeb != null)
                    hashCode = (hashCode * 59) + this.SiteWeb.GetHashCode();
                if (this.ReferenceMailing != null)
                    hashCode = (hashCode * 59) + this.ReferenceMailing.GetHashCode();
                // A member added to the Equals chain needs a matching step here so that equal
                // instances keep equal hashes.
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
            // The iterator returns an empty sequence, so validating this object always succeeds
            // and no property constraint is checked.
            yield break;
        }
    }

}
