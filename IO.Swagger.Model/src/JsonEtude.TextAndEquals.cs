/*
 * Builds a readable multi-line text dump and an indented JSON form of a JsonEtude, and routes
 * untyped equality checks to the typed overload. ToString walks the properties in a fixed order
 * and writes one "Name: value" line for each inside a "class JsonEtude { ... }" wrapper. ToJson
 * leaves the work to Newtonsoft.Json's serializer, so its output follows the serializer's rules
 * rather than the layout of ToString. Equals(object) casts its argument and hands it on, so it
 * shares its result with the IEquatable<JsonEtude> implementation. None of these methods change
 * the object, and they can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Json\u00C9tude
    /// </summary>
    public partial class JsonEtude : IEquatable<JsonEtude>, IValidatableObject
    {/// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
      // One StringBuilder collects the whole text, so the output is built in a single buffer and
      // turned into a string only once at the end.
      var sb = new StringBuilder();
      // The header opens a brace that is closed by the "}\n" line at the end. Lines are split with
      // a literal "\n" rather than Environment.NewLine, so the text looks the same on any
      // platform.
      sb.Append("class JsonEtude {\n");
      // Each later line has the same form: two spaces of indent, the property name, a colon and a
      // space, then the value and "\n". When a value is null, StringBuilder.Append writes nothing,
      // so the line ends right after the colon, for example "  OfficeType: \n".
      sb.Append("  OfficeType: ").Append(OfficeType).Append("\n");
      sb.Append("  PossedeBureauxAnnexes: ").Append(PossedeBureauxAnnexes).Append("\n");
      // A value is turned into text by its own ToString. If this property holds a collection or
      // other object whose type does not override ToString, the line shows the type name and not
      // the items inside it.
      sb.Append("  BureauAnnexeList: ").Append(BureauAnnexeList).Append("\n");
      // This follows the same rule as the line above: the printed text depends on how the
      // property's runtime type implements ToString.
      sb.Append("  ProjetPiloteMap: ").Append(ProjetPiloteMap).Append("\n");
      sb.Append("  LettreBureau: ").Append(LettreBureau).Append("\n");
      sb.Append("  DenominationActe: ").Append(DenominationActe).Append("\n");
      sb.Append("  DenominationCourrier: ").Append(DenominationCourrier).Append("\n");
      // The lines are written in the order of these calls, not sorted by name. Anything that reads
      // the dump by position depends on this order staying as it is.
      sb.Append("  Crpcen: ").Append(Crpcen).Append("\n");
      sb.Append("  ServeurInternet: ").Append(ServeurInternet).Append("\n");
      // The five bank-detail lines from here to NomEtabliBancaire appear next to each other in the
      // output. Their values are copied as they are, with no formatting or padding added.
      sb.Append("  RibBanqueCode: ").Append(RibBanqueCode).Append("\n");
      sb.Append("  RibGuichetCode: ").Append(RibGuichetCode).Append("\n");
      sb.Append("  RibCompteNumero: ").Append(RibCompteNumero).Append("\n");
      sb.Append("  RibDomiciliation: ").Append(RibDomiciliation).Append("\n");
      sb.Append("  NomEtabliBancaire: ").Append(NomEtabliBancaire).Append("\n");
      sb.Append("  MaximumSousDossiers: ").Append(MaximumSousDossiers).Append("\n");
      // If this property holds a date, the text comes from its ToString and so follows the current
      // culture's date format. The same dump can therefore look different on machines with
      // different culture settings.
      sb.Append("  AutorisationPaiementDroitDate: ").Append(AutorisationPaiementDroitDate).Append("\n");
      sb.Append("  MentionRubriquesMinute: ").Append(MentionRubriquesMinute).Append("\n");
      sb.Append("  MentionActeNormalise: ").Append(MentionActeNormalise).Append("\n");
      sb.Append("  FiscaliteEnDeuxiemePartie: ").Append(FiscaliteEnDeuxiemePartie).Append("\n");
      sb.Append("  PresentationIntervenantActe: ").Append(PresentationIntervenantActe).Append("\n");
      sb.Append("  ActePrototypeNom: ").Append(ActePrototypeNom).Append("\n");
      // Numeric values are also formatted by the current culture. Integers look the same
      // everywhere, but decimal separators in fractional values change with the culture.
      sb.Append("  ProchainNumeroDossier: ").Append(ProchainNumeroDossier).Append("\n");
      sb.Append("  PresentationNumeroDossier: ").Append(PresentationNumeroDossier).Append("\n");
      sb.Append("  AutomatisationReferenceActeNotaireClercSecretaire: ").Append(AutomatisationReferenceActeNotaireClercSecretaire).Append("\n");
      sb.Append("  FormatageReferenceDossier: ").Append(FormatageReferenceDossier).Append("\n");
      sb.Append("  RepertoireFiscal: ").Append(RepertoireFiscal).Append("\n");
      sb.Append("  NumerotationAutoRepertoire: ").Append(NumerotationAutoRepertoire).Append("\n");
      sb.Append("  AnalyseLongueRepertoire: ").Append(AnalyseLongueRepertoire).Append("\n");
      sb.Append("  PrixTimbre: ").Append(PrixTimbre).Append("\n");
      // The nine ValeurDroitSurEtat lines come out in order from 1 to 9, one per property. Adding
      // a tenth needs its own Append call here, because nothing loops over them.
      sb.Append("  ValeurDroitSurEtat1: ").Append(ValeurDroitSurEtat1).Append("\n");
      sb.Append("  ValeurDroitSurEtat2: ").Append(ValeurDroitSurEtat2).Append("\n");
      sb.Append("  ValeurDroitSurEtat3: ").Append(ValeurDroitSurEtat3).Append("\n");
      sb.Append("  ValeurDroitSurEtat4: ").Append(ValeurDroitSurEtat4).Append("\n");
      sb.Append("  ValeurDroitSurEtat5: ").Append(ValeurDroitSurEtat5).Append("\n");
      sb.Append("  ValeurDroitSurEtat6: ").Append(ValeurDroitSurEtat6).Append("\n");
      sb.Append("  ValeurDroitSurEtat7: ").Append(ValeurDroitSurEtat7).Append("\n");
      sb.Append("  ValeurDroitSurEtat8: ").Append(ValeurDroitSurEtat8).Append("\n");
      sb.Append("  ValeurDroitSurEtat9: ").Append(ValeurDroitSurEtat9).Append("\n");
      // This is the same culture-dependent formatting that applies to any date or number value
      // written in this method.
      sb.Append("  DerniereEditionRepertoireDefinitifDate: ").Append(DerniereEditionRepertoireDefinitifDate).Append("\n");
      sb.Append("  RepertoireEditeDernierNumero: ").Append(RepertoireEditeDernierNumero).Append("\n");
      sb.Append("  DerniereEditionRegistreFormalitesDate: ").Append(DerniereEditionRegistreFormalitesDate).Append("\n");
      sb.Append("  BordereauxDepotsHypotheque: ").Append(BordereauxDepotsHypotheque).Append("\n");
      sb.Append("  BordereauxDepotsRecetteImpots: ").Append(BordereauxDepotsRecetteImpots).Append("\n");
      sb.Append("  SuiviHeures: ").Append(SuiviHeures).Append("\n");
      sb.Append("  SuiviCoeffDifficulte: ").Append(SuiviCoeffDifficulte).Append("\n");
      sb.Append("  CoefficientMinimum: ").Append(CoefficientMinimum).Append("\n");
      sb.Append("  CoefficientMaximum: ").Append(CoefficientMaximum).Append("\n");
      sb.Append("  TempsMinimumComptabilise: ").Append(TempsMinimumComptabilise).Append("\n");
      sb.Append("  NumeroContainerDossierEnCours: ").Append(NumeroContainerDossierEnCours).Append("\n");
      sb.Append("  NombreDossierContainerEnCours: ").Append(NombreDossierContainerEnCours).Append("\n");
      // Adresse is written through its own ToString. If that returns text with several lines, as a
      // generated model's ToString with "\n" breaks would, the address spreads over several lines
      // inside this dump and breaks its one-line-per-property layout.
      sb.Append("  Adresse: ").Append(Adresse).Append("\n");
      sb.Append("  NombreDossierMaximumContainer: ").Append(NombreDossierMaximumContainer).Append("\n");
      sb.Append("  PremierNumeroDossier: ").Append(PremierNumeroDossier).Append("\n");
      sb.Append("  AnneeEnCours: ").Append(AnneeEnCours).Append("\n");
      // The Teleacte lines, from the active flag through the cost and alert values, come out as
      // one block in this order.
      sb.Append("  TeleacteActif: ").Append(TeleacteActif).Append("\n");
      sb.Append("  TeleacteRefUsager: ").Append(TeleacteRefUsager).Append("\n");
      sb.Append("  TeleacteResidence: ").Append(TeleacteResidence).Append("\n");
      sb.Append("  TeleacteEnvoiMailRejetRefus: ").Append(TeleacteEnvoiMailRejetRefus).Append("\n");
      sb.Append("  TeleacteCoutInitialRequisitions: ").Append(TeleacteCoutInitialRequisitions).Append("\n");
      sb.Append("  TeleacteCoutRequisition4Personnes: ").Append(TeleacteCoutRequisition4Personnes).Append("\n");
      sb.Append("  TeleacteCoutRequisition6Immeubles: ").Append(TeleacteCoutRequisition6Immeubles).Append("\n");
      sb.Append("  TeleacteNombreJoursAlerteRequisition: ").Append(TeleacteNombreJoursAlerteRequisition).Append("\n");
      sb.Append("  TeleacteCoutRequisitionParImmeubleSiPasPersonne: ").Append(TeleacteCoutRequisitionParImmeubleSiPasPersonne).Append("\n");
      sb.Append("  TeleacteCoutRequisitionParPersonneSiPasImmeuble: ").Append(TeleacteCoutRequisitionParPersonneSiPasImmeuble).Append("\n");
      sb.Append("  AnalyseFormalitesNbCaracteresMax: ").Append(AnalyseFormalitesNbCaracteresMax).Append("\n");
      sb.Append("  DatePrevisionnelleObligatoire: ").Append(DatePrevisionnelleObligatoire).Append("\n");
      sb.Append("  PrefixeTelephonique: ").Append(PrefixeTelephonique).Append("\n");
      // The file-name properties marked 2007 are grouped here, with the folder location, software
      // code and FTP path lines after them.
      sb.Append("  RequisitionsDemandeVirement2007NomFichier: ").Append(RequisitionsDemandeVirement2007NomFichier).Append("\n");
      sb.Append("  DepotActeDemandeVirement2007NomFichier: ").Append(DepotActeDemandeVirement2007NomFichier).Append("\n");
      sb.Append("  DepotInscriptionDemandeVirement2007NomFichier: ").Append(DepotInscriptionDemandeVirement2007NomFichier).Append("\n");
      sb.Append("  DepotRadiationDemandeVirement2007NomFichier: ").Append(DepotRadiationDemandeVirement2007NomFichier).Append("\n");
      sb.Append("  RequisitionRetourVirement2007NomFichier: ").Append(RequisitionRetourVirement2007NomFichier).Append("\n");
      sb.Append("  DepotActeRetourVirement2007NomFichier: ").Append(DepotActeRetourVirement2007NomFichier).Append("\n");
      sb.Append("  DepotInscriptionRetourVirement2007NomFichier: ").Append(DepotInscriptionRetourVirement2007NomFichier).Append("\n");
      sb.Append("  DepotRadiationRetourVirement2007NomFichier: ").Append(DepotRadiationRetourVirement2007NomFichier).Append("\n");
      sb.Append("  Virements2007EmplacementDossier: ").Append(Virements2007EmplacementDossier).Append("\n");
      sb.Append("  Virements2007CodeLogicielConsommateur: ").Append(Virements2007CodeLogicielConsommateur).Append("\n");
      sb.Append("  Virements2007CheminFtp: ").Append(Virements2007CheminFtp).Append("\n");
      // Lines after the 2007 block go back to single settings, and each still follows the "  Name:
      // value" form.
      sb.Append("  AlerteRendezVousNbJours: ").Append(AlerteRendezVousNbJours).Append("\n");
      sb.Append("  DescriptifImmeubleAlerteVerificationNbMois: ").Append(DescriptifImmeubleAlerteVerificationNbMois).Append("\n");
      sb.Append("  SauvegardeMails: ").Append(SauvegardeMails).Append("\n");
      sb.Append("  ProduitsTriType: ").Append(ProduitsTriType).Append("\n");
      sb.Append("  DelivranceDematerialisee: ").Append(DelivranceDematerialisee).Append("\n");
      sb.Append("  AlerteReponseNonRecueDgiNbJours: ").Append(AlerteReponseNonRecueDgiNbJours).Append("\n");
      sb.Append("  AlerteReponseNonRecueChNbJours: ").Append(AlerteReponseNonRecueChNbJours).Append("\n");
      sb.Append("  SagesSpfCode: ").Append(SagesSpfCode).Append("\n");
      sb.Append("  AlerteDateSensibleNbJours: ").Append(AlerteDateSensibleNbJours).Append("\n");
      sb.Append("  AlerteDateDecesNbJours: ").Append(AlerteDateDecesNbJours).Append("\n");
      sb.Append("  AfficheInitialeParapheur: ").Append(AfficheInitialeParapheur).Append("\n");
      // VirementsActifsVersion is written just before the V3 file-name lines, but this method
      // prints all versions whatever its value. No Append call here is conditional.
      sb.Append("  VirementsActifsVersion: ").Append(VirementsActifsVersion).Append("\n");
      // The V3 demand and return file names start here. Only part of the V3 set is written in this
      // block; the servitude, attestation, regularisation, invoice and renewal V3 names come after
      // the V4 block.
      sb.Append("  RequisitionDemandeVirementV3NomFichier: ").Append(RequisitionDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotActeDemandeVirementV3NomFichier: ").Append(DepotActeDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotInscriptionDemandeVirementV3NomFichier: ").Append(DepotInscriptionDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRadiationDemandeVirementV3NomFichier: ").Append(DepotRadiationDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRadiationSimplifieeDemandeVirementV3NomFichier: ").Append(DepotRadiationSimplifieeDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  RequisitionRetourVirementV3NomFichier: ").Append(RequisitionRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotActeRetourVirementV3NomFichier: ").Append(DepotActeRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotInscriptionRetourVirementV3NomFichier: ").Append(DepotInscriptionRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRadiationRetourVirementV3NomFichier: ").Append(DepotRadiationRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRadiationSimplifieeRetourVirementV3NomFichier: ").Append(DepotRadiationSimplifieeRetourVirementV3NomFichier).Append("\n");
      // The run of single settings starting here continues down to GestionSuiviInscriptions, just
      // before the V4 block.
      sb.Append("  PartieNormaliseeSimplifiee: ").Append(PartieNormaliseeSimplifiee).Append("\n");
      sb.Append("  AffichageRequisitionNbMois: ").Append(AffichageRequisitionNbMois).Append("\n");
      sb.Append("  ControleHomonymie: ").Append(ControleHomonymie).Append("\n");
      sb.Append("  Capacite: ").Append(Capacite).Append("\n");
      sb.Append("  PresenceRepresentation: ").Append(PresenceRepresentation).Append("\n");
      sb.Append("  InterventionLogementFamille: ").Append(InterventionLogementFamille).Append("\n");
      sb.Append("  ElectionDomicile: ").Append(ElectionDomicile).Append("\n");
      sb.Append("  DelaiRetractation: ").Append(DelaiRetractation).Append("\n");
      sb.Append("  LoiCarrez: ").Append(LoiCarrez).Append("\n");
      sb.Append("  ClassementMonumentHistorique: ").Append(ClassementMonumentHistorique).Append("\n");
      sb.Append("  QuotiteDroitsVendus: ").Append(QuotiteDroitsVendus).Append("\n");
      sb.Append("  RappelServitude: ").Append(RappelServitude).Append("\n");
      sb.Append("  PretUsage: ").Append(PretUsage).Append("\n");
      sb.Append("  GarantiesPret: ").Append(GarantiesPret).Append("\n");
      sb.Append("  PerceptionPrixVente: ").Append(PerceptionPrixVente).Append("\n");
      sb.Append("  PouvoirsPubliciteFonciere: ").Append(PouvoirsPubliciteFonciere).Append("\n");
      sb.Append("  ClausesRubrique11: ").Append(ClausesRubrique11).Append("\n");
      sb.Append("  ConditionsSuspensives: ").Append(ConditionsSuspensives).Append("\n");
      sb.Append("  CaractereAuthentiqueAnnexes: ").Append(CaractereAuthentiqueAnnexes).Append("\n");
      sb.Append("  ClauseMentionAnnexeCopies: ").Append(ClauseMentionAnnexeCopies).Append("\n");
      sb.Append("  FormatageDateActe: ").Append(FormatageDateActe).Append("\n");
      sb.Append("  GestionSuiviInscriptions: ").Append(GestionSuiviInscriptions).Append("\n");
      // The V4 file-name lines start here, first the demand names and then the return names, and
      // end with the two renewal names.
      sb.Append("  RequisitionDemandeVirementV4NomFichier: ").Append(RequisitionDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotActeDemandeVirementV4NomFichier: ").Append(DepotActeDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotInscriptionDemandeVirementV4NomFichier: ").Append(DepotInscriptionDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRadiationDemandeVirementV4NomFichier: ").Append(DepotRadiationDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRadiationSimplifieeDemandeVirementV4NomFichier: ").Append(DepotRadiationSimplifieeDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotServitudeDemandeVirementV4NomFichier: ").Append(DepotServitudeDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotAttestationProprieteDemandeVirementV4NomFichier: ").Append(DepotAttestationProprieteDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRegularisationDemandeVirementV4NomFichier: ").Append(DepotRegularisationDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  DepotFactureDemandeVirementV4NomFichier: ").Append(DepotFactureDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  RequisitionRetourVirementV4NomFichier: ").Append(RequisitionRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotActeRetourVirementV4NomFichier: ").Append(DepotActeRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotInscriptionRetourVirementV4NomFichier: ").Append(DepotInscriptionRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRadiationRetourVirementV4NomFichier: ").Append(DepotRadiationRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRadiationSimplifieeRetourVirementV4NomFichier: ").Append(DepotRadiationSimplifieeRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotServitudeRetourVirementV4NomFichier: ").Append(DepotServitudeRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotAttestationProprieteRetourVirementV4NomFichier: ").Append(DepotAttestationProprieteRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotRegularisationRetourVirementV4NomFichier: ").Append(DepotRegularisationRetourVirementV4NomFichier).Append("\n");
      sb.Append("  DepotFactureRetourVirementV4NomFichier: ").Append(DepotFactureRetourVirementV4NomFichier).Append("\n");
      sb.Append("  RenouvellementDemandeVirementV4NomFichier: ").Append(RenouvellementDemandeVirementV4NomFichier).Append("\n");
      sb.Append("  RenouvellementRetourVirementV4NomFichier: ").Append(RenouvellementRetourVirementV4NomFichier).Append("\n");
      // This is the rest of the V3 set mentioned above. It is printed here, after V4, so V3
      // entries do not sit together in the output.
      sb.Append("  DepotServitudeDemandeVirementV3NomFichier: ").Append(DepotServitudeDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotAttestationProprieteDemandeVirementV3NomFichier: ").Append(DepotAttestationProprieteDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRegularisationDemandeVirementV3NomFichier: ").Append(DepotRegularisationDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotFactureDemandeVirementV3NomFichier: ").Append(DepotFactureDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  RenouvellementDemandeVirementV3NomFichier: ").Append(RenouvellementDemandeVirementV3NomFichier).Append("\n");
      sb.Append("  DepotServitudeRetourVirementV3NomFichier: ").Append(DepotServitudeRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotAttestationProprieteRetourVirementV3NomFichier: ").Append(DepotAttestationProprieteRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotRegularisationRetourVirementV3NomFichier: ").Append(DepotRegularisationRetourVirementV3NomFichier).Append("\n");
      sb.Append("  DepotFactureRetourVirementV3NomFichier: ").Append(DepotFactureRetourVirementV3NomFichier).Append("\n");
      sb.Append("  RenouvellementRetourVirementV3NomFichier: ").Append(RenouvellementRetourVirementV3NomFichier).Append("\n");
      // The RIB/IBAN choice comes first, then the IBAN parts: country, BBAN, BIC and account
      // domiciliation.
      sb.Append("  UtilisationRibIban: ").Append(UtilisationRibIban).Append("\n");
      sb.Append("  IbanZonePays: ").Append(IbanZonePays).Append("\n");
      sb.Append("  IbanZoneBban: ").Append(IbanZoneBban).Append("\n");
      sb.Append("  IbanZoneBic: ").Append(IbanZoneBic).Append("\n");
      sb.Append("  IbanDomiciliationCompte: ").Append(IbanDomiciliationCompte).Append("\n");
      // The Micen size, environment and related lines here are not all together. Other Micen
      // properties appear further down among unrelated settings.
      sb.Append("  MicenTailleMaxActesEnMo: ").Append(MicenTailleMaxActesEnMo).Append("\n");
      sb.Append("  MicenEnvironnement: ").Append(MicenEnvironnement).Append("\n");
      sb.Append("  BordereauTriChronologiqueFormalites: ").Append(BordereauTriChronologiqueFormalites).Append("\n");
      sb.Append("  FormaliteDroits: ").Append(FormaliteDroits).Append("\n");
      sb.Append("  ActeGestionHistoriqueMatrimonial: ").Append(ActeGestionHistoriqueMatrimonial).Append("\n");
      sb.Append("  NumeroLotEnChiffresEtLettres: ").Append(NumeroLotEnChiffresEtLettres).Append("\n");
      sb.Append("  Siret: ").Append(Siret).Append("\n");
      sb.Append("  MicenTailleCritiqueActesEnMo: ").Append(MicenTailleCritiqueActesEnMo).Append("\n");
      sb.Append("  MicenTailleMaximaleActeEtMentionEnMo: ").Append(MicenTailleMaximaleActeEtMentionEnMo).Append("\n");
      sb.Append("  ChoixMicenOrdreAnnexes: ").Append(ChoixMicenOrdreAnnexes).Append("\n");
      sb.Append("  ModificationReferencesAutomatiques: ").Append(ModificationReferencesAutomatiques).Append("\n");
      // URLs and paths are written as plain text with no escaping, so any spaces or special
      // characters appear exactly as they are stored.
      sb.Append("  UrlNouvelleCompta: ").Append(UrlNouvelleCompta).Append("\n");
      sb.Append("  LogicielComptaType: ").Append(LogicielComptaType).Append("\n");
      sb.Append("  CheminComptaxe: ").Append(CheminComptaxe).Append("\n");
      // The three DateSensible pairs each give an alert day count followed by its label, in the
      // order 1, 2, 3.
      sb.Append("  DateSensible1AlerteNbJours: ").Append(DateSensible1AlerteNbJours).Append("\n");
      sb.Append("  DateSensible1Libelle: ").Append(DateSensible1Libelle).Append("\n");
      sb.Append("  DateSensible2AlerteNbJours: ").Append(DateSensible2AlerteNbJours).Append("\n");
      sb.Append("  DateSensible2Libelle: ").Append(DateSensible2Libelle).Append("\n");
      sb.Append("  DateSensible3AlerteNbJours: ").Append(DateSensible3AlerteNbJours).Append("\n");
      sb.Append("  DateSensible3Libelle: ").Append(DateSensible3Libelle).Append("\n");
      sb.Append("  DenominationActeNotaireSalarie: ").Append(DenominationActeNotaireSalarie).Append("\n");
      sb.Append("  RepertoireDerniereLettreNumeroBis: ").Append(RepertoireDerniereLettreNumeroBis).Append("\n");
      sb.Append("  PrototypeCourrierVueDefaut: ").Append(PrototypeCourrierVueDefaut).Append("\n");
      sb.Append("  MicenVersion: ").Append(MicenVersion).Append("\n");
      sb.Append("  MicenTailleNoteEnMo: ").Append(MicenTailleNoteEnMo).Append("\n");
      sb.Append("  DateEnvoiAutoGereDansProduits: ").Append(DateEnvoiAutoGereDansProduits).Append("\n");
      sb.Append("  ComptabilisationMotsNuls: ").Append(ComptabilisationMotsNuls).Append("\n");
      sb.Append("  TableauSignature: ").Append(TableauSignature).Append("\n");
      sb.Append("  HebergeSurCloud: ").Append(HebergeSurCloud).Append("\n");
      sb.Append("  AlerteModele1NbJours: ").Append(AlerteModele1NbJours).Append("\n");
      // If these start-time properties hold date or time values, their text follows the current
      // culture, just like the other date values in this method.
      sb.Append("  MajPdgTraitementHeureDemarrage: ").Append(MajPdgTraitementHeureDemarrage).Append("\n");
      sb.Append("  SixiemeSensTraitementHeureDemarrage: ").Append(SixiemeSensTraitementHeureDemarrage).Append("\n");
      sb.Append("  SixiemeSensTraitementProchainDemarrage: ").Append(SixiemeSensTraitementProchainDemarrage).Append("\n");
      sb.Append("  SituationChoixParDefaut: ").Append(SituationChoixParDefaut).Append("\n");
      sb.Append("  LotsDesignationAvecTantiemes: ").Append(LotsDesignationAvecTantiemes).Append("\n");
      sb.Append("  RequisitionDefautTypeSuivi: ").Append(RequisitionDefautTypeSuivi).Append("\n");
      sb.Append("  ActeFormatageNbPages: ").Append(ActeFormatageNbPages).Append("\n");
      sb.Append("  AirmailConfirmerRdvParSms: ").Append(AirmailConfirmerRdvParSms).Append("\n");
      // Message text is added as it is. If a message contains "\n", its content breaks over
      // several lines of the dump, and a reader can no longer count on one property per line.
      sb.Append("  AirmailConfirmationRdvMessage: ").Append(AirmailConfirmationRdvMessage).Append("\n");
      sb.Append("  AirmailRappelerRdvParSms: ").Append(AirmailRappelerRdvParSms).Append("\n");
      // This follows the same rule as the confirmation message above: embedded line breaks are
      // kept as they are.
      sb.Append("  AirmailRappelMessage: ").Append(AirmailRappelMessage).Append("\n");
      sb.Append("  AirmailRappelNbJour: ").Append(AirmailRappelNbJour).Append("\n");
      sb.Append("  AirmailServeur: ").Append(AirmailServeur).Append("\n");
      sb.Append("  MicenMailAjout: ").Append(MicenMailAjout).Append("\n");
      sb.Append("  GenererLieuDitEtude: ").Append(GenererLieuDitEtude).Append("\n");
      sb.Append("  UrlSupportDematerialiseReal: ").Append(UrlSupportDematerialiseReal).Append("\n");
      // A date-like value printed here follows the current culture, the same as every other value
      // written through Append in this method.
      sb.Append("  AnnuaireNotairesRmnDerniereMaj: ").Append(AnnuaireNotairesRmnDerniereMaj).Append("\n");
      sb.Append("  MicenNombreMentions: ").Append(MicenNombreMentions).Append("\n");
      sb.Append("  MicenNombreNotes: ").Append(MicenNombreNotes).Append("\n");
      sb.Append("  MicenTexteMail: ").Append(MicenTexteMail).Append("\n");
      // The scan flags and the later URL and date lines follow the same line format, with an empty
      // value after the colon when a property is null.
      sb.Append("  ScanDocActif: ").Append(ScanDocActif).Append("\n");
      sb.Append("  ScanBlankPageActif: ").Append(ScanBlankPageActif).Append("\n");
      sb.Append("  UrlStockAnf: ").Append(UrlStockAnf).Append("\n");
      sb.Append("  DepotV2Actif: ").Append(DepotV2Actif).Append("\n");
      sb.Append("  DateDerniereDemandeFusionSPF: ").Append(DateDerniereDemandeFusionSPF).Append("\n");
      sb.Append("  DateDeValiditeCommunes: ").Append(DateDeValiditeCommunes).Append("\n");
      sb.Append("  UrlRefSafer: ").Append(UrlRefSafer).Append("\n");
      sb.Append("  RepriseLibelleDossierCreationActe: ").Append(RepriseLibelleDossierCreationActe).Append("\n");
      // RebalisageAuto is the last property written. A new property appears in the dump only if a
      // line for it is added before the closing brace below.
      sb.Append("  RebalisageAuto: ").Append(RebalisageAuto).Append("\n");
      // This closes the brace opened by the header line, so the dump always begins with "class
      // JsonEtude {" and ends with "}" and a newline.
      sb.Append("}\n");
      // The buffer becomes a string only here. ToString has no side effects, so calling it several
      // times gives the same text as long as the properties and culture stay the same.
      return sb.ToString();
    }

    /// <summary>
    /// Get the JSON string presentation of the object
    /// </summary>
    /// <returns>JSON string presentation of the object</returns>
    public virtual string ToJson()
    {
      // With no settings object passed, property names, null handling and converters come from
      // Newtonsoft.Json's defaults plus any Json attributes on the class, not from the order used
      // by ToString. Formatting.Indented adds line breaks and indentation, so this output is
      // bigger than compact JSON. By default the serializer throws if it finds a self-referencing
      // loop in the object graph. The method is virtual, so a derived class can replace this
      // behavior.
      return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)
    {
      // The "as" cast gives null when input is null or is not a JsonEtude, and that null is passed
      // on to the typed Equals(JsonEtude) overload. So the result of this override is always
      // exactly what the typed overload returns, and both equality paths agree.
      return this.Equals(input as JsonEtude);
    }
    }
}
