using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Critère de recherche d&#39;une personne physique
    /// </summary>
    [DataContract]
    public class JsonPersonnePhysiqueFilter : IEquatable<JsonPersonnePhysiqueFilter>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonnePhysiqueFilter" /> class.
        /// </summary>
        /// <param name="rechercheExacte">Effectuer une recherche exacte.</param>
        /// <param name="_client">Recherche que les clients.</param>
        /// <param name="nom">Nom de la personne.</param>
        /// <param name="repriseSoft">Reprise par soft (/!\ Obligatoire si repriseId).</param>
        /// <param name="repriseCrpcen">Reprise par CRPCEN.</param>
        /// <param name="repriseId">Reprise par id.</param>
        /// <param name="rmaCode">Code rma.</param>
        /// <param name="nombreResultats">Nombre de résultats par page.</param>
        /// <param name="pageNumero">Numéro de page.</param>
        /// <param name="prenom">Prénom de la personne.</param>
        /// <param name="etatCivil">etatCivil.</param>
        /// <param name="toutTelephone">Téléphone.</param>
        /// <param name="codePostal">Code postal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="jourNaissance">Jour de naissance de la personne.</param>
        /// <param name="moisNaissance">Mois de naissance de la personne.</param>
        /// <param name="anneeNaissance">Année de naissance de la personne.</param>
        /// <param name="jourDeces">Jour de decès de la personne.</param>
        /// <param name="moisDeces">Mois de decès de la personne.</param>
        /// <param name="anneeDeces">Année de decès de la personne.</param>
        /// <param name="nomAbsolu">Recherche sur le champs nom absolu de la table Client.</param>
        /// <param name="numeroCompteComptable">Numero de compte comptable.</param>
        /// <param name="dossierId">Numéro de dossier de l&#39;adhérent.</param>
        /// <param name="sousDossierNumero">Numéro de sous-dossier de l&#39;adhérent.</param>
        public JsonPersonnePhysiqueFilter(bool? rechercheExacte = default(bool?), bool? _client = default(bool?), string nom = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), decimal? rmaCode = default(decimal?), decimal? nombreResultats = default(decimal?), decimal? pageNumero = default(decimal?), string prenom = default(string), JsonEtatCivil etatCivil = default(JsonEtatCivil), string toutTelephone = default(string), string codePostal = default(string), string ville = default(string), decimal? jourNaissance = default(decimal?), decimal? moisNaissance = default(decimal?), decimal? anneeNaissance = default(decimal?), decimal? jourDeces = default(decimal?), decimal? moisDeces = default(decimal?), decimal? anneeDeces = default(decimal?), bool? nomAbsolu = default(bool?), decimal? numeroCompteComptable = default(decimal?), decimal? dossierId = default(decimal?), decimal? sousDossierNumero = default(decimal?))
        {
            // Every argument defaults to null, so a call with no arguments yields a filter with no
            // criterion set. Values are stored exactly as passed; no range or consistency check is
            // made here.
            this.RechercheExacte = rechercheExacte;
            // The parameter is named _client while the property is Client and the JSON name is
            // client. Callers using named arguments must write _client.
            this.Client = _client;
            this.Nom = nom;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.RmaCode = rmaCode;
            // NombreResultats and PageNumero are taken as given. Zero, negative and fractional
            // values are not rejected here.
            this.NombreResultats = nombreResultats;
            this.PageNumero = pageNumero;
            this.Prenom = prenom;
            this.EtatCivil = etatCivil;
            this.ToutTelephone = toutTelephone;
            this.CodePostal = codePostal;
            this.Ville = ville;
            this.JourNaissance = jourNaissance;
            this.MoisNaissance = moisNaissance;
            this.AnneeNaissance = anneeNaissance;
            this.JourDeces = jourDeces;
            this.MoisDeces = moisDeces;
            this.AnneeDeces = anneeDeces;
            this.NomAbsolu = nomAbsolu;
            this.NumeroCompteComptable = numeroCompteComptable;
            this.DossierId = dossierId;
            this.SousDossierNumero = sousDossierNumero;
        }
        
        /// <summary>
        /// Effectuer une recherche exacte
        /// </summary>
        /// <value>Effectuer une recherche exacte</value>
        [DataMember(Name="rechercheExacte", EmitDefaultValue=false)]
        public bool? RechercheExacte { get; set; }

        /// <summary>
        /// Recherche que les clients
        /// </summary>
        /// <value>Recherche que les clients</value>
        [DataMember(Name="client", EmitDefaultValue=false)]
        public bool? Client { get; set; }

        /// <summary>
        /// Nom de la personne
        /// </summary>
        /// <value>Nom de la personne</value>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Reprise par soft (/!\\ Obligatoire si repriseId)
        /// </summary>
        /// <value>Reprise par soft (/!\\ Obligatoire si repriseId)</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Reprise par CRPCEN
        /// </summary>
        /// <value>Reprise par CRPCEN</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Reprise par id
        /// </summary>
        /// <value>Reprise par id</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Code rma
        /// </summary>
        /// <value>Code rma</value>
        [DataMember(Name="rmaCode", EmitDefaultValue=false)]
        public decimal? RmaCode { get; set; }

        /// <summary>
        /// Nombre de résultats par page
        /// </summary>
        /// <value>Nombre de résultats par page</value>
        [DataMember(Name="nombreResultats", EmitDefaultValue=false)]
        public decimal? NombreResultats { get; set; }

        /// <summary>
        /// Numéro de page
        /// </summary>
        /// <value>Numéro de page</value>
        [DataMember(Name="pageNumero", EmitDefaultValue=false)]
        public decimal? PageNumero { get; set; }

        /// <summary>
        /// Prénom de la personne
        /// </summary>
        /// <value>Prénom de la personne</value>
        [DataMember(Name="prenom", EmitDefaultValue=false)]
        public string Prenom { get; set; }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivil EtatCivil { get; set; }

        /// <summary>
        /// Téléphone
        /// </summary>
        /// <value>Téléphone</value>
        [DataMember(Name="toutTelephone", EmitDefaultValue=false)]
        public string ToutTelephone { get; set; }

        /// <summary>
        /// Code postal
        /// </summary>
        /// <value>Code postal</value>
        [DataMember(Name="codePostal", EmitDefaultValue=false)]
        public string CodePostal { get; set; }

        /// <summary>
        /// Ville
        /// </summary>
        /// <value>Ville</value>
        [DataMember(Name="ville", EmitDefaultValue=false)]
        public string Ville { get; set; }

        /// <summary>
        /// Jour de naissance de la personne
        /// </summary>
        /// <value>Jour de naissance de la personne</value>
        [DataMember(Name="jourNaissance", EmitDefaultValue=false)]
        public decimal? JourNaissance { get; set; }

        /// <summary>
        /// Mois de naissance de la personne
        /// </summary>
        /// <value>Mois de naissance de la personne</value>
        [DataMember(Name="moisNaissance", EmitDefaultValue=false)]
        public decimal? MoisNaissance { get; set; }

        /// <summary>
        /// Année de naissance de la personne
        /// </summary>
        /// <value>Année de naissance de la personne</value>
        [DataMember(Name="anneeNaissance", EmitDefaultValue=false)]
        public decimal? AnneeNaissance { get; set; }

        /// <summary>
        /// Jour de decès de la personne
        /// </summary>
        /// <value>Jour de decès de la personne</value>
        [DataMember(Name="jourDeces", EmitDefaultValue=false)]
        public decimal? JourDeces { get; set; }

        /// <summary>
        /// Mois de decès de la personne
        /// </summary>
        /// <value>Mois de decès de la personne</value>
        [DataMember(Name="moisDeces", EmitDefaultValue=false)]
        public decimal? MoisDeces { get; set; }

        /// <summary>
        /// Année de decès de la personne
        /// </summary>
        /// <value>Année de decès de la personne</value>
        [DataMember(Name="anneeDeces", EmitDefaultValue=false)]
        public decimal? AnneeDeces { get; set; }

        /// <summary>
        /// Recherche sur le champs nom absolu de la table Client
        /// </summary>
        /// <value>Recherche sur le champs nom absolu de la table Client</value>
        [DataMember(Name="nomAbsolu", EmitDefaultValue=false)]
        public bool? NomAbsolu { get; set; }

        /// <summary>
        /// Numero de compte comptable
        /// </summary>
        /// <value>Numero de compte comptable</value>
        [DataMember(Name="numeroCompteComptable", EmitDefaultValue=false)]
        public decimal? NumeroCompteComptable { get; set; }

        /// <summary>
        /// Numéro de dossier de l&#39;adhérent
        /// </summary>
        /// <value>Numéro de dossier de l&#39;adhérent</value>
        [DataMember(Name="dossierId", EmitDefaultValue=false)]
        public decimal? DossierId { get; set; }

        /// <summary>
        /// Numéro de sous-dossier de l&#39;adhérent
        /// </summary>
        /// <value>Numéro de sous-dossier de l&#39;adhérent</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // A literal "\n" is used instead of Environment.NewLine, so the text is identical on
            // every platform.
            sb.Append("class JsonPersonnePhysiqueFilter {\n");
            // Appending a null nullable or a null string writes nothing. An unset member therefore
            // prints the same as an empty string; use Equals or ToJson to tell them apart.
            sb.Append("  RechercheExacte: ").Append(RechercheExacte).Append("\n");
            sb.Append("  Client: ").Append(Client).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // Decimals are formatted with the current culture, so the decimal separator depends on
            // the thread's culture. This text is for reading, not for parsing.
            sb.Append("  RmaCode: ").Append(RmaCode).Append("\n");
            sb.Append("  NombreResultats: ").Append(NombreResultats).Append("\n");
            sb.Append("  PageNumero: ").Append(PageNumero).Append("\n");
            sb.Append("  Prenom: ").Append(Prenom).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  ToutTelephone: ").Append(ToutTelephone).Append("\n");
            sb.Append("  CodePostal: ").Append(CodePostal).Append("\n");
            sb.Append("  Ville: ").Append(Ville).Append("\n");
            sb.Append("  JourNaissance: ").Append(JourNaissance).Append("\n");
            sb.Append("  MoisNaissance: ").Append(MoisNaissance).Append("\n");
            sb.Append("  AnneeNaissance: ").Append(AnneeNaissance).Append("\n");
            sb.Append("  JourDeces: ").Append(JourDeces).Append("\n");
            sb.Append("  MoisDeces: ").Append(MoisDeces).Append("\n");
            sb.Append("  AnneeDeces: ").Append(AnneeDeces).Append("\n");
            sb.Append("  NomAbsolu: ").Append(NomAbsolu).Append("\n");
            sb.Append("  NumeroCompteComptable: ").Append(NumeroCompteComptable).Append("\n");
            sb.Append("  DossierId: ").Append(DossierId).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET follows the DataContract attributes, so only the DataMember properties are
            // written, under their camelCase names. Because EmitDefaultValue is false, null
            // members are left out. False and 0 are still written, since the default of a nullable
            // member is null. An empty string is written as "".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or any unrelated type, and the typed
            // overload then returns false. A subclass instance is compared only on the members
            // listed here.
            return this.Equals(input as JsonPersonnePhysiqueFilter);
        }

        /// <summary>
        /// Returns true if JsonPersonnePhysiqueFilter instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonnePhysiqueFilter to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonnePhysiqueFilter input)
        {
            // A null input is never equal. Without this check the member accesses below would
            // throw.
            if (input == null)
                return false;

            // Each clause treats two nulls as equal and otherwise compares by value. Strings
            // compare ordinally and case-sensitively, so "Dupont" differs from "DUPONT" and an
            // empty string differs from null. Decimals compare by numeric value, so 1.0 equals
            // 1.00. For the nullable members the lifted == already covers both cases, and the
            // second branch only repeats it.
            return 
                (
                    this.RechercheExacte == input.RechercheExacte ||
                    (this.RechercheExacte != null &&
                    this.RechercheExacte.Equals(input.RechercheExacte))
                ) && 
                (
                    this.Client == input.Client ||
                    (this.Client != null &&
                    this.Client.Equals(input.Client))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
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
                    this.RmaCode == input.RmaCode ||
                    (this.RmaCode != null &&
                    this.RmaCode.Equals(input.RmaCode))
                ) && 
                (
                    this.NombreResultats == input.NombreResultats ||
                    (this.NombreResultats != null &&
                    this.NombreResultats.Equals(input.NombreResultats))
                ) && 
                (
                    this.PageNumero == input.PageNumero ||
                    (this.PageNumero != null &&
                    this.PageNumero.Equals(input.PageNumero))
                ) && 
                (
                    this.Prenom == input.Prenom ||
                    (this.Prenom != null &&
                    this.Prenom.Equals(input.Prenom))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    this.EtatCivil.Equals(input.EtatCivil)
                ) && 
                (
                    this.ToutTelephone == input.ToutTelephone ||
                    (this.ToutTelephone != null &&
                    this.ToutTelephone.Equals(input.ToutTelephone))
                ) && 
                (
                    this.CodePostal == input.CodePostal ||
                    (this.CodePostal != null &&
                    this.CodePostal.Equals(input.CodePostal))
                ) && 
                (
                    this.Ville == input.Ville ||
                    (this.Ville != null &&
                    this.Ville.Equals(input.Ville))
                ) && 
                (
                    this.JourNaissance == input.JourNaissance ||
                    (this.JourNaissance != null &&
                    this.JourNaissance.Equals(input.JourNaissance))
                ) && 
                (
                    this.MoisNaissance == input.MoisNaissance ||
                    (this.MoisNaissance != null &&
                    this.MoisNaissance.Equals(input.MoisNaissance))
                ) && 
                (
                    this.AnneeNaissance == input.AnneeNaissance ||
                    (this.AnneeNaissance != null &&
                    this.AnneeNaissance.Equals(input.AnneeNaissance))
                ) && 
                (
                    this.JourDeces == input.JourDeces ||
                    (this.JourDeces != null &&
                    this.JourDeces.Equals(input.JourDeces))
                ) && 
                (
                    this.MoisDeces == input.MoisDeces ||
                    (this.MoisDeces != null &&
                    this.MoisDeces.Equals(input.MoisDeces))
                ) && 
                (
                    this.AnneeDeces == input.AnneeDeces ||
                    (this.AnneeDeces != null &&
                    this.AnneeDeces.Equals(input.AnneeDeces))
                ) && 
                (
                    this.NomAbsolu == input.NomAbsolu ||
                    (this.NomAbsolu != null &&
                    this.NomAbsolu.Equals(input.NomAbsolu))
                ) && 
                (
                    this.NumeroCompteComptable == input.NumeroCompteComptable ||
                    (this.NumeroCompteComptable != null &&
                    this.NumeroCompteComptable.Equals(input.NumeroCompteComptable))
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash is built from settable properties. A filter used as a dictionary key or set
            // element must not be changed while stored, or it will no longer be found.
            unchecked // Overflow is fine, just wrap
            {
                // Null members are skipped rather than mixed in as zero. Equal filters have the
                // same members null, so they still reach the same hash. Example with only Nom set:
                // the seed gives 41 * 59 = 2419, plus Nom's hash; that total is then multiplied by
                // 59 and EtatCivil's hash is added.
                int hashCode = 41;
                if (this.RechercheExacte != null)
                    hashCode = hashCode * 59 + this.RechercheExacte.GetHashCode();
                if (this.Client != null)
                    hashCode = hashCode * 59 + this.Client.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.RmaCode != null)
                    hashCode = hashCode * 59 + this.RmaCode.GetHashCode();
                if (this.NombreResultats != null)
                    hashCode = hashCode * 59 + this.NombreResultats.GetHashCode();
                if (this.PageNumero != null)
                    hashCode = hashCode * 59 + this.PageNumero.GetHashCode();
                if (this.Prenom != null)
                    hashCode = hashCode * 59 + this.Prenom.GetHashCode();
                hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                if (this.ToutTelephone != null)
                    hashCode = hashCode * 59 + this.ToutTelephone.GetHashCode();
                if (this.CodePostal != null)
                    hashCode = hashCode * 59 + this.CodePostal.GetHashCode();
                if (this.Ville != null)
                    hashCode = hashCode * 59 + this.Ville.GetHashCode();
                if (this.JourNaissance != null)
                    hashCode = hashCode * 59 + this.JourNaissance.GetHashCode();
                if (this.MoisNaissance != null)
                    hashCode = hashCode * 59 + this.MoisNaissance.GetHashCode();
                if (this.AnneeNaissance != null)
                    hashCode = hashCode * 59 + this.AnneeNaissance.GetHashCode();
                if (this.JourDeces != null)
                    hashCode = hashCode * 59 + this.JourDeces.GetHashCode();
                if (this.MoisDeces != null)
                    hashCode = hashCode * 59 + this.MoisDeces.GetHashCode();
                if (this.AnneeDeces != null)
                    hashCode = hashCode * 59 + this.AnneeDeces.GetHashCode();
                if (this.NomAbsolu != null)
                    hashCode = hashCode * 59 + this.NomAbsolu.GetHashCode();
                if (this.NumeroCompteComptable != null)
                    hashCode = hashCode * 59 + this.NumeroCompteComptable.GetHashCode();
                if (this.DossierId != null)
                    hashCode = hashCode * 59 + this.DossierId.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                // String members contribute their runtime hash codes, which can differ from one
                // process to another. Keep this value in memory and do not store or send it.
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
            // No results are yielded, so any combination of member values, including out-of-range
            // day, month or page numbers, passes object-level validation.
            yield break;
        }
    }
}
