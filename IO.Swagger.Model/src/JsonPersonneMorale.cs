using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Personne morale ou entreprise.
    /// </summary>
    [DataContract]
    public class JsonPersonneMorale :  IEquatable<JsonPersonneMorale>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMorale" /> class.
        /// </summary>
        public JsonPersonneMorale() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonPersonneMorale" /> class.
        /// </summary>
        /// <param name="personneMoraleId">Identifiant de la personne morale.</param>
        /// <param name="categorie">Categorie (required).</param>
        /// <param name="societeType">Type de la personne morale..</param>
        /// <param name="adresse">Adresse de la personne morale..</param>
        /// <param name="sigle">Sigle de la personne morale..</param>
        /// <param name="denominationSociale">Dénomination de la personne morale..</param>
        /// <param name="isClientEtude">Indique si client étude..</param>
        /// <param name="capitalForme">Capital Forme (required).</param>
        /// <param name="capitalSocial">Montant du capital..</param>
        /// <param name="capitalDeviseCode">Code devise du capital..</param>
        /// <param name="nombrePart">Nombre de parts..</param>
        /// <param name="montantNominal">Montant nominal..</param>
        /// <param name="rcsNumero">Numéro RCS..</param>
        /// <param name="rcsPostalCode">Code postal RCS (required).</param>
        /// <param name="rcsVille">Ville RSC..</param>
        /// <param name="siretNumero">Numéro Siret..</param>
        /// <param name="apeCode">Numéro APE (code NAF) (required).</param>
        /// <param name="depotStatutsDate">Date livret ou greffe de la personne morale..</param>
        /// <param name="depotStatutsLieu">Lieu de la personne morale..</param>
        /// <param name="compteComptableNumero">Numéro de compte comptable..</param>
        /// <param name="siegeSocialAdresse">Adresse du siege social..</param>
        /// <param name="serveurInternet">Référence du serveur Internet pour les mails..</param>
        /// <param name="regimeFiscalCode">Code du régime fiscal..</param>
        /// <param name="centreImpotsCode">Code du centre d&#39;impots..</param>
        /// <param name="procedureCollective">Procedure collective de le personne morale..</param>
        /// <param name="ficheValide">Indique si la fiche est valide..</param>
        /// <param name="precedentType">Forme juridique de la personne morale..</param>
        /// <param name="precedentSigle">Sigle de la personne morale..</param>
        /// <param name="precedentDenominationSociale">Nom de la personne morale..</param>
        /// <param name="precedentSiegeSocialAdresse">Adresse du siege social..</param>
        /// <param name="precedentCapitalForme">Capital Forme (required).</param>
        /// <param name="precedentCapitalSocial">Capital social de la personne morale..</param>
        /// <param name="precedentCapitalDeviseCode">Code devise du capital..</param>
        /// <param name="rcsSituation">Situation RCS (required).</param>
        /// <param name="adressePostale">Adresse postale de la personne morale..</param>
        /// <param name="inseeCategorieCode">Code categorie INSEE..</param>
        /// <param name="modificationDate">Date de derniere modification..</param>
        /// <param name="tvaIntracommunautaireNumero">Numéro intracommunautaire..</param>
        /// <param name="objetSocial1">Ligne 1 de l&#39;objet social..</param>
        /// <param name="objetSocial2">Ligne 2 de l&#39;objet social..</param>
        /// <param name="objetSocial3">Ligne 3 de l&#39;objet social..</param>
        /// <param name="objetSocial4">Ligne 4 de l&#39;objet social..</param>
        /// <param name="repriseSoft">Reprise Soft..</param>
        /// <param name="repriseCrpcen">Reprise Crpcen..</param>
        /// <param name="repriseId">Reprise Id..</param>
        /// <param name="interopId">Identifiant interopérable d&#39;une personne morale..</param>
        /// <param name="partenairesId">Liste des identifiants partenaires d&#39;une personne morale..</param>
        public JsonPersonneMorale(decimal? personneMoraleId = null, JsonCategorie categorie = default(JsonCategorie), decimal? societeType = null, JsonAdresse adresse = null, string sigle = null, string denominationSociale = null, bool? isClientEtude = null, JsonFormeCapital capitalForme = default(JsonFormeCapital), decimal? capitalSocial = null, decimal? capitalDeviseCode = null, decimal? nombrePart = null, decimal? montantNominal = null, string rcsNumero = null, string rcsPostalCode = null, string rcsVille = null, string siretNumero = null, string apeCode = null, string depotStatutsDate = null, string depotStatutsLieu = null, decimal? compteComptableNumero = null, string siegeSocialAdresse = null, string serveurInternet = null, decimal? regimeFiscalCode = null, decimal? centreImpotsCode = null, JsonProcedureCollective procedureCollective = default(JsonProcedureCollective), string ficheValide = null, string precedentType = null, string precedentSigle = null, string precedentDenominationSociale = null, string precedentSiegeSocialAdresse = null, JsonFormeCapital precedentCapitalForme = default(JsonFormeCapital), decimal? precedentCapitalSocial = null, decimal? precedentCapitalDeviseCode = null, JsonSituationRcs rcsSituation = default(JsonSituationRcs), JsonAdresse adressePostale = null, decimal? inseeCategorieCode = null, string modificationDate = null, string tvaIntracommunautaireNumero = null, string objetSocial1 = null, string objetSocial2 = null, string objetSocial3 = null, string objetSocial4 = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, string interopId = null, List<string> partenairesId = null)
        {
            // Every argument is optional and is stored as given, with no checks. An instance built
            // with no arguments therefore has every property null or at its type's default.
            // partenairesId is kept by reference, so later changes to the caller's list show up in
            // this record, in its Equals result and in its hash. The same sharing applies to
            // adresse, adressePostale and the other object arguments.
            this.PersonneMoraleId = personneMoraleId;
            this.Categorie = categorie;
            this.SocieteType = societeType;
            this.Adresse = adresse;
            this.Sigle = sigle;
            this.DenominationSociale = denominationSociale;
            this.IsClientEtude = isClientEtude;
            this.CapitalForme = capitalForme;
            this.CapitalSocial = capitalSocial;
            this.CapitalDeviseCode = capitalDeviseCode;
            this.NombrePart = nombrePart;
            this.MontantNominal = montantNominal;
            this.RcsNumero = rcsNumero;
            this.RcsPostalCode = rcsPostalCode;
            this.RcsVille = rcsVille;
            this.SiretNumero = siretNumero;
            this.ApeCode = apeCode;
            // DepotStatutsDate and ModificationDate are plain strings; nothing here parses them.
            // Equals compares their text, so the same date written in two formats counts as
            // different.
            this.DepotStatutsDate = depotStatutsDate;
            this.DepotStatutsLieu = depotStatutsLieu;
            this.CompteComptableNumero = compteComptableNumero;
            this.SiegeSocialAdresse = siegeSocialAdresse;
            this.ServeurInternet = serveurInternet;
            this.RegimeFiscalCode = regimeFiscalCode;
            this.CentreImpotsCode = centreImpotsCode;
            this.ProcedureCollective = procedureCollective;
            this.FicheValide = ficheValide;
            this.PrecedentType = precedentType;
            this.PrecedentSigle = precedentSigle;
            this.PrecedentDenominationSociale = precedentDenominationSociale;
            this.PrecedentSiegeSocialAdresse = precedentSiegeSocialAdresse;
            this.PrecedentCapitalForme = precedentCapitalForme;
            this.PrecedentCapitalSocial = precedentCapitalSocial;
            this.PrecedentCapitalDeviseCode = precedentCapitalDeviseCode;
            this.RcsSituation = rcsSituation;
            this.AdressePostale = adressePostale;
            this.InseeCategorieCode = inseeCategorieCode;
            this.ModificationDate = modificationDate;
            this.TvaIntracommunautaireNumero = tvaIntracommunautaireNumero;
            this.ObjetSocial1 = objetSocial1;
            this.ObjetSocial2 = objetSocial2;
            this.ObjetSocial3 = objetSocial3;
            this.ObjetSocial4 = objetSocial4;
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            this.RepriseId = repriseId;
            this.InteropId = interopId;
            this.PartenairesId = partenairesId;
        }
        
        /// <summary>
        /// Identifiant de la personne morale
        /// </summary>
        /// <value>Identifiant de la personne morale</value>
        [DataMember(Name="personneMoraleId", EmitDefaultValue=false)]
        public decimal? PersonneMoraleId { get; set; }

        /// <summary>
        /// Gets or Sets Categorie
        /// </summary>
        [DataMember(Name="categorie", EmitDefaultValue=false)]
        public JsonCategorie Categorie { get; set; }

        /// <summary>
        /// Type de la personne morale.
        /// </summary>
        /// <value>Type de la personne morale.</value>
        [DataMember(Name="societeType", EmitDefaultValue=false)]
        public decimal? SocieteType { get; set; }

        /// <summary>
        /// Adresse de la personne morale.
        /// </summary>
        /// <value>Adresse de la personne morale.</value>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }

        /// <summary>
        /// Sigle de la personne morale.
        /// </summary>
        /// <value>Sigle de la personne morale.</value>
        [DataMember(Name="sigle", EmitDefaultValue=false)]
        public string Sigle { get; set; }

        /// <summary>
        /// Dénomination de la personne morale.
        /// </summary>
        /// <value>Dénomination de la personne morale.</value>
        [DataMember(Name="denominationSociale", EmitDefaultValue=false)]
        public string DenominationSociale { get; set; }

        /// <summary>
        /// Indique si client étude.
        /// </summary>
        /// <value>Indique si client étude.</value>
        [DataMember(Name="isClientEtude", EmitDefaultValue=false)]
        public bool? IsClientEtude { get; set; }

        /// <summary>
        /// Gets or Sets CapitalForme
        /// </summary>
        [DataMember(Name="capitalForme", EmitDefaultValue=false)]
        public JsonFormeCapital CapitalForme { get; set; }

        /// <summary>
        /// Montant du capital.
        /// </summary>
        /// <value>Montant du capital.</value>
        [DataMember(Name="capitalSocial", EmitDefaultValue=false)]
        public decimal? CapitalSocial { get; set; }

        /// <summary>
        /// Code devise du capital.
        /// </summary>
        /// <value>Code devise du capital.</value>
        [DataMember(Name="capitalDeviseCode", EmitDefaultValue=false)]
        public decimal? CapitalDeviseCode { get; set; }

        /// <summary>
        /// Nombre de parts.
        /// </summary>
        /// <value>Nombre de parts.</value>
        [DataMember(Name="nombrePart", EmitDefaultValue=false)]
        public decimal? NombrePart { get; set; }

        /// <summary>
        /// Montant nominal.
        /// </summary>
        /// <value>Montant nominal.</value>
        [DataMember(Name="montantNominal", EmitDefaultValue=false)]
        public decimal? MontantNominal { get; set; }

        /// <summary>
        /// Numéro RCS.
        /// </summary>
        /// <value>Numéro RCS.</value>
        [DataMember(Name="rcsNumero", EmitDefaultValue=false)]
        public string RcsNumero { get; set; }

        /// <summary>
        /// Code postal RCS
        /// </summary>
        /// <value>Code postal RCS</value>
        [DataMember(Name="rcsPostalCode", EmitDefaultValue=false)]
        public string RcsPostalCode { get; set; }

        /// <summary>
        /// Ville RSC.
        /// </summary>
        /// <value>Ville RSC.</value>
        [DataMember(Name="rcsVille", EmitDefaultValue=false)]
        public string RcsVille { get; set; }

        /// <summary>
        /// Numéro Siret.
        /// </summary>
        /// <value>Numéro Siret.</value>
        [DataMember(Name="siretNumero", EmitDefaultValue=false)]
        public string SiretNumero { get; set; }

        /// <summary>
        /// Numéro APE (code NAF)
        /// </summary>
        /// <value>Numéro APE (code NAF)</value>
        [DataMember(Name="apeCode", EmitDefaultValue=false)]
        public string ApeCode { get; set; }

        /// <summary>
        /// Date livret ou greffe de la personne morale.
        /// </summary>
        /// <value>Date livret ou greffe de la personne morale.</value>
        [DataMember(Name="depotStatutsDate", EmitDefaultValue=false)]
        public string DepotStatutsDate { get; set; }

        /// <summary>
        /// Lieu de la personne morale.
        /// </summary>
        /// <value>Lieu de la personne morale.</value>
        [DataMember(Name="depotStatutsLieu", EmitDefaultValue=false)]
        public string DepotStatutsLieu { get; set; }

        /// <summary>
        /// Numéro de compte comptable.
        /// </summary>
        /// <value>Numéro de compte comptable.</value>
        [DataMember(Name="compteComptableNumero", EmitDefaultValue=false)]
        public decimal? CompteComptableNumero { get; set; }

        /// <summary>
        /// Adresse du siege social.
        /// </summary>
        /// <value>Adresse du siege social.</value>
        [DataMember(Name="siegeSocialAdresse", EmitDefaultValue=false)]
        public string SiegeSocialAdresse { get; set; }

        /// <summary>
        /// Référence du serveur Internet pour les mails.
        /// </summary>
        /// <value>Référence du serveur Internet pour les mails.</value>
        [DataMember(Name="serveurInternet", EmitDefaultValue=false)]
        public string ServeurInternet { get; set; }

        /// <summary>
        /// Code du régime fiscal.
        /// </summary>
        /// <value>Code du régime fiscal.</value>
        [DataMember(Name="regimeFiscalCode", EmitDefaultValue=false)]
        public decimal? RegimeFiscalCode { get; set; }

        /// <summary>
        /// Code du centre d&#39;impots.
        /// </summary>
        /// <value>Code du centre d&#39;impots.</value>
        [DataMember(Name="centreImpotsCode", EmitDefaultValue=false)]
        public decimal? CentreImpotsCode { get; set; }

        /// <summary>
        /// Procedure collective de le personne morale.
        /// </summary>
        /// <value>Procedure collective de le personne morale.</value>
        [DataMember(Name="procedureCollective", EmitDefaultValue=false)]
        public JsonProcedureCollective ProcedureCollective { get; set; }

        /// <summary>
        /// Indique si la fiche est valide.
        /// </summary>
        /// <value>Indique si la fiche est valide.</value>
        [DataMember(Name="ficheValide", EmitDefaultValue=false)]
        public string FicheValide { get; set; }

        /// <summary>
        /// Forme juridique de la personne morale.
        /// </summary>
        /// <value>Forme juridique de la personne morale.</value>
        [DataMember(Name="precedentType", EmitDefaultValue=false)]
        public string PrecedentType { get; set; }

        /// <summary>
        /// Sigle de la personne morale.
        /// </summary>
        /// <value>Sigle de la personne morale.</value>
        [DataMember(Name="precedentSigle", EmitDefaultValue=false)]
        public string PrecedentSigle { get; set; }

        /// <summary>
        /// Nom de la personne morale.
        /// </summary>
        /// <value>Nom de la personne morale.</value>
        [DataMember(Name="precedentDenominationSociale", EmitDefaultValue=false)]
        public string PrecedentDenominationSociale { get; set; }

        /// <summary>
        /// Adresse du siege social.
        /// </summary>
        /// <value>Adresse du siege social.</value>
        [DataMember(Name="precedentSiegeSocialAdresse", EmitDefaultValue=false)]
        public string PrecedentSiegeSocialAdresse { get; set; }

        /// <summary>
        /// Gets or Sets PrecedentCapitalForme
        /// </summary>
        [DataMember(Name="precedentCapitalForme", EmitDefaultValue=false)]
        public JsonFormeCapital PrecedentCapitalForme { get; set; }

        /// <summary>
        /// Capital social de la personne morale.
        /// </summary>
        /// <value>Capital social de la personne morale.</value>
        [DataMember(Name="precedentCapitalSocial", EmitDefaultValue=false)]
        public decimal? PrecedentCapitalSocial { get; set; }

        /// <summary>
        /// Code devise du capital.
        /// </summary>
        /// <value>Code devise du capital.</value>
        [DataMember(Name="precedentCapitalDeviseCode", EmitDefaultValue=false)]
        public decimal? PrecedentCapitalDeviseCode { get; set; }

        /// <summary>
        /// Gets or Sets RcsSituation
        /// </summary>
        [DataMember(Name="rcsSituation", EmitDefaultValue=false)]
        public JsonSituationRcs RcsSituation { get; set; }

        /// <summary>
        /// Adresse postale de la personne morale.
        /// </summary>
        /// <value>Adresse postale de la personne morale.</value>
        [DataMember(Name="adressePostale", EmitDefaultValue=false)]
        public JsonAdresse AdressePostale { get; set; }

        /// <summary>
        /// Code categorie INSEE.
        /// </summary>
        /// <value>Code categorie INSEE.</value>
        [DataMember(Name="inseeCategorieCode", EmitDefaultValue=false)]
        public decimal? InseeCategorieCode { get; set; }

        /// <summary>
        /// Date de derniere modification.
        /// </summary>
        /// <value>Date de derniere modification.</value>
        [DataMember(Name="modificationDate", EmitDefaultValue=false)]
        public string ModificationDate { get; set; }

        /// <summary>
        /// Numéro intracommunautaire.
        /// </summary>
        /// <value>Numéro intracommunautaire.</value>
        [DataMember(Name="tvaIntracommunautaireNumero", EmitDefaultValue=false)]
        public string TvaIntracommunautaireNumero { get; set; }

        /// <summary>
        /// Ligne 1 de l&#39;objet social.
        /// </summary>
        /// <value>Ligne 1 de l&#39;objet social.</value>
        [DataMember(Name="objetSocial1", EmitDefaultValue=false)]
        public string ObjetSocial1 { get; set; }

        /// <summary>
        /// Ligne 2 de l&#39;objet social.
        /// </summary>
        /// <value>Ligne 2 de l&#39;objet social.</value>
        [DataMember(Name="objetSocial2", EmitDefaultValue=false)]
        public string ObjetSocial2 { get; set; }

        /// <summary>
        /// Ligne 3 de l&#39;objet social.
        /// </summary>
        /// <value>Ligne 3 de l&#39;objet social.</value>
        [DataMember(Name="objetSocial3", EmitDefaultValue=false)]
        public string ObjetSocial3 { get; set; }

        /// <summary>
        /// Ligne 4 de l&#39;objet social.
        /// </summary>
        /// <value>Ligne 4 de l&#39;objet social.</value>
        [DataMember(Name="objetSocial4", EmitDefaultValue=false)]
        public string ObjetSocial4 { get; set; }

        /// <summary>
        /// Reprise Soft.
        /// </summary>
        /// <value>Reprise Soft.</value>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Reprise Crpcen.
        /// </summary>
        /// <value>Reprise Crpcen.</value>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Reprise Id.
        /// </summary>
        /// <value>Reprise Id.</value>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Identifiant interopérable d&#39;une personne morale.
        /// </summary>
        /// <value>Identifiant interopérable d&#39;une personne morale.</value>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }

        /// <summary>
        /// Liste des identifiants partenaires d&#39;une personne morale.
        /// </summary>
        /// <value>Liste des identifiants partenaires d&#39;une personne morale.</value>
        [DataMember(Name="partenairesId", EmitDefaultValue=false)]
        public List<string> PartenairesId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output is one header line, one "  Name: value" line per property in declaration
            // order, and a closing brace, each ended by "\n" on every platform. A null property
            // leaves the text after the colon empty, so null and an empty string print the same.
            // Nested objects appear through their own ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonPersonneMorale {\n");
            sb.Append("  PersonneMoraleId: ").Append(PersonneMoraleId).Append("\n");
            sb.Append("  Categorie: ").Append(Categorie).Append("\n");
            sb.Append("  SocieteType: ").Append(SocieteType).Append("\n");
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            sb.Append("  Sigle: ").Append(Sigle).Append("\n");
            sb.Append("  DenominationSociale: ").Append(DenominationSociale).Append("\n");
            // A bool? prints as "True" or "False", or as nothing when null.
            sb.Append("  IsClientEtude: ").Append(IsClientEtude).Append("\n");
            sb.Append("  CapitalForme: ").Append(CapitalForme).Append("\n");
            // Decimal values are formatted with the current culture, so the same amount can print
            // as "1500.50" or "1500,50" depending on the thread. Use ToJson where a
            // culture-independent form is needed.
            sb.Append("  CapitalSocial: ").Append(CapitalSocial).Append("\n");
            sb.Append("  CapitalDeviseCode: ").Append(CapitalDeviseCode).Append("\n");
            sb.Append("  NombrePart: ").Append(NombrePart).Append("\n");
            sb.Append("  MontantNominal: ").Append(MontantNominal).Append("\n");
            sb.Append("  RcsNumero: ").Append(RcsNumero).Append("\n");
            sb.Append("  RcsPostalCode: ").Append(RcsPostalCode).Append("\n");
            sb.Append("  RcsVille: ").Append(RcsVille).Append("\n");
            sb.Append("  SiretNumero: ").Append(SiretNumero).Append("\n");
            sb.Append("  ApeCode: ").Append(ApeCode).Append("\n");
            sb.Append("  DepotStatutsDate: ").Append(DepotStatutsDate).Append("\n");
            sb.Append("  DepotStatutsLieu: ").Append(DepotStatutsLieu).Append("\n");
            sb.Append("  CompteComptableNumero: ").Append(CompteComptableNumero).Append("\n");
            sb.Append("  SiegeSocialAdresse: ").Append(SiegeSocialAdresse).Append("\n");
            sb.Append("  ServeurInternet: ").Append(ServeurInternet).Append("\n");
            sb.Append("  RegimeFiscalCode: ").Append(RegimeFiscalCode).Append("\n");
            sb.Append("  CentreImpotsCode: ").Append(CentreImpotsCode).Append("\n");
            sb.Append("  ProcedureCollective: ").Append(ProcedureCollective).Append("\n");
            sb.Append("  FicheValide: ").Append(FicheValide).Append("\n");
            sb.Append("  PrecedentType: ").Append(PrecedentType).Append("\n");
            sb.Append("  PrecedentSigle: ").Append(PrecedentSigle).Append("\n");
            sb.Append("  PrecedentDenominationSociale: ").Append(PrecedentDenominationSociale).Append("\n");
            sb.Append("  PrecedentSiegeSocialAdresse: ").Append(PrecedentSiegeSocialAdresse).Append("\n");
            sb.Append("  PrecedentCapitalForme: ").Append(PrecedentCapitalForme).Append("\n");
            sb.Append("  PrecedentCapitalSocial: ").Append(PrecedentCapitalSocial).Append("\n");
            sb.Append("  PrecedentCapitalDeviseCode: ").Append(PrecedentCapitalDeviseCode).Append("\n");
            sb.Append("  RcsSituation: ").Append(RcsSituation).Append("\n");
            sb.Append("  AdressePostale: ").Append(AdressePostale).Append("\n");
            sb.Append("  InseeCategorieCode: ").Append(InseeCategorieCode).Append("\n");
            sb.Append("  ModificationDate: ").Append(ModificationDate).Append("\n");
            sb.Append("  TvaIntracommunautaireNumero: ").Append(TvaIntracommunautaireNumero).Append("\n");
            sb.Append("  ObjetSocial1: ").Append(ObjetSocial1).Append("\n");
            sb.Append("  ObjetSocial2: ").Append(ObjetSocial2).Append("\n");
            sb.Append("  ObjetSocial3: ").Append(ObjetSocial3).Append("\n");
            sb.Append("  ObjetSocial4: ").Append(ObjetSocial4).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract and DataMember attributes, so only marked
            // properties are written, and each one appears under its camelCase Name value.
            // EmitDefaultValue=false leaves out every property that holds its type's default: null
            // strings, null nullable numbers and null nested objects never appear. A 0 in a
            // decimal? or a false in a bool? is still written, because the default for those types
            // is null. Numbers are written without the current culture, unlike in ToString.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not a JsonPersonneMorale, including null, becomes null through
            // the cast and so compares unequal. An instance of a derived class is compared on
            // these properties only.
            return this.Equals(input as JsonPersonneMorale);
        }

        /// <summary>
        /// Returns true if JsonPersonneMorale instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonPersonneMorale to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonPersonneMorale input)
        {
            // this is never null inside an instance method, so a null argument can only be
            // unequal. The check also keeps the property reads below from dereferencing null.
            if (input == null)
                return false;

            // Each property counts as equal when both sides are null, or when the left value's
            // Equals accepts the right one. A null on one side only makes the pair unequal.
            // Strings compare ordinally and case-sensitively, so "Sarl" and "SARL" differ.
            // Nullable decimals compare by numeric value, so 1.0 and 1.00 are equal. PartenairesId
            // must match item by item and in order: ["a","b"] and ["b","a"] are unequal, and an
            // empty list is not equal to a null one. A property added to the class has to be added
            // here, in GetHashCode, in ToString and in the constructor together, or two records
            // that differ only in it will still compare as equal.
            return 
                (
                    this.PersonneMoraleId == input.PersonneMoraleId ||
                    (this.PersonneMoraleId != null &&
                    this.PersonneMoraleId.Equals(input.PersonneMoraleId))
                ) && 
                (
                    this.Categorie == input.Categorie ||
                    this.Categorie.Equals(input.Categorie)
                ) && 
                (
                    this.SocieteType == input.SocieteType ||
                    (this.SocieteType != null &&
                    this.SocieteType.Equals(input.SocieteType))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.Sigle == input.Sigle ||
                    (this.Sigle != null &&
                    this.Sigle.Equals(input.Sigle))
                ) && 
                (
                    this.DenominationSociale == input.DenominationSociale ||
                    (this.DenominationSociale != null &&
                    this.DenominationSociale.Equals(input.DenominationSociale))
                ) && 
                (
                    this.IsClientEtude == input.IsClientEtude ||
                    (this.IsClientEtude != null &&
                    this.IsClientEtude.Equals(input.IsClientEtude))
                ) && 
                (
                    this.CapitalForme == input.CapitalForme ||
                    this.CapitalForme.Equals(input.CapitalForme)
                ) && 
                (
                    this.CapitalSocial == input.CapitalSocial ||
                    (this.CapitalSocial != null &&
                    this.CapitalSocial.Equals(input.CapitalSocial))
                ) && 
                (
                    this.CapitalDeviseCode == input.CapitalDeviseCode ||
                    (this.CapitalDeviseCode != null &&
                    this.CapitalDeviseCode.Equals(input.CapitalDeviseCode))
                ) && 
                (
                    this.NombrePart == input.NombrePart ||
                    (this.NombrePart != null &&
                    this.NombrePart.Equals(input.NombrePart))
                ) && 
                (
                    this.MontantNominal == input.MontantNominal ||
                    (this.MontantNominal != null &&
                    this.MontantNominal.Equals(input.MontantNominal))
                ) && 
                (
                    this.RcsNumero == input.RcsNumero ||
                    (this.RcsNumero != null &&
                    this.RcsNumero.Equals(input.RcsNumero))
                ) && 
                (
                    this.RcsPostalCode == input.RcsPostalCode ||
                    (this.RcsPostalCode != null &&
                    this.RcsPostalCode.Equals(input.RcsPostalCode))
                ) && 
                (
                    this.RcsVille == input.RcsVille ||
                    (this.RcsVille != null &&
                    this.RcsVille.Equals(input.RcsVille))
                ) && 
                (
                    this.SiretNumero == input.SiretNumero ||
                    (this.SiretNumero != null &&
                    this.SiretNumero.Equals(input.SiretNumero))
                ) && 
                (
                    this.ApeCode == input.ApeCode ||
                    (this.ApeCode != null &&
                    this.ApeCode.Equals(input.ApeCode))
                ) && 
                (
                    this.DepotStatutsDate == input.DepotStatutsDate ||
                    (this.DepotStatutsDate != null &&
                    this.DepotStatutsDate.Equals(input.DepotStatutsDate))
                ) && 
                (
                    this.DepotStatutsLieu == input.DepotStatutsLieu ||
                    (this.DepotStatutsLieu != null &&
                    this.DepotStatutsLieu.Equals(input.DepotStatutsLieu))
                ) && 
                (
                    this.CompteComptableNumero == input.CompteComptableNumero ||
                    (this.CompteComptableNumero != null &&
                    this.CompteComptableNumero.Equals(input.CompteComptableNumero))
                ) && 
                (
                    this.SiegeSocialAdresse == input.SiegeSocialAdresse ||
                    (this.SiegeSocialAdresse != null &&
                    this.SiegeSocialAdresse.Equals(input.SiegeSocialAdresse))
                ) && 
                (
                    this.ServeurInternet == input.ServeurInternet ||
                    (this.ServeurInternet != null &&
                    this.ServeurInternet.Equals(input.ServeurInternet))
                ) && 
                (
                    this.RegimeFiscalCode == input.RegimeFiscalCode ||
                    (this.RegimeFiscalCode != null &&
                    this.RegimeFiscalCode.Equals(input.RegimeFiscalCode))
                ) && 
                (
                    this.CentreImpotsCode == input.CentreImpotsCode ||
                    (this.CentreImpotsCode != null &&
                    this.CentreImpotsCode.Equals(input.CentreImpotsCode))
                ) && 
                (
                    this.ProcedureCollective == input.ProcedureCollective ||
                    this.ProcedureCollective.Equals(input.ProcedureCollective)
                ) && 
                (
                    this.FicheValide == input.FicheValide ||
                    (this.FicheValide != null &&
                    this.FicheValide.Equals(input.FicheValide))
                ) && 
                (
                    this.PrecedentType == input.PrecedentType ||
                    (this.PrecedentType != null &&
                    this.PrecedentType.Equals(input.PrecedentType))
                ) && 
                (
                    this.PrecedentSigle == input.PrecedentSigle ||
                    (this.PrecedentSigle != null &&
                    this.PrecedentSigle.Equals(input.PrecedentSigle))
                ) && 
                (
                    this.PrecedentDenominationSociale == input.PrecedentDenominationSociale ||
                    (this.PrecedentDenominationSociale != null &&
                    this.PrecedentDenominationSociale.Equals(input.PrecedentDenominationSociale))
                ) && 
                (
                    this.PrecedentSiegeSocialAdresse == input.PrecedentSiegeSocialAdresse ||
                    (this.PrecedentSiegeSocialAdresse != null &&
                    this.PrecedentSiegeSocialAdresse.Equals(input.PrecedentSiegeSocialAdresse))
                ) && 
                (
                    this.PrecedentCapitalForme == input.PrecedentCapitalForme ||
                    this.PrecedentCapitalForme.Equals(input.PrecedentCapitalForme)
                ) && 
                (
                    this.PrecedentCapitalSocial == input.PrecedentCapitalSocial ||
                    (this.PrecedentCapitalSocial != null &&
                    this.PrecedentCapitalSocial.Equals(input.PrecedentCapitalSocial))
                ) && 
                (
                    this.PrecedentCapitalDeviseCode == input.PrecedentCapitalDeviseCode ||
                    (this.PrecedentCapitalDeviseCode != null &&
                    this.PrecedentCapitalDeviseCode.Equals(input.PrecedentCapitalDeviseCode))
                ) && 
                (
                    this.RcsSituation == input.RcsSituation ||
                    this.RcsSituation.Equals(input.RcsSituation)
                ) && 
                (
                    this.AdressePostale == input.AdressePostale ||
                    (this.AdressePostale != null &&
                    this.AdressePostale.Equals(input.AdressePostale))
                ) && 
                (
                    this.InseeCategorieCode == input.InseeCategorieCode ||
                    (this.InseeCategorieCode != null &&
                    this.InseeCategorieCode.Equals(input.InseeCategorieCode))
                ) && 
                (
                    this.ModificationDate == input.ModificationDate ||
                    (this.ModificationDate != null &&
                    this.ModificationDate.Equals(input.ModificationDate))
                ) && 
                (
                    this.TvaIntracommunautaireNumero == input.TvaIntracommunautaireNumero ||
                    (this.TvaIntracommunautaireNumero != null &&
                    this.TvaIntracommunautaireNumero.Equals(input.TvaIntracommunautaireNumero))
                ) && 
                (
                    this.ObjetSocial1 == input.ObjetSocial1 ||
                    (this.ObjetSocial1 != null &&
                    this.ObjetSocial1.Equals(input.ObjetSocial1))
                ) && 
                (
                    this.ObjetSocial2 == input.ObjetSocial2 ||
                    (this.ObjetSocial2 != null &&
                    this.ObjetSocial2.Equals(input.ObjetSocial2))
                ) && 
                (
                    this.ObjetSocial3 == input.ObjetSocial3 ||
                    (this.ObjetSocial3 != null &&
                    this.ObjetSocial3.Equals(input.ObjetSocial3))
                ) && 
                (
                    this.ObjetSocial4 == input.ObjetSocial4 ||
                    (this.ObjetSocial4 != null &&
                    this.ObjetSocial4.Equals(input.ObjetSocial4))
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
                    this.InteropId == input.InteropId ||
                    (this.InteropId != null &&
                    this.InteropId.Equals(input.InteropId))
                ) && 
                (
                    this.PartenairesId == input.PartenairesId ||
                    this.PartenairesId != null &&
                    input.PartenairesId != null &&
                    this.PartenairesId.SequenceEqual(input.PartenairesId)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without unchecked, a build with overflow checking turned on would throw
            // OverflowException once the running value passes int.MaxValue, which takes only a few
            // multiplications by 59. Every property is settable and feeds the hash, so an instance
            // used as a dictionary key or set member must not be changed while it is stored.
            // String hashes can differ from one process to the next on some runtimes, so this
            // value must not be persisted or sent elsewhere.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41, then for each property that holds a value, multiply by 59 and add
                // that property's hash, in declaration order. With PersonneMoraleId set, the first
                // step gives 41 × 59 = 2419 plus its hash, before the Categorie term is mixed in.
                // A null property adds nothing, not even a placeholder, so the result depends on
                // which properties are set as well as on their values. Equal records must give the
                // same value here, so every term must come from a property that Equals also
                // compares.
                int hashCode = 41;
                if (this.PersonneMoraleId != null)
                    hashCode = hashCode * 59 + this.PersonneMoraleId.GetHashCode();
                // Categorie, CapitalForme, ProcedureCollective, PrecedentCapitalForme and
                // RcsSituation are mixed in with no null test. Each of them always contributes a
                // term and shifts every later step.
                hashCode = hashCode * 59 + this.Categorie.GetHashCode();
                if (this.SocieteType != null)
                    hashCode = hashCode * 59 + this.SocieteType.GetHashCode();
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                if (this.Sigle != null)
                    hashCode = hashCode * 59 + this.Sigle.GetHashCode();
                if (this.DenominationSociale != null)
                    hashCode = hashCode * 59 + this.DenominationSociale.GetHashCode();
                if (this.IsClientEtude != null)
                    hashCode = hashCode * 59 + this.IsClientEtude.GetHashCode();
                hashCode = hashCode * 59 + this.CapitalForme.GetHashCode();
                if (this.CapitalSocial != null)
                    hashCode = hashCode * 59 + this.CapitalSocial.GetHashCode();
                if (this.CapitalDeviseCode != null)
                    hashCode = hashCode * 59 + this.CapitalDeviseCode.GetHashCode();
                if (this.NombrePart != null)
                    hashCode = hashCode * 59 + this.NombrePart.GetHashCode();
                if (this.MontantNominal != null)
                    hashCode = hashCode * 59 + this.MontantNominal.GetHashCode();
                if (this.RcsNumero != null)
                    hashCode = hashCode * 59 + this.RcsNumero.GetHashCode();
                if (this.RcsPostalCode != null)
                    hashCode = hashCode * 59 + this.RcsPostalCode.GetHashCode();
                if (this.RcsVille != null)
                    hashCode = hashCode * 59 + this.RcsVille.GetHashCode();
                if (this.SiretNumero != null)
                    hashCode = hashCode * 59 + this.SiretNumero.GetHashCode();
                if (this.ApeCode != null)
                    hashCode = hashCode * 59 + this.ApeCode.GetHashCode();
                if (this.DepotStatutsDate != null)
                    hashCode = hashCode * 59 + this.DepotStatutsDate.GetHashCode();
                if (this.DepotStatutsLieu != null)
                    hashCode = hashCode * 59 + this.DepotStatutsLieu.GetHashCode();
                if (this.CompteComptableNumero != null)
                    hashCode = hashCode * 59 + this.CompteComptableNumero.GetHashCode();
                if (this.SiegeSocialAdresse != null)
                    hashCode = hashCode * 59 + this.SiegeSocialAdresse.GetHashCode();
                if (this.ServeurInternet != null)
                    hashCode = hashCode * 59 + this.ServeurInternet.GetHashCode();
                if (this.RegimeFiscalCode != null)
                    hashCode = hashCode * 59 + this.RegimeFiscalCode.GetHashCode();
                if (this.CentreImpotsCode != null)
                    hashCode = hashCode * 59 + this.CentreImpotsCode.GetHashCode();
                hashCode = hashCode * 59 + this.ProcedureCollective.GetHashCode();
                if (this.FicheValide != null)
                    hashCode = hashCode * 59 + this.FicheValide.GetHashCode();
                if (this.PrecedentType != null)
                    hashCode = hashCode * 59 + this.PrecedentType.GetHashCode();
                if (this.PrecedentSigle != null)
                    hashCode = hashCode * 59 + this.PrecedentSigle.GetHashCode();
                if (this.PrecedentDenominationSociale != null)
                    hashCode = hashCode * 59 + this.PrecedentDenominationSociale.GetHashCode();
                if (this.PrecedentSiegeSocialAdresse != null)
                    hashCode = hashCode * 59 + this.PrecedentSiegeSocialAdresse.GetHashCode();
                hashCode = hashCode * 59 + this.PrecedentCapitalForme.GetHashCode();
                if (this.PrecedentCapitalSocial != null)
                    hashCode = hashCode * 59 + this.PrecedentCapitalSocial.GetHashCode();
                if (this.PrecedentCapitalDeviseCode != null)
                    hashCode = hashCode * 59 + this.PrecedentCapitalDeviseCode.GetHashCode();
                hashCode = hashCode * 59 + this.RcsSituation.GetHashCode();
                if (this.AdressePostale != null)
                    hashCode = hashCode * 59 + this.AdressePostale.GetHashCode();
                if (this.InseeCategorieCode != null)
                    hashCode = hashCode * 59 + this.InseeCategorieCode.GetHashCode();
                if (this.ModificationDate != null)
                    hashCode = hashCode * 59 + this.ModificationDate.GetHashCode();
                if (this.TvaIntracommunautaireNumero != null)
                    hashCode = hashCode * 59 + this.TvaIntracommunautaireNumero.GetHashCode();
                if (this.ObjetSocial1 != null)
                    hashCode = hashCode * 59 + this.ObjetSocial1.GetHashCode();
                if (this.ObjetSocial2 != null)
                    hashCode = hashCode * 59 + this.ObjetSocial2.GetHashCode();
                if (this.ObjetSocial3 != null)
                    hashCode = hashCode * 59 + this.ObjetSocial3.GetHashCode();
                if (this.ObjetSocial4 != null)
                    hashCode = hashCode * 59 + this.ObjetSocial4.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                if (this.PartenairesId != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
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
            // Yields an empty sequence, so validation through IValidatableObject reports nothing
            // for any instance. The fields marked "required" in the constructor documentation are
            // not enforced by this class, and the properties carry no validation attributes that
            // would add checks. Being an explicit implementation, this method is reachable only
            // through the IValidatableObject interface.
            yield break;
        }
    }
}
