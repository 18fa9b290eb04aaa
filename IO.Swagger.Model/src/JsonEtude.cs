using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonEtude
    /// </summary>
    public partial class JsonEtude : IEquatable<JsonEtude>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets AutorisationPaiementDroitDate
        /// </summary>
        [DataMember(Name="autorisationPaiementDroitDate", EmitDefaultValue=false)]
        public string AutorisationPaiementDroitDate { get; set; }

        /// <summary>
        /// Gets or Sets MentionRubriquesMinute
        /// </summary>
        [DataMember(Name="mentionRubriquesMinute", EmitDefaultValue=false)]
        public bool? MentionRubriquesMinute { get; set; }

        /// <summary>
        /// Gets or Sets MentionActeNormalise
        /// </summary>
        [DataMember(Name="mentionActeNormalise", EmitDefaultValue=false)]
        public bool? MentionActeNormalise { get; set; }

        /// <summary>
        /// Gets or Sets FiscaliteEnDeuxiemePartie
        /// </summary>
        [DataMember(Name="fiscaliteEnDeuxiemePartie", EmitDefaultValue=false)]
        public bool? FiscaliteEnDeuxiemePartie { get; set; }

        /// <summary>
        /// Gets or Sets PresentationIntervenantActe
        /// </summary>
        [DataMember(Name="presentationIntervenantActe", EmitDefaultValue=false)]
        public JsonPresentationIntervenantActe PresentationIntervenantActe { get; set; }

        /// <summary>
        /// Gets or Sets ActePrototypeNom
        /// </summary>
        [DataMember(Name="actePrototypeNom", EmitDefaultValue=false)]
        public string ActePrototypeNom { get; set; }

        /// <summary>
        /// Gets or Sets ProchainNumeroDossier
        /// </summary>
        [DataMember(Name="prochainNumeroDossier", EmitDefaultValue=false)]
        public decimal? ProchainNumeroDossier { get; set; }

        /// <summary>
        /// Gets or Sets PresentationNumeroDossier
        /// </summary>
        [DataMember(Name="presentationNumeroDossier", EmitDefaultValue=false)]
        public JsonPresentationNumeroDossier PresentationNumeroDossier { get; set; }

        /// <summary>
        /// Gets or Sets AutomatisationReferenceActeNotaireClercSecretaire
        /// </summary>
        [DataMember(Name="automatisationReferenceActeNotaireClercSecretaire", EmitDefaultValue=false)]
        public JsonAutomatisationReferenceType AutomatisationReferenceActeNotaireClercSecretaire { get; set; }

        /// <summary>
        /// Gets or Sets FormatageReferenceDossier
        /// </summary>
        [DataMember(Name="formatageReferenceDossier", EmitDefaultValue=false)]
        public JsonFormatageReferenceDossier FormatageReferenceDossier { get; set; }

        /// <summary>
        /// Gets or Sets RepertoireFiscal
        /// </summary>
        [DataMember(Name="repertoireFiscal", EmitDefaultValue=false)]
        public JsonRepertoireFiscal RepertoireFiscal { get; set; }

        /// <summary>
        /// Gets or Sets NumerotationAutoRepertoire
        /// </summary>
        [DataMember(Name="numerotationAutoRepertoire", EmitDefaultValue=false)]
        public JsonTypeNumerotationRepertoire NumerotationAutoRepertoire { get; set; }

        /// <summary>
        /// Gets or Sets AnalyseLongueRepertoire
        /// </summary>
        [DataMember(Name="analyseLongueRepertoire", EmitDefaultValue=false)]
        public JsonTypeAnalyseRepertoire AnalyseLongueRepertoire { get; set; }

        /// <summary>
        /// Gets or Sets PrixTimbre
        /// </summary>
        [DataMember(Name="prixTimbre", EmitDefaultValue=false)]
        public decimal? PrixTimbre { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat1
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat1", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat1 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat2
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat2", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat2 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat3
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat3", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat3 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat4
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat4", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat4 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat5
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat5", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat5 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat6
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat6", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat6 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat7
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat7", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat7 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat8
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat8", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat8 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurDroitSurEtat9
        /// </summary>
        [DataMember(Name="valeurDroitSurEtat9", EmitDefaultValue=false)]
        public decimal? ValeurDroitSurEtat9 { get; set; }

        /// <summary>
        /// Gets or Sets DerniereEditionRepertoireDefinitifDate
        /// </summary>
        [DataMember(Name="derniereEditionRepertoireDefinitifDate", EmitDefaultValue=false)]
        public string DerniereEditionRepertoireDefinitifDate { get; set; }

        /// <summary>
        /// Gets or Sets RepertoireEditeDernierNumero
        /// </summary>
        [DataMember(Name="repertoireEditeDernierNumero", EmitDefaultValue=false)]
        public decimal? RepertoireEditeDernierNumero { get; set; }

        /// <summary>
        /// Gets or Sets DerniereEditionRegistreFormalitesDate
        /// </summary>
        [DataMember(Name="derniereEditionRegistreFormalitesDate", EmitDefaultValue=false)]
        public string DerniereEditionRegistreFormalitesDate { get; set; }

        /// <summary>
        /// Gets or Sets BordereauxDepotsHypotheque
        /// </summary>
        [DataMember(Name="bordereauxDepotsHypotheque", EmitDefaultValue=false)]
        public JsonTypeBordereauxDepot BordereauxDepotsHypotheque { get; set; }

        /// <summary>
        /// Gets or Sets BordereauxDepotsRecetteImpots
        /// </summary>
        [DataMember(Name="bordereauxDepotsRecetteImpots", EmitDefaultValue=false)]
        public JsonTypeBordereauxDepot BordereauxDepotsRecetteImpots { get; set; }

        /// <summary>
        /// Gets or Sets SuiviHeures
        /// </summary>
        [DataMember(Name="suiviHeures", EmitDefaultValue=false)]
        public bool? SuiviHeures { get; set; }

        /// <summary>
        /// Gets or Sets SuiviCoeffDifficulte
        /// </summary>
        [DataMember(Name="suiviCoeffDifficulte", EmitDefaultValue=false)]
        public bool? SuiviCoeffDifficulte { get; set; }

        /// <summary>
        /// Gets or Sets CoefficientMinimum
        /// </summary>
        [DataMember(Name="coefficientMinimum", EmitDefaultValue=false)]
        public decimal? CoefficientMinimum { get; set; }

        /// <summary>
        /// Gets or Sets CoefficientMaximum
        /// </summary>
        [DataMember(Name="coefficientMaximum", EmitDefaultValue=false)]
        public decimal? CoefficientMaximum { get; set; }

        /// <summary>
        /// Gets or Sets TempsMinimumComptabilise
        /// </summary>
        [DataMember(Name="tempsMinimumComptabilise", EmitDefaultValue=false)]
        public decimal? TempsMinimumComptabilise { get; set; }

        /// <summary>
        /// Gets or Sets NumeroContainerDossierEnCours
        /// </summary>
        [DataMember(Name="numeroContainerDossierEnCours", EmitDefaultValue=false)]
        public decimal? NumeroContainerDossierEnCours { get; set; }

        /// <summary>
        /// Gets or Sets NombreDossierContainerEnCours
        /// </summary>
        [DataMember(Name="nombreDossierContainerEnCours", EmitDefaultValue=false)]
        public decimal? NombreDossierContainerEnCours { get; set; }

        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }

        /// <summary>
        /// Gets or Sets NombreDossierMaximumContainer
        /// </summary>
        [DataMember(Name="nombreDossierMaximumContainer", EmitDefaultValue=false)]
        public decimal? NombreDossierMaximumContainer { get; set; }

        /// <summary>
        /// Gets or Sets PremierNumeroDossier
        /// </summary>
        [DataMember(Name="premierNumeroDossier", EmitDefaultValue=false)]
        public decimal? PremierNumeroDossier { get; set; }

        /// <summary>
        /// Gets or Sets AnneeEnCours
        /// </summary>
        [DataMember(Name="anneeEnCours", EmitDefaultValue=false)]
        public decimal? AnneeEnCours { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteActif
        /// </summary>
        [DataMember(Name="teleacteActif", EmitDefaultValue=false)]
        public bool? TeleacteActif { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteRefUsager
        /// </summary>
        [DataMember(Name="teleacteRefUsager", EmitDefaultValue=false)]
        public string TeleacteRefUsager { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteResidence
        /// </summary>
        [DataMember(Name="teleacteResidence", EmitDefaultValue=false)]
        public string TeleacteResidence { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteEnvoiMailRejetRefus
        /// </summary>
        [DataMember(Name="teleacteEnvoiMailRejetRefus", EmitDefaultValue=false)]
        public bool? TeleacteEnvoiMailRejetRefus { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteCoutInitialRequisitions
        /// </summary>
        [DataMember(Name="teleacteCoutInitialRequisitions", EmitDefaultValue=false)]
        public decimal? TeleacteCoutInitialRequisitions { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteCoutRequisition4Personnes
        /// </summary>
        [DataMember(Name="teleacteCoutRequisition4Personnes", EmitDefaultValue=false)]
        public decimal? TeleacteCoutRequisition4Personnes { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteCoutRequisition6Immeubles
        /// </summary>
        [DataMember(Name="teleacteCoutRequisition6Immeubles", EmitDefaultValue=false)]
        public decimal? TeleacteCoutRequisition6Immeubles { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteNombreJoursAlerteRequisition
        /// </summary>
        [DataMember(Name="teleacteNombreJoursAlerteRequisition", EmitDefaultValue=false)]
        public decimal? TeleacteNombreJoursAlerteRequisition { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteCoutRequisitionParImmeubleSiPasPersonne
        /// </summary>
        [DataMember(Name="teleacteCoutRequisitionParImmeubleSiPasPersonne", EmitDefaultValue=false)]
        public decimal? TeleacteCoutRequisitionParImmeubleSiPasPersonne { get; set; }

        /// <summary>
        /// Gets or Sets TeleacteCoutRequisitionParPersonneSiPasImmeuble
        /// </summary>
        [DataMember(Name="teleacteCoutRequisitionParPersonneSiPasImmeuble", EmitDefaultValue=false)]
        public decimal? TeleacteCoutRequisitionParPersonneSiPasImmeuble { get; set; }

        /// <summary>
        /// Gets or Sets AnalyseFormalitesNbCaracteresMax
        /// </summary>
        [DataMember(Name="analyseFormalitesNbCaracteresMax", EmitDefaultValue=false)]
        public decimal? AnalyseFormalitesNbCaracteresMax { get; set; }

        /// <summary>
        /// Gets or Sets DatePrevisionnelleObligatoire
        /// </summary>
        [DataMember(Name="datePrevisionnelleObligatoire", EmitDefaultValue=false)]
        public bool? DatePrevisionnelleObligatoire { get; set; }

        /// <summary>
        /// Gets or Sets PrefixeTelephonique
        /// </summary>
        [DataMember(Name="prefixeTelephonique", EmitDefaultValue=false)]
        public string PrefixeTelephonique { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionsDemandeVirement2007NomFichier
        /// </summary>
        [DataMember(Name="requisitionsDemandeVirement2007NomFichier", EmitDefaultValue=false)]
        public string RequisitionsDemandeVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeDemandeVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotActeDemandeVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotActeDemandeVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionDemandeVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionDemandeVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionDemandeVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationDemandeVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationDemandeVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationDemandeVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionRetourVirement2007NomFichier
        /// </summary>
        [DataMember(Name="requisitionRetourVirement2007NomFichier", EmitDefaultValue=false)]
        public string RequisitionRetourVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeRetourVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotActeRetourVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotActeRetourVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionRetourVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionRetourVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionRetourVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationRetourVirement2007NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationRetourVirement2007NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationRetourVirement2007NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets Virements2007EmplacementDossier
        /// </summary>
        [DataMember(Name="virements2007EmplacementDossier", EmitDefaultValue=false)]
        public string Virements2007EmplacementDossier { get; set; }

        /// <summary>
        /// Gets or Sets Virements2007CodeLogicielConsommateur
        /// </summary>
        [DataMember(Name="virements2007CodeLogicielConsommateur", EmitDefaultValue=false)]
        public string Virements2007CodeLogicielConsommateur { get; set; }

        /// <summary>
        /// Gets or Sets Virements2007CheminFtp
        /// </summary>
        [DataMember(Name="virements2007CheminFtp", EmitDefaultValue=false)]
        public string Virements2007CheminFtp { get; set; }

        /// <summary>
        /// Gets or Sets AlerteRendezVousNbJours
        /// </summary>
        [DataMember(Name="alerteRendezVousNbJours", EmitDefaultValue=false)]
        public decimal? AlerteRendezVousNbJours { get; set; }

        /// <summary>
        /// Gets or Sets DescriptifImmeubleAlerteVerificationNbMois
        /// </summary>
        [DataMember(Name="descriptifImmeubleAlerteVerificationNbMois", EmitDefaultValue=false)]
        public decimal? DescriptifImmeubleAlerteVerificationNbMois { get; set; }

        /// <summary>
        /// Gets or Sets SauvegardeMails
        /// </summary>
        [DataMember(Name="sauvegardeMails", EmitDefaultValue=false)]
        public JsonSauvegardeMails SauvegardeMails { get; set; }

        /// <summary>
        /// Gets or Sets ProduitsTriType
        /// </summary>
        [DataMember(Name="produitsTriType", EmitDefaultValue=false)]
        public JsonProduitsTriType ProduitsTriType { get; set; }

        /// <summary>
        /// Gets or Sets DelivranceDematerialisee
        /// </summary>
        [DataMember(Name="delivranceDematerialisee", EmitDefaultValue=false)]
        public bool? DelivranceDematerialisee { get; set; }

        /// <summary>
        /// Gets or Sets AlerteReponseNonRecueDgiNbJours
        /// </summary>
        [DataMember(Name="alerteReponseNonRecueDgiNbJours", EmitDefaultValue=false)]
        public decimal? AlerteReponseNonRecueDgiNbJours { get; set; }

        /// <summary>
        /// Gets or Sets AlerteReponseNonRecueChNbJours
        /// </summary>
        [DataMember(Name="alerteReponseNonRecueChNbJours", EmitDefaultValue=false)]
        public decimal? AlerteReponseNonRecueChNbJours { get; set; }

        /// <summary>
        /// Gets or Sets SagesSpfCode
        /// </summary>
        [DataMember(Name="sagesSpfCode", EmitDefaultValue=false)]
        public string SagesSpfCode { get; set; }

        /// <summary>
        /// Gets or Sets AlerteDateSensibleNbJours
        /// </summary>
        [DataMember(Name="alerteDateSensibleNbJours", EmitDefaultValue=false)]
        public decimal? AlerteDateSensibleNbJours { get; set; }

        /// <summary>
        /// Gets or Sets AlerteDateDecesNbJours
        /// </summary>
        [DataMember(Name="alerteDateDecesNbJours", EmitDefaultValue=false)]
        public decimal? AlerteDateDecesNbJours { get; set; }

        /// <summary>
        /// Gets or Sets AfficheInitialeParapheur
        /// </summary>
        [DataMember(Name="afficheInitialeParapheur", EmitDefaultValue=false)]
        public JsonAfficheInitialeParapheur AfficheInitialeParapheur { get; set; }

        /// <summary>
        /// Gets or Sets VirementsActifsVersion
        /// </summary>
        [DataMember(Name="virementsActifsVersion", EmitDefaultValue=false)]
        public string VirementsActifsVersion { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="requisitionDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string RequisitionDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotActeDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotActeDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationSimplifieeDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationSimplifieeDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationSimplifieeDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="requisitionRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string RequisitionRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotActeRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotActeRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationSimplifieeRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationSimplifieeRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationSimplifieeRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets PartieNormaliseeSimplifiee
        /// </summary>
        [DataMember(Name="partieNormaliseeSimplifiee", EmitDefaultValue=false)]
        public bool? PartieNormaliseeSimplifiee { get; set; }

        /// <summary>
        /// Gets or Sets AffichageRequisitionNbMois
        /// </summary>
        [DataMember(Name="affichageRequisitionNbMois", EmitDefaultValue=false)]
        public string AffichageRequisitionNbMois { get; set; }

        /// <summary>
        /// Gets or Sets ControleHomonymie
        /// </summary>
        [DataMember(Name="controleHomonymie", EmitDefaultValue=false)]
        public bool? ControleHomonymie { get; set; }

        /// <summary>
        /// Gets or Sets Capacite
        /// </summary>
        [DataMember(Name="capacite", EmitDefaultValue=false)]
        public JsonPartie Capacite { get; set; }

        /// <summary>
        /// Gets or Sets PresenceRepresentation
        /// </summary>
        [DataMember(Name="presenceRepresentation", EmitDefaultValue=false)]
        public JsonPartie PresenceRepresentation { get; set; }

        /// <summary>
        /// Gets or Sets InterventionLogementFamille
        /// </summary>
        [DataMember(Name="interventionLogementFamille", EmitDefaultValue=false)]
        public JsonPartie InterventionLogementFamille { get; set; }

        /// <summary>
        /// Gets or Sets ElectionDomicile
        /// </summary>
        [DataMember(Name="electionDomicile", EmitDefaultValue=false)]
        public JsonPartie ElectionDomicile { get; set; }

        /// <summary>
        /// Gets or Sets DelaiRetractation
        /// </summary>
        [DataMember(Name="delaiRetractation", EmitDefaultValue=false)]
        public JsonPartie DelaiRetractation { get; set; }

        /// <summary>
        /// Gets or Sets LoiCarrez
        /// </summary>
        [DataMember(Name="loiCarrez", EmitDefaultValue=false)]
        public JsonPartie LoiCarrez { get; set; }

        /// <summary>
        /// Gets or Sets ClassementMonumentHistorique
        /// </summary>
        [DataMember(Name="classementMonumentHistorique", EmitDefaultValue=false)]
        public JsonPartie ClassementMonumentHistorique { get; set; }

        /// <summary>
        /// Gets or Sets QuotiteDroitsVendus
        /// </summary>
        [DataMember(Name="quotiteDroitsVendus", EmitDefaultValue=false)]
        public JsonPartie QuotiteDroitsVendus { get; set; }

        /// <summary>
        /// Gets or Sets RappelServitude
        /// </summary>
        [DataMember(Name="rappelServitude", EmitDefaultValue=false)]
        public JsonPartie RappelServitude { get; set; }

        /// <summary>
        /// Gets or Sets PretUsage
        /// </summary>
        [DataMember(Name="pretUsage", EmitDefaultValue=false)]
        public JsonPartie PretUsage { get; set; }

        /// <summary>
        /// Gets or Sets GarantiesPret
        /// </summary>
        [DataMember(Name="garantiesPret", EmitDefaultValue=false)]
        public JsonPartie GarantiesPret { get; set; }

        /// <summary>
        /// Gets or Sets PerceptionPrixVente
        /// </summary>
        [DataMember(Name="perceptionPrixVente", EmitDefaultValue=false)]
        public JsonPartie PerceptionPrixVente { get; set; }

        /// <summary>
        /// Gets or Sets PouvoirsPubliciteFonciere
        /// </summary>
        [DataMember(Name="pouvoirsPubliciteFonciere", EmitDefaultValue=false)]
        public JsonPartie PouvoirsPubliciteFonciere { get; set; }

        /// <summary>
        /// Gets or Sets ClausesRubrique11
        /// </summary>
        [DataMember(Name="clausesRubrique11", EmitDefaultValue=false)]
        public JsonPartie ClausesRubrique11 { get; set; }

        /// <summary>
        /// Gets or Sets ConditionsSuspensives
        /// </summary>
        [DataMember(Name="conditionsSuspensives", EmitDefaultValue=false)]
        public JsonPartie ConditionsSuspensives { get; set; }

        /// <summary>
        /// Gets or Sets CaractereAuthentiqueAnnexes
        /// </summary>
        [DataMember(Name="caractereAuthentiqueAnnexes", EmitDefaultValue=false)]
        public string CaractereAuthentiqueAnnexes { get; set; }

        /// <summary>
        /// Gets or Sets ClauseMentionAnnexeCopies
        /// </summary>
        [DataMember(Name="clauseMentionAnnexeCopies", EmitDefaultValue=false)]
        public string ClauseMentionAnnexeCopies { get; set; }

        /// <summary>
        /// Gets or Sets FormatageDateActe
        /// </summary>
        [DataMember(Name="formatageDateActe", EmitDefaultValue=false)]
        public JsonFormatageDateActe FormatageDateActe { get; set; }

        /// <summary>
        /// Gets or Sets GestionSuiviInscriptions
        /// </summary>
        [DataMember(Name="gestionSuiviInscriptions", EmitDefaultValue=false)]
        public bool? GestionSuiviInscriptions { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="requisitionDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string RequisitionDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotActeDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotActeDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationSimplifieeDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationSimplifieeDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationSimplifieeDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotServitudeDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotServitudeDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotServitudeDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotAttestationProprieteDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotAttestationProprieteDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotAttestationProprieteDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRegularisationDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRegularisationDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRegularisationDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotFactureDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotFactureDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotFactureDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RequisitionRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="requisitionRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string RequisitionRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotActeRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotActeRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotActeRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotInscriptionRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotInscriptionRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotInscriptionRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRadiationSimplifieeRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRadiationSimplifieeRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRadiationSimplifieeRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotServitudeRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotServitudeRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotServitudeRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotAttestationProprieteRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotAttestationProprieteRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotAttestationProprieteRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRegularisationRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotRegularisationRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotRegularisationRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotFactureRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="depotFactureRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string DepotFactureRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RenouvellementDemandeVirementV4NomFichier
        /// </summary>
        [DataMember(Name="renouvellementDemandeVirementV4NomFichier", EmitDefaultValue=false)]
        public string RenouvellementDemandeVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RenouvellementRetourVirementV4NomFichier
        /// </summary>
        [DataMember(Name="renouvellementRetourVirementV4NomFichier", EmitDefaultValue=false)]
        public string RenouvellementRetourVirementV4NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotServitudeDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotServitudeDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotServitudeDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotAttestationProprieteDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotAttestationProprieteDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotAttestationProprieteDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRegularisationDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRegularisationDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRegularisationDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotFactureDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotFactureDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotFactureDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RenouvellementDemandeVirementV3NomFichier
        /// </summary>
        [DataMember(Name="renouvellementDemandeVirementV3NomFichier", EmitDefaultValue=false)]
        public string RenouvellementDemandeVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotServitudeRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotServitudeRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotServitudeRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotAttestationProprieteRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotAttestationProprieteRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotAttestationProprieteRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotRegularisationRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotRegularisationRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotRegularisationRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets DepotFactureRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="depotFactureRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string DepotFactureRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets RenouvellementRetourVirementV3NomFichier
        /// </summary>
        [DataMember(Name="renouvellementRetourVirementV3NomFichier", EmitDefaultValue=false)]
        public string RenouvellementRetourVirementV3NomFichier { get; set; }

        /// <summary>
        /// Gets or Sets UtilisationRibIban
        /// </summary>
        [DataMember(Name="utilisationRibIban", EmitDefaultValue=false)]
        public JsonUtilisationRibIban UtilisationRibIban { get; set; }

        /// <summary>
        /// Gets or Sets IbanZonePays
        /// </summary>
        [DataMember(Name="ibanZonePays", EmitDefaultValue=false)]
        public string IbanZonePays { get; set; }

        /// <summary>
        /// Gets or Sets IbanZoneBban
        /// </summary>
        [DataMember(Name="ibanZoneBban", EmitDefaultValue=false)]
        public string IbanZoneBban { get; set; }

        /// <summary>
        /// Gets or Sets IbanZoneBic
        /// </summary>
        [DataMember(Name="ibanZoneBic", EmitDefaultValue=false)]
        public string IbanZoneBic { get; set; }

        /// <summary>
        /// Gets or Sets IbanDomiciliationCompte
        /// </summary>
        [DataMember(Name="ibanDomiciliationCompte", EmitDefaultValue=false)]
        public string IbanDomiciliationCompte { get; set; }

        /// <summary>
        /// Gets or Sets MicenTailleMaxActesEnMo
        /// </summary>
        [DataMember(Name="micenTailleMaxActesEnMo", EmitDefaultValue=false)]
        public decimal? MicenTailleMaxActesEnMo { get; set; }

        /// <summary>
        /// Gets or Sets MicenEnvironnement
        /// </summary>
        [DataMember(Name="micenEnvironnement", EmitDefaultValue=false)]
        public JsonMicenEnvironnement MicenEnvironnement { get; set; }

        /// <summary>
        /// Gets or Sets BordereauTriChronologiqueFormalites
        /// </summary>
        [DataMember(Name="bordereauTriChronologiqueFormalites", EmitDefaultValue=false)]
        public bool? BordereauTriChronologiqueFormalites { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteDroits
        /// </summary>
        [DataMember(Name="formaliteDroits", EmitDefaultValue=false)]
        public JsonFormaliteDroits FormaliteDroits { get; set; }

        /// <summary>
        /// Gets or Sets ActeGestionHistoriqueMatrimonial
        /// </summary>
        [DataMember(Name="acteGestionHistoriqueMatrimonial", EmitDefaultValue=false)]
        public bool? ActeGestionHistoriqueMatrimonial { get; set; }

        /// <summary>
        /// Gets or Sets NumeroLotEnChiffresEtLettres
        /// </summary>
        [DataMember(Name="numeroLotEnChiffresEtLettres", EmitDefaultValue=false)]
        public JsonAffichageNumeroLotType NumeroLotEnChiffresEtLettres { get; set; }

        /// <summary>
        /// Gets or Sets Siret
        /// </summary>
        [DataMember(Name="siret", EmitDefaultValue=false)]
        public string Siret { get; set; }
    }
}
