/*
 * Implements value equality for JsonEtude by comparing its properties one by one against another
 * instance. The properties are joined in a single chain of && tests. Evaluation stops at the first
 * property that differs, so properties later in the chain are not read once a mismatch is found.
 * Most properties use the same null-aware test. The two collection-like properties,
 * BureauAnnexeList and ProjetPiloteMap, are compared element by element instead. Any property
 * added to the model is left out of the comparison until a matching clause is added to the chain.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Contient les paramètres d&#39;une étude
    /// </summary>
    public partial class JsonEtude :  IEquatable<JsonEtude>, IValidatableObject
    {

        /// <summary>
        /// Returns true if JsonEtude instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonEtude to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonEtude input)
        {
            // A null argument yields false instead of an exception, so x.Equals(null) is false for
            // any non-null x.
            if (input == null)
                return false;

            // For each scalar property, the == test passes when both sides are null or when ==
            // already considers them equal. Otherwise the left value's own Equals decides. If this
            // side is null but the input side is not, the clause is false without calling Equals.
            // For example, OfficeType null on this side and set on the input gives false.
            // BureauAnnexeList and ProjetPiloteMap must both be non-null and yield equal elements
            // in the same enumeration order. So [a, b] versus [b, a] is false, two empty sequences
            // are true, and null versus empty is false.
            return 
                (
                    this.OfficeType == input.OfficeType ||
                    (this.OfficeType != null &&
                    this.OfficeType.Equals(input.OfficeType))
                ) && 
                (
                    this.PossedeBureauxAnnexes == input.PossedeBureauxAnnexes ||
                    (this.PossedeBureauxAnnexes != null &&
                    this.PossedeBureauxAnnexes.Equals(input.PossedeBureauxAnnexes))
                ) && 
                (
                    this.BureauAnnexeList == input.BureauAnnexeList ||
                    this.BureauAnnexeList != null &&
                    input.BureauAnnexeList != null &&
                    this.BureauAnnexeList.SequenceEqual(input.BureauAnnexeList)
                ) && 
                (
                    this.ProjetPiloteMap == input.ProjetPiloteMap ||
                    this.ProjetPiloteMap != null &&
                    input.ProjetPiloteMap != null &&
                    this.ProjetPiloteMap.SequenceEqual(input.ProjetPiloteMap)
                ) && 
                (
                    this.LettreBureau == input.LettreBureau ||
                    (this.LettreBureau != null &&
                    this.LettreBureau.Equals(input.LettreBureau))
                ) && 
                (
                    this.DenominationActe == input.DenominationActe ||
                    (this.DenominationActe != null &&
                    this.DenominationActe.Equals(input.DenominationActe))
                ) && 
                (
                    this.DenominationCourrier == input.DenominationCourrier ||
                    (this.DenominationCourrier != null &&
                    this.DenominationCourrier.Equals(input.DenominationCourrier))
                ) && 
                (
                    this.Crpcen == input.Crpcen ||
                    (this.Crpcen != null &&
                    this.Crpcen.Equals(input.Crpcen))
                ) && 
                (
                    this.ServeurInternet == input.ServeurInternet ||
                    (this.ServeurInternet != null &&
                    this.ServeurInternet.Equals(input.ServeurInternet))
                ) && 
                (
                    this.RibBanqueCode == input.RibBanqueCode ||
                    (this.RibBanqueCode != null &&
                    this.RibBanqueCode.Equals(input.RibBanqueCode))
                ) && 
                (
                    this.RibGuichetCode == input.RibGuichetCode ||
                    (this.RibGuichetCode != null &&
                    this.RibGuichetCode.Equals(input.RibGuichetCode))
                ) && 
                (
                    this.RibCompteNumero == input.RibCompteNumero ||
                    (this.RibCompteNumero != null &&
                    this.RibCompteNumero.Equals(input.RibCompteNumero))
                ) && 
                (
                    this.RibDomiciliation == input.RibDomiciliation ||
                    (this.RibDomiciliation != null &&
                    this.RibDomiciliation.Equals(input.RibDomiciliation))
                ) && 
                (
                    this.NomEtabliBancaire == input.NomEtabliBancaire ||
                    (this.NomEtabliBancaire != null &&
                    this.NomEtabliBancaire.Equals(input.NomEtabliBancaire))
                ) && 
                (
                    this.MaximumSousDossiers == input.MaximumSousDossiers ||
                    (this.MaximumSousDossiers != null &&
                    this.MaximumSousDossiers.Equals(input.MaximumSousDossiers))
                ) && 
                (
                    this.AutorisationPaiementDroitDate == input.AutorisationPaiementDroitDate ||
                    (this.AutorisationPaiementDroitDate != null &&
                    this.AutorisationPaiementDroitDate.Equals(input.AutorisationPaiementDroitDate))
                ) && 
                (
                    this.MentionRubriquesMinute == input.MentionRubriquesMinute ||
                    (this.MentionRubriquesMinute != null &&
                    this.MentionRubriquesMinute.Equals(input.MentionRubriquesMinute))
                ) && 
                (
                    this.MentionActeNormalise == input.MentionActeNormalise ||
                    (this.MentionActeNormalise != null &&
                    this.MentionActeNormalise.Equals(input.MentionActeNormalise))
                ) && 
                (
                    this.FiscaliteEnDeuxiemePartie == input.FiscaliteEnDeuxiemePartie ||
                    (this.FiscaliteEnDeuxiemePartie != null &&
                    this.FiscaliteEnDeuxiemePartie.Equals(input.FiscaliteEnDeuxiemePartie))
                ) && 
                (
                    this.PresentationIntervenantActe == input.PresentationIntervenantActe ||
                    (this.PresentationIntervenantActe != null &&
                    this.PresentationIntervenantActe.Equals(input.PresentationIntervenantActe))
                ) && 
                (
                    this.ActePrototypeNom == input.ActePrototypeNom ||
                    (this.ActePrototypeNom != null &&
                    this.ActePrototypeNom.Equals(input.ActePrototypeNom))
                ) && 
                (
                    this.ProchainNumeroDossier == input.ProchainNumeroDossier ||
                    (this.ProchainNumeroDossier != null &&
                    this.ProchainNumeroDossier.Equals(input.ProchainNumeroDossier))
                ) && 
                (
                    this.PresentationNumeroDossier == input.PresentationNumeroDossier ||
                    (this.PresentationNumeroDossier != null &&
                    this.PresentationNumeroDossier.Equals(input.PresentationNumeroDossier))
                ) && 
                (
                    this.AutomatisationReferenceActeNotaireClercSecretaire == input.AutomatisationReferenceActeNotaireClercSecretaire ||
                    (this.AutomatisationReferenceActeNotaireClercSecretaire != null &&
                    this.AutomatisationReferenceActeNotaireClercSecretaire.Equals(input.AutomatisationReferenceActeNotaireClercSecretaire))
                ) && 
                (
                    this.FormatageReferenceDossier == input.FormatageReferenceDossier ||
                    (this.FormatageReferenceDossier != null &&
                    this.FormatageReferenceDossier.Equals(input.FormatageReferenceDossier))
                ) && 
                (
                    this.RepertoireFiscal == input.RepertoireFiscal ||
                    (this.RepertoireFiscal != null &&
                    this.RepertoireFiscal.Equals(input.RepertoireFiscal))
                ) && 
                (
                    this.NumerotationAutoRepertoire == input.NumerotationAutoRepertoire ||
                    (this.NumerotationAutoRepertoire != null &&
                    this.NumerotationAutoRepertoire.Equals(input.NumerotationAutoRepertoire))
                ) && 
                (
                    this.AnalyseLongueRepertoire == input.AnalyseLongueRepertoire ||
                    (this.AnalyseLongueRepertoire != null &&
                    this.AnalyseLongueRepertoire.Equals(input.AnalyseLongueRepertoire))
                ) && 
                (
                    this.PrixTimbre == input.PrixTimbre ||
                    (this.PrixTimbre != null &&
                    this.PrixTimbre.Equals(input.PrixTimbre))
                ) && 
                (
                    this.ValeurDroitSurEtat1 == input.ValeurDroitSurEtat1 ||
                    (this.ValeurDroitSurEtat1 != null &&
                    this.ValeurDroitSurEtat1.Equals(input.ValeurDroitSurEtat1))
                ) && 
                (
                    this.ValeurDroitSurEtat2 == input.ValeurDroitSurEtat2 ||
                    (this.ValeurDroitSurEtat2 != null &&
                    this.ValeurDroitSurEtat2.Equals(input.ValeurDroitSurEtat2))
                ) && 
                (
                    this.ValeurDroitSurEtat3 == input.ValeurDroitSurEtat3 ||
                    (this.ValeurDroitSurEtat3 != null &&
                    this.ValeurDroitSurEtat3.Equals(input.ValeurDroitSurEtat3))
                ) && 
                (
                    this.ValeurDroitSurEtat4 == input.ValeurDroitSurEtat4 ||
                    (this.ValeurDroitSurEtat4 != null &&
                    this.ValeurDroitSurEtat4.Equals(input.ValeurDroitSurEtat4))
                ) && 
                (
                    this.ValeurDroitSurEtat5 == input.ValeurDroitSurEtat5 ||
                    (this.ValeurDroitSurEtat5 != null &&
                    this.ValeurDroitSurEtat5.Equals(input.ValeurDroitSurEtat5))
                ) && 
                (
                    this.ValeurDroitSurEtat6 == input.ValeurDroitSurEtat6 ||
                    (this.ValeurDroitSurEtat6 != null &&
                    this.ValeurDroitSurEtat6.Equals(input.ValeurDroitSurEtat6))
                ) && 
                (
                    this.ValeurDroitSurEtat7 == input.ValeurDroitSurEtat7 ||
                    (this.ValeurDroitSurEtat7 != null &&
                    this.ValeurDroitSurEtat7.Equals(input.ValeurDroitSurEtat7))
                ) && 
                (
                    this.ValeurDroitSurEtat8 == input.ValeurDroitSurEtat8 ||
                    (this.ValeurDroitSurEtat8 != null &&
                    this.ValeurDroitSurEtat8.Equals(input.ValeurDroitSurEtat8))
                ) && 
                (
                    this.ValeurDroitSurEtat9 == input.ValeurDroitSurEtat9 ||
                    (this.ValeurDroitSurEtat9 != null &&
                    this.ValeurDroitSurEtat9.Equals(input.ValeurDroitSurEtat9))
                ) && 
                (
                    this.DerniereEditionRepertoireDefinitifDate == input.DerniereEditionRepertoireDefinitifDate ||
                    (this.DerniereEditionRepertoireDefinitifDate != null &&
                    this.DerniereEditionRepertoireDefinitifDate.Equals(input.DerniereEditionRepertoireDefinitifDate))
                ) && 
                (
                    this.RepertoireEditeDernierNumero == input.RepertoireEditeDernierNumero ||
                    (this.RepertoireEditeDernierNumero != null &&
                    this.RepertoireEditeDernierNumero.Equals(input.RepertoireEditeDernierNumero))
                ) && 
                (
                    this.DerniereEditionRegistreFormalitesDate == input.DerniereEditionRegistreFormalitesDate ||
                    (this.DerniereEditionRegistreFormalitesDate != null &&
                    this.DerniereEditionRegistreFormalitesDate.Equals(input.DerniereEditionRegistreFormalitesDate))
                ) && 
                (
                    this.BordereauxDepotsHypotheque == input.BordereauxDepotsHypotheque ||
                    (this.BordereauxDepotsHypotheque != null &&
                    this.BordereauxDepotsHypotheque.Equals(input.BordereauxDepotsHypotheque))
                ) && 
                (
                    this.BordereauxDepotsRecetteImpots == input.BordereauxDepotsRecetteImpots ||
                    (this.BordereauxDepotsRecetteImpots != null &&
                    this.BordereauxDepotsRecetteImpots.Equals(input.BordereauxDepotsRecetteImpots))
                ) && 
                (
                    this.SuiviHeures == input.SuiviHeures ||
                    (this.SuiviHeures != null &&
                    this.SuiviHeures.Equals(input.SuiviHeures))
                ) && 
                (
                    this.SuiviCoeffDifficulte == input.SuiviCoeffDifficulte ||
                    (this.SuiviCoeffDifficulte != null &&
                    this.SuiviCoeffDifficulte.Equals(input.SuiviCoeffDifficulte))
                ) && 
                (
                    this.CoefficientMinimum == input.CoefficientMinimum ||
                    (this.CoefficientMinimum != null &&
                    this.CoefficientMinimum.Equals(input.CoefficientMinimum))
                ) && 
                (
                    this.CoefficientMaximum == input.CoefficientMaximum ||
                    (this.CoefficientMaximum != null &&
                    this.CoefficientMaximum.Equals(input.CoefficientMaximum))
                ) && 
                (
                    this.TempsMinimumComptabilise == input.TempsMinimumComptabilise ||
                    (this.TempsMinimumComptabilise != null &&
                    this.TempsMinimumComptabilise.Equals(input.TempsMinimumComptabilise))
                ) && 
                (
                    this.NumeroContainerDossierEnCours == input.NumeroContainerDossierEnCours ||
                    (this.NumeroContainerDossierEnCours != null &&
                    this.NumeroContainerDossierEnCours.Equals(input.NumeroContainerDossierEnCours))
                ) && 
                (
                    this.NombreDossierContainerEnCours == input.NombreDossierContainerEnCours ||
                    (this.NombreDossierContainerEnCours != null &&
                    this.NombreDossierContainerEnCours.Equals(input.NombreDossierContainerEnCours))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
                ) && 
                (
                    this.NombreDossierMaximumContainer == input.NombreDossierMaximumContainer ||
                    (this.NombreDossierMaximumContainer != null &&
                    this.NombreDossierMaximumContainer.Equals(input.NombreDossierMaximumContainer))
                ) && 
                (
                    this.PremierNumeroDossier == input.PremierNumeroDossier ||
                    (this.PremierNumeroDossier != null &&
                    this.PremierNumeroDossier.Equals(input.PremierNumeroDossier))
                ) && 
                (
                    this.AnneeEnCours == input.AnneeEnCours ||
                    (this.AnneeEnCours != null &&
                    this.AnneeEnCours.Equals(input.AnneeEnCours))
                ) && 
                (
                    this.TeleacteActif == input.TeleacteActif ||
                    (this.TeleacteActif != null &&
                    this.TeleacteActif.Equals(input.TeleacteActif))
                ) && 
                (
                    this.TeleacteRefUsager == input.TeleacteRefUsager ||
                    (this.TeleacteRefUsager != null &&
                    this.TeleacteRefUsager.Equals(input.TeleacteRefUsager))
                ) && 
                (
                    this.TeleacteResidence == input.TeleacteResidence ||
                    (this.TeleacteResidence != null &&
                    this.TeleacteResidence.Equals(input.TeleacteResidence))
                ) && 
                (
                    this.TeleacteEnvoiMailRejetRefus == input.TeleacteEnvoiMailRejetRefus ||
                    (this.TeleacteEnvoiMailRejetRefus != null &&
                    this.TeleacteEnvoiMailRejetRefus.Equals(input.TeleacteEnvoiMailRejetRefus))
                ) && 
                (
                    this.TeleacteCoutInitialRequisitions == input.TeleacteCoutInitialRequisitions ||
                    (this.TeleacteCoutInitialRequisitions != null &&
                    this.TeleacteCoutInitialRequisitions.Equals(input.TeleacteCoutInitialRequisitions))
                ) && 
                (
                    this.TeleacteCoutRequisition4Personnes == input.TeleacteCoutRequisition4Personnes ||
                    (this.TeleacteCoutRequisition4Personnes != null &&
                    this.TeleacteCoutRequisition4Personnes.Equals(input.TeleacteCoutRequisition4Personnes))
                ) && 
                (
                    this.TeleacteCoutRequisition6Immeubles == input.TeleacteCoutRequisition6Immeubles ||
                    (this.TeleacteCoutRequisition6Immeubles != null &&
                    this.TeleacteCoutRequisition6Immeubles.Equals(input.TeleacteCoutRequisition6Immeubles))
                ) && 
                (
                    this.TeleacteNombreJoursAlerteRequisition == input.TeleacteNombreJoursAlerteRequisition ||
                    (this.TeleacteNombreJoursAlerteRequisition != null &&
                    this.TeleacteNombreJoursAlerteRequisition.Equals(input.TeleacteNombreJoursAlerteRequisition))
                ) && 
                (
                    this.TeleacteCoutRequisitionParImmeubleSiPasPersonne == input.TeleacteCoutRequisitionParImmeubleSiPasPersonne ||
                    (this.TeleacteCoutRequisitionParImmeubleSiPasPersonne != null &&
                    this.TeleacteCoutRequisitionParImmeubleSiPasPersonne.Equals(input.TeleacteCoutRequisitionParImmeubleSiPasPersonne))
                ) && 
                (
                    this.TeleacteCoutRequisitionParPersonneSiPasImmeuble == input.TeleacteCoutRequisitionParPersonneSiPasImmeuble ||
                    (this.TeleacteCoutRequisitionParPersonneSiPasImmeuble != null &&
                    this.TeleacteCoutRequisitionParPersonneSiPasImmeuble.Equals(input.TeleacteCoutRequisitionParPersonneSiPasImmeuble))
                ) && 
                (
                    this.AnalyseFormalitesNbCaracteresMax == input.AnalyseFormalitesNbCaracteresMax ||
                    (this.AnalyseFormalitesNbCaracteresMax != null &&
                    this.AnalyseFormalitesNbCaracteresMax.Equals(input.AnalyseFormalitesNbCaracteresMax))
                ) && 
                (
                    this.DatePrevisionnelleObligatoire == input.DatePrevisionnelleObligatoire ||
                    (this.DatePrevisionnelleObligatoire != null &&
                    this.DatePrevisionnelleObligatoire.Equals(input.DatePrevisionnelleObligatoire))
                ) && 
                (
                    this.PrefixeTelephonique == input.PrefixeTelephonique ||
                    (this.PrefixeTelephonique != null &&
                    this.PrefixeTelephonique.Equals(input.PrefixeTelephonique))
                ) && 
                (
                    this.RequisitionsDemandeVirement2007NomFichier == input.RequisitionsDemandeVirement2007NomFichier ||
                    (this.RequisitionsDemandeVirement2007NomFichier != null &&
                    this.RequisitionsDemandeVirement2007NomFichier.Equals(input.RequisitionsDemandeVirement2007NomFichier))
                ) && 
                (
                    this.DepotActeDemandeVirement2007NomFichier == input.DepotActeDemandeVirement2007NomFichier ||
                    (this.DepotActeDemandeVirement2007NomFichier != null &&
                    this.DepotActeDemandeVirement2007NomFichier.Equals(input.DepotActeDemandeVirement2007NomFichier))
                ) && 
                (
                    this.DepotInscriptionDemandeVirement2007NomFichier == input.DepotInscriptionDemandeVirement2007NomFichier ||
                    (this.DepotInscriptionDemandeVirement2007NomFichier != null &&
                    this.DepotInscriptionDemandeVirement2007NomFichier.Equals(input.DepotInscriptionDemandeVirement2007NomFichier))
                ) && 
                (
                    this.DepotRadiationDemandeVirement2007NomFichier == input.DepotRadiationDemandeVirement2007NomFichier ||
                    (this.DepotRadiationDemandeVirement2007NomFichier != null &&
                    this.DepotRadiationDemandeVirement2007NomFichier.Equals(input.DepotRadiationDemandeVirement2007NomFichier))
                ) && 
                (
                    this.RequisitionRetourVirement2007NomFichier == input.RequisitionRetourVirement2007NomFichier ||
                    (this.RequisitionRetourVirement2007NomFichier != null &&
                    this.RequisitionRetourVirement2007NomFichier.Equals(input.RequisitionRetourVirement2007NomFichier))
                ) && 
                (
                    this.DepotActeRetourVirement2007NomFichier == input.DepotActeRetourVirement2007NomFichier ||
                    (this.DepotActeRetourVirement2007NomFichier != null &&
                    this.DepotActeRetourVirement2007NomFichier.Equals(input.DepotActeRetourVirement2007NomFichier))
                ) && 
                (
                    this.DepotInscriptionRetourVirement2007NomFichier == input.DepotInscriptionRetourVirement2007NomFichier ||
                    (this.DepotInscriptionRetourVirement2007NomFichier != null &&
                    this.DepotInscriptionRetourVirement2007NomFichier.Equals(input.DepotInscriptionRetourVirement2007NomFichier))
                ) && 
                (
                    this.DepotRadiationRetourVirement2007NomFichier == input.DepotRadiationRetourVirement2007NomFichier ||
                    (this.DepotRadiationRetourVirement2007NomFichier != null &&
                    this.DepotRadiationRetourVirement2007NomFichier.Equals(input.DepotRadiationRetourVirement2007NomFichier))
                ) && 
                (
                    this.Virements2007EmplacementDossier == input.Virements2007EmplacementDossier ||
                    (this.Virements2007EmplacementDossier != null &&
                    this.Virements2007EmplacementDossier.Equals(input.Virements2007EmplacementDossier))
                ) && 
                (
                    this.Virements2007CodeLogicielConsommateur == input.Virements2007CodeLogicielConsommateur ||
                    (this.Virements2007CodeLogicielConsommateur != null &&
                    this.Virements2007CodeLogicielConsommateur.Equals(input.Virements2007CodeLogicielConsommateur))
                ) && 
                (
                    this.Virements2007CheminFtp == input.Virements2007CheminFtp ||
                    (this.Virements2007CheminFtp != null &&
                    this.Virements2007CheminFtp.Equals(input.Virements2007CheminFtp))
                ) && 
                (
                    this.AlerteRendezVousNbJours == input.AlerteRendezVousNbJours ||
                    (this.AlerteRendezVousNbJours != null &&
                    this.AlerteRendezVousNbJours.Equals(input.AlerteRendezVousNbJours))
                ) && 
                (
                    this.DescriptifImmeubleAlerteVerificationNbMois == input.DescriptifImmeubleAlerteVerificationNbMois ||
                    (this.DescriptifImmeubleAlerteVerificationNbMois != null &&
                    this.DescriptifImmeubleAlerteVerificationNbMois.Equals(input.DescriptifImmeubleAlerteVerificationNbMois))
                ) && 
                (
                    this.SauvegardeMails == input.SauvegardeMails ||
                    (this.SauvegardeMails != null &&
                    this.SauvegardeMails.Equals(input.SauvegardeMails))
                ) && 
                (
                    this.ProduitsTriType == input.ProduitsTriType ||
                    (this.ProduitsTriType != null &&
                    this.ProduitsTriType.Equals(input.ProduitsTriType))
                ) && 
                (
                    this.DelivranceDematerialisee == input.DelivranceDematerialisee ||
                    (this.DelivranceDematerialisee != null &&
                    this.DelivranceDematerialisee.Equals(input.DelivranceDematerialisee))
                ) && 
                (
                    this.AlerteReponseNonRecueDgiNbJours == input.AlerteReponseNonRecueDgiNbJours ||
                    (this.AlerteReponseNonRecueDgiNbJours != null &&
                    this.AlerteReponseNonRecueDgiNbJours.Equals(input.AlerteReponseNonRecueDgiNbJours))
                ) && 
                (
                    this.AlerteReponseNonRecueChNbJours == input.AlerteReponseNonRecueChNbJours ||
                    (this.AlerteReponseNonRecueChNbJours != null &&
                    this.AlerteReponseNonRecueChNbJours.Equals(input.AlerteReponseNonRecueChNbJours))
                ) && 
                (
                    this.SagesSpfCode == input.SagesSpfCode ||
                    (this.SagesSpfCode != null &&
                    this.SagesSpfCode.Equals(input.SagesSpfCode))
                ) && 
                (
                    this.AlerteDateSensibleNbJours == input.AlerteDateSensibleNbJours ||
                    (this.AlerteDateSensibleNbJours != null &&
                    this.AlerteDateSensibleNbJours.Equals(input.AlerteDateSensibleNbJours))
                ) && 
                (
                    this.AlerteDateDecesNbJours == input.AlerteDateDecesNbJours ||
                    (this.AlerteDateDecesNbJours != null &&
                    this.AlerteDateDecesNbJours.Equals(input.AlerteDateDecesNbJours))
                ) && 
                (
                    this.AfficheInitialeParapheur == input.AfficheInitialeParapheur ||
                    (this.AfficheInitialeParapheur != null &&
                    this.AfficheInitialeParapheur.Equals(input.AfficheInitialeParapheur))
                ) && 
                (
                    this.VirementsActifsVersion == input.VirementsActifsVersion ||
                    (this.VirementsActifsVersion != null &&
                    this.VirementsActifsVersion.Equals(input.VirementsActifsVersion))
                ) && 
                (
                    this.RequisitionDemandeVirementV3NomFichier == input.RequisitionDemandeVirementV3NomFichier ||
                    (this.RequisitionDemandeVirementV3NomFichier != null &&
                    this.RequisitionDemandeVirementV3NomFichier.Equals(input.RequisitionDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotActeDemandeVirementV3NomFichier == input.DepotActeDemandeVirementV3NomFichier ||
                    (this.DepotActeDemandeVirementV3NomFichier != null &&
                    this.DepotActeDemandeVirementV3NomFichier.Equals(input.DepotActeDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotInscriptionDemandeVirementV3NomFichier == input.DepotInscriptionDemandeVirementV3NomFichier ||
                    (this.DepotInscriptionDemandeVirementV3NomFichier != null &&
                    this.DepotInscriptionDemandeVirementV3NomFichier.Equals(input.DepotInscriptionDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotRadiationDemandeVirementV3NomFichier == input.DepotRadiationDemandeVirementV3NomFichier ||
                    (this.DepotRadiationDemandeVirementV3NomFichier != null &&
                    this.DepotRadiationDemandeVirementV3NomFichier.Equals(input.DepotRadiationDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotRadiationSimplifieeDemandeVirementV3NomFichier == input.DepotRadiationSimplifieeDemandeVirementV3NomFichier ||
                    (this.DepotRadiationSimplifieeDemandeVirementV3NomFichier != null &&
                    this.DepotRadiationSimplifieeDemandeVirementV3NomFichier.Equals(input.DepotRadiationSimplifieeDemandeVirementV3NomFichier))
                ) && 
                (
                    this.RequisitionRetourVirementV3NomFichier == input.RequisitionRetourVirementV3NomFichier ||
                    (this.RequisitionRetourVirementV3NomFichier != null &&
                    this.RequisitionRetourVirementV3NomFichier.Equals(input.RequisitionRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotActeRetourVirementV3NomFichier == input.DepotActeRetourVirementV3NomFichier ||
                    (this.DepotActeRetourVirementV3NomFichier != null &&
                    this.DepotActeRetourVirementV3NomFichier.Equals(input.DepotActeRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotInscriptionRetourVirementV3NomFichier == input.DepotInscriptionRetourVirementV3NomFichier ||
                    (this.DepotInscriptionRetourVirementV3NomFichier != null &&
                    this.DepotInscriptionRetourVirementV3NomFichier.Equals(input.DepotInscriptionRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotRadiationRetourVirementV3NomFichier == input.DepotRadiationRetourVirementV3NomFichier ||
                    (this.DepotRadiationRetourVirementV3NomFichier != null &&
                    this.DepotRadiationRetourVirementV3NomFichier.Equals(input.DepotRadiationRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotRadiationSimplifieeRetourVirementV3NomFichier == input.DepotRadiationSimplifieeRetourVirementV3NomFichier ||
                    (this.DepotRadiationSimplifieeRetourVirementV3NomFichier != null &&
                    this.DepotRadiationSimplifieeRetourVirementV3NomFichier.Equals(input.DepotRadiationSimplifieeRetourVirementV3NomFichier))
                ) && 
                (
                    this.PartieNormaliseeSimplifiee == input.PartieNormaliseeSimplifiee ||
                    (this.PartieNormaliseeSimplifiee != null &&
                    this.PartieNormaliseeSimplifiee.Equals(input.PartieNormaliseeSimplifiee))
                ) && 
                (
                    this.AffichageRequisitionNbMois == input.AffichageRequisitionNbMois ||
                    (this.AffichageRequisitionNbMois != null &&
                    this.AffichageRequisitionNbMois.Equals(input.AffichageRequisitionNbMois))
                ) && 
                (
                    this.ControleHomonymie == input.ControleHomonymie ||
                    (this.ControleHomonymie != null &&
                    this.ControleHomonymie.Equals(input.ControleHomonymie))
                ) && 
                (
                    this.Capacite == input.Capacite ||
                    (this.Capacite != null &&
                    this.Capacite.Equals(input.Capacite))
                ) && 
                (
                    this.PresenceRepresentation == input.PresenceRepresentation ||
                    (this.PresenceRepresentation != null &&
                    this.PresenceRepresentation.Equals(input.PresenceRepresentation))
                ) && 
                (
                    this.InterventionLogementFamille == input.InterventionLogementFamille ||
                    (this.InterventionLogementFamille != null &&
                    this.InterventionLogementFamille.Equals(input.InterventionLogementFamille))
                ) && 
                (
                    this.ElectionDomicile == input.ElectionDomicile ||
                    (this.ElectionDomicile != null &&
                    this.ElectionDomicile.Equals(input.ElectionDomicile))
                ) && 
                (
                    this.DelaiRetractation == input.DelaiRetractation ||
                    (this.DelaiRetractation != null &&
                    this.DelaiRetractation.Equals(input.DelaiRetractation))
                ) && 
                (
                    this.LoiCarrez == input.LoiCarrez ||
                    (this.LoiCarrez != null &&
                    this.LoiCarrez.Equals(input.LoiCarrez))
                ) && 
                (
                    this.ClassementMonumentHistorique == input.ClassementMonumentHistorique ||
                    (this.ClassementMonumentHistorique != null &&
                    this.ClassementMonumentHistorique.Equals(input.ClassementMonumentHistorique))
                ) && 
                (
                    this.QuotiteDroitsVendus == input.QuotiteDroitsVendus ||
                    (this.QuotiteDroitsVendus != null &&
                    this.QuotiteDroitsVendus.Equals(input.QuotiteDroitsVendus))
                ) && 
                (
                    this.RappelServitude == input.RappelServitude ||
                    (this.RappelServitude != null &&
                    this.RappelServitude.Equals(input.RappelServitude))
                ) && 
                (
                    this.PretUsage == input.PretUsage ||
                    (this.PretUsage != null &&
                    this.PretUsage.Equals(input.PretUsage))
                ) && 
                (
                    this.GarantiesPret == input.GarantiesPret ||
                    (this.GarantiesPret != null &&
                    this.GarantiesPret.Equals(input.GarantiesPret))
                ) && 
                (
                    this.PerceptionPrixVente == input.PerceptionPrixVente ||
                    (this.PerceptionPrixVente != null &&
                    this.PerceptionPrixVente.Equals(input.PerceptionPrixVente))
                ) && 
                (
                    this.PouvoirsPubliciteFonciere == input.PouvoirsPubliciteFonciere ||
                    (this.PouvoirsPubliciteFonciere != null &&
                    this.PouvoirsPubliciteFonciere.Equals(input.PouvoirsPubliciteFonciere))
                ) && 
                (
                    this.ClausesRubrique11 == input.ClausesRubrique11 ||
                    (this.ClausesRubrique11 != null &&
                    this.ClausesRubrique11.Equals(input.ClausesRubrique11))
                ) && 
                (
                    this.ConditionsSuspensives == input.ConditionsSuspensives ||
                    (this.ConditionsSuspensives != null &&
                    this.ConditionsSuspensives.Equals(input.ConditionsSuspensives))
                ) && 
                (
                    this.CaractereAuthentiqueAnnexes == input.CaractereAuthentiqueAnnexes ||
                    (this.CaractereAuthentiqueAnnexes != null &&
                    this.CaractereAuthentiqueAnnexes.Equals(input.CaractereAuthentiqueAnnexes))
                ) && 
                (
                    this.ClauseMentionAnnexeCopies == input.ClauseMentionAnnexeCopies ||
                    (this.ClauseMentionAnnexeCopies != null &&
                    this.ClauseMentionAnnexeCopies.Equals(input.ClauseMentionAnnexeCopies))
                ) && 
                (
                    this.FormatageDateActe == input.FormatageDateActe ||
                    (this.FormatageDateActe != null &&
                    this.FormatageDateActe.Equals(input.FormatageDateActe))
                ) && 
                (
                    this.GestionSuiviInscriptions == input.GestionSuiviInscriptions ||
                    (this.GestionSuiviInscriptions != null &&
                    this.GestionSuiviInscriptions.Equals(input.GestionSuiviInscriptions))
                ) && 
                (
                    this.RequisitionDemandeVirementV4NomFichier == input.RequisitionDemandeVirementV4NomFichier ||
                    (this.RequisitionDemandeVirementV4NomFichier != null &&
                    this.RequisitionDemandeVirementV4NomFichier.Equals(input.RequisitionDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotActeDemandeVirementV4NomFichier == input.DepotActeDemandeVirementV4NomFichier ||
                    (this.DepotActeDemandeVirementV4NomFichier != null &&
                    this.DepotActeDemandeVirementV4NomFichier.Equals(input.DepotActeDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotInscriptionDemandeVirementV4NomFichier == input.DepotInscriptionDemandeVirementV4NomFichier ||
                    (this.DepotInscriptionDemandeVirementV4NomFichier != null &&
                    this.DepotInscriptionDemandeVirementV4NomFichier.Equals(input.DepotInscriptionDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotRadiationDemandeVirementV4NomFichier == input.DepotRadiationDemandeVirementV4NomFichier ||
                    (this.DepotRadiationDemandeVirementV4NomFichier != null &&
                    this.DepotRadiationDemandeVirementV4NomFichier.Equals(input.DepotRadiationDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotRadiationSimplifieeDemandeVirementV4NomFichier == input.DepotRadiationSimplifieeDemandeVirementV4NomFichier ||
                    (this.DepotRadiationSimplifieeDemandeVirementV4NomFichier != null &&
                    this.DepotRadiationSimplifieeDemandeVirementV4NomFichier.Equals(input.DepotRadiationSimplifieeDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotServitudeDemandeVirementV4NomFichier == input.DepotServitudeDemandeVirementV4NomFichier ||
                    (this.DepotServitudeDemandeVirementV4NomFichier != null &&
                    this.DepotServitudeDemandeVirementV4NomFichier.Equals(input.DepotServitudeDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotAttestationProprieteDemandeVirementV4NomFichier == input.DepotAttestationProprieteDemandeVirementV4NomFichier ||
                    (this.DepotAttestationProprieteDemandeVirementV4NomFichier != null &&
                    this.DepotAttestationProprieteDemandeVirementV4NomFichier.Equals(input.DepotAttestationProprieteDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotRegularisationDemandeVirementV4NomFichier == input.DepotRegularisationDemandeVirementV4NomFichier ||
                    (this.DepotRegularisationDemandeVirementV4NomFichier != null &&
                    this.DepotRegularisationDemandeVirementV4NomFichier.Equals(input.DepotRegularisationDemandeVirementV4NomFichier))
                ) && 
                (
                    this.DepotFactureDemandeVirementV4NomFichier == input.DepotFactureDemandeVirementV4NomFichier ||
                    (this.DepotFactureDemandeVirementV4NomFichier != null &&
                    this.DepotFactureDemandeVirementV4NomFichier.Equals(input.DepotFactureDemandeVirementV4NomFichier))
                ) && 
                (
                    this.RequisitionRetourVirementV4NomFichier == input.RequisitionRetourVirementV4NomFichier ||
                    (this.RequisitionRetourVirementV4NomFichier != null &&
                    this.RequisitionRetourVirementV4NomFichier.Equals(input.RequisitionRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotActeRetourVirementV4NomFichier == input.DepotActeRetourVirementV4NomFichier ||
                    (this.DepotActeRetourVirementV4NomFichier != null &&
                    this.DepotActeRetourVirementV4NomFichier.Equals(input.DepotActeRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotInscriptionRetourVirementV4NomFichier == input.DepotInscriptionRetourVirementV4NomFichier ||
                    (this.DepotInscriptionRetourVirementV4NomFichier != null &&
                    this.DepotInscriptionRetourVirementV4NomFichier.Equals(input.DepotInscriptionRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotRadiationRetourVirementV4NomFichier == input.DepotRadiationRetourVirementV4NomFichier ||
                    (this.DepotRadiationRetourVirementV4NomFichier != null &&
                    this.DepotRadiationRetourVirementV4NomFichier.Equals(input.DepotRadiationRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotRadiationSimplifieeRetourVirementV4NomFichier == input.DepotRadiationSimplifieeRetourVirementV4NomFichier ||
                    (this.DepotRadiationSimplifieeRetourVirementV4NomFichier != null &&
                    this.DepotRadiationSimplifieeRetourVirementV4NomFichier.Equals(input.DepotRadiationSimplifieeRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotServitudeRetourVirementV4NomFichier == input.DepotServitudeRetourVirementV4NomFichier ||
                    (this.DepotServitudeRetourVirementV4NomFichier != null &&
                    this.DepotServitudeRetourVirementV4NomFichier.Equals(input.DepotServitudeRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotAttestationProprieteRetourVirementV4NomFichier == input.DepotAttestationProprieteRetourVirementV4NomFichier ||
                    (this.DepotAttestationProprieteRetourVirementV4NomFichier != null &&
                    this.DepotAttestationProprieteRetourVirementV4NomFichier.Equals(input.DepotAttestationProprieteRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotRegularisationRetourVirementV4NomFichier == input.DepotRegularisationRetourVirementV4NomFichier ||
                    (this.DepotRegularisationRetourVirementV4NomFichier != null &&
                    this.DepotRegularisationRetourVirementV4NomFichier.Equals(input.DepotRegularisationRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotFactureRetourVirementV4NomFichier == input.DepotFactureRetourVirementV4NomFichier ||
                    (this.DepotFactureRetourVirementV4NomFichier != null &&
                    this.DepotFactureRetourVirementV4NomFichier.Equals(input.DepotFactureRetourVirementV4NomFichier))
                ) && 
                (
                    this.RenouvellementDemandeVirementV4NomFichier == input.RenouvellementDemandeVirementV4NomFichier ||
                    (this.RenouvellementDemandeVirementV4NomFichier != null &&
                    this.RenouvellementDemandeVirementV4NomFichier.Equals(input.RenouvellementDemandeVirementV4NomFichier))
                ) && 
                (
                    this.RenouvellementRetourVirementV4NomFichier == input.RenouvellementRetourVirementV4NomFichier ||
                    (this.RenouvellementRetourVirementV4NomFichier != null &&
                    this.RenouvellementRetourVirementV4NomFichier.Equals(input.RenouvellementRetourVirementV4NomFichier))
                ) && 
                (
                    this.DepotServitudeDemandeVirementV3NomFichier == input.DepotServitudeDemandeVirementV3NomFichier ||
                    (this.DepotServitudeDemandeVirementV3NomFichier != null &&
                    this.DepotServitudeDemandeVirementV3NomFichier.Equals(input.DepotServitudeDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotAttestationProprieteDemandeVirementV3NomFichier == input.DepotAttestationProprieteDemandeVirementV3NomFichier ||
                    (this.DepotAttestationProprieteDemandeVirementV3NomFichier != null &&
                    this.DepotAttestationProprieteDemandeVirementV3NomFichier.Equals(input.DepotAttestationProprieteDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotRegularisationDemandeVirementV3NomFichier == input.DepotRegularisationDemandeVirementV3NomFichier ||
                    (this.DepotRegularisationDemandeVirementV3NomFichier != null &&
                    this.DepotRegularisationDemandeVirementV3NomFichier.Equals(input.DepotRegularisationDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotFactureDemandeVirementV3NomFichier == input.DepotFactureDemandeVirementV3NomFichier ||
                    (this.DepotFactureDemandeVirementV3NomFichier != null &&
                    this.DepotFactureDemandeVirementV3NomFichier.Equals(input.DepotFactureDemandeVirementV3NomFichier))
                ) && 
                (
                    this.RenouvellementDemandeVirementV3NomFichier == input.RenouvellementDemandeVirementV3NomFichier ||
                    (this.RenouvellementDemandeVirementV3NomFichier != null &&
                    this.RenouvellementDemandeVirementV3NomFichier.Equals(input.RenouvellementDemandeVirementV3NomFichier))
                ) && 
                (
                    this.DepotServitudeRetourVirementV3NomFichier == input.DepotServitudeRetourVirementV3NomFichier ||
                    (this.DepotServitudeRetourVirementV3NomFichier != null &&
                    this.DepotServitudeRetourVirementV3NomFichier.Equals(input.DepotServitudeRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotAttestationProprieteRetourVirementV3NomFichier == input.DepotAttestationProprieteRetourVirementV3NomFichier ||
                    (this.DepotAttestationProprieteRetourVirementV3NomFichier != null &&
                    this.DepotAttestationProprieteRetourVirementV3NomFichier.Equals(input.DepotAttestationProprieteRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotRegularisationRetourVirementV3NomFichier == input.DepotRegularisationRetourVirementV3NomFichier ||
                    (this.DepotRegularisationRetourVirementV3NomFichier != null &&
                    this.DepotRegularisationRetourVirementV3NomFichier.Equals(input.DepotRegularisationRetourVirementV3NomFichier))
                ) && 
                (
                    this.DepotFactureRetourVirementV3NomFichier == input.DepotFactureRetourVirementV3NomFichier ||
                    (this.DepotFactureRetourVirementV3NomFichier != null &&
                    this.DepotFactureRetourVirementV3NomFichier.Equals(input.DepotFactureRetourVirementV3NomFichier))
                ) && 
                (
                    this.RenouvellementRetourVirementV3NomFichier == input.RenouvellementRetourVirementV3NomFichier ||
                    (this.RenouvellementRetourVirementV3NomFichier != null &&
                    this.RenouvellementRetourVirementV3NomFichier.Equals(input.RenouvellementRetourVirementV3NomFichier))
                ) && 
                (
                    this.UtilisationRibIban == input.UtilisationRibIban ||
                    (this.UtilisationRibIban != null &&
                    this.UtilisationRibIban.Equals(input.UtilisationRibIban))
                ) && 
                (
                    this.IbanZonePays == input.IbanZonePays ||
                    (this.IbanZonePays != null &&
                    this.IbanZonePays.Equals(input.IbanZonePays))
                ) && 
                (
                    this.IbanZoneBban == input.IbanZoneBban ||
                    (this.IbanZoneBban != null &&
                    this.IbanZoneBban.Equals(input.IbanZoneBban))
                ) && 
                (
                    this.IbanZoneBic == input.IbanZoneBic ||
                    (this.IbanZoneBic != null &&
                    this.IbanZoneBic.Equals(input.IbanZoneBic))
                ) && 
                (
                    this.IbanDomiciliationCompte == input.IbanDomiciliationCompte ||
                    (this.IbanDomiciliationCompte != null &&
                    this.IbanDomiciliationCompte.Equals(input.IbanDomiciliationCompte))
                ) && 
                (
                    this.MicenTailleMaxActesEnMo == input.MicenTailleMaxActesEnMo ||
                    (this.MicenTailleMaxActesEnMo != null &&
                    this.MicenTailleMaxActesEnMo.Equals(input.MicenTailleMaxActesEnMo))
                ) && 
                (
                    this.MicenEnvironnement == input.MicenEnvironnement ||
                    (this.MicenEnvironnement != null &&
                    this.MicenEnvironnement.Equals(input.MicenEnvironnement))
                ) && 
                (
                    this.BordereauTriChronologiqueFormalites == input.BordereauTriChronologiqueFormalites ||
                    (this.BordereauTriChronologiqueFormalites != null &&
                    this.BordereauTriChronologiqueFormalites.Equals(input.BordereauTriChronologiqueFormalites))
                ) && 
                (
                    this.FormaliteDroits == input.FormaliteDroits ||
                    (this.FormaliteDroits != null &&
                    this.FormaliteDroits.Equals(input.FormaliteDroits))
                ) && 
                (
                    this.ActeGestionHistoriqueMatrimonial == input.ActeGestionHistoriqueMatrimonial ||
                    (this.ActeGestionHistoriqueMatrimonial != null &&
                    this.ActeGestionHistoriqueMatrimonial.Equals(input.ActeGestionHistoriqueMatrimonial))
                ) && 
                (
                    this.NumeroLotEnChiffresEtLettres == input.NumeroLotEnChiffresEtLettres ||
                    (this.NumeroLotEnChiffresEtLettres != null &&
                    this.NumeroLotEnChiffresEtLettres.Equals(input.NumeroLotEnChiffresEtLettres))
                ) && 
                (
                    this.Siret == input.Siret ||
                    (this.Siret != null &&
                    this.Siret.Equals(input.Siret))
                ) && 
                (
                    this.MicenTailleCritiqueActesEnMo == input.MicenTailleCritiqueActesEnMo ||
                    (this.MicenTailleCritiqueActesEnMo != null &&
                    this.MicenTailleCritiqueActesEnMo.Equals(input.MicenTailleCritiqueActesEnMo))
                ) && 
                (
                    this.MicenTailleMaximaleActeEtMentionEnMo == input.MicenTailleMaximaleActeEtMentionEnMo ||
                    (this.MicenTailleMaximaleActeEtMentionEnMo != null &&
                    this.MicenTailleMaximaleActeEtMentionEnMo.Equals(input.MicenTailleMaximaleActeEtMentionEnMo))
                ) && 
                (
                    this.ChoixMicenOrdreAnnexes == input.ChoixMicenOrdreAnnexes ||
                    (this.ChoixMicenOrdreAnnexes != null &&
                    this.ChoixMicenOrdreAnnexes.Equals(input.ChoixMicenOrdreAnnexes))
                ) && 
                (
                    this.ModificationReferencesAutomatiques == input.ModificationReferencesAutomatiques ||
                    (this.ModificationReferencesAutomatiques != null &&
                    this.ModificationReferencesAutomatiques.Equals(input.ModificationReferencesAutomatiques))
                ) && 
                (
                    this.UrlNouvelleCompta == input.UrlNouvelleCompta ||
                    (this.UrlNouvelleCompta != null &&
                    this.UrlNouvelleCompta.Equals(input.UrlNouvelleCompta))
                ) && 
                (
                    this.LogicielComptaType == input.LogicielComptaType ||
                    (this.LogicielComptaType != null &&
                    this.LogicielComptaType.Equals(input.LogicielComptaType))
                ) && 
                (
                    this.CheminComptaxe == input.CheminComptaxe ||
                    (this.CheminComptaxe != null &&
                    this.CheminComptaxe.Equals(input.CheminComptaxe))
                ) && 
                (
                    this.DateSensible1AlerteNbJours == input.DateSensible1AlerteNbJours ||
                    (this.DateSensible1AlerteNbJours != null &&
                    this.DateSensible1AlerteNbJours.Equals(input.DateSensible1AlerteNbJours))
                ) && 
                (
                    this.DateSensible1Libelle == input.DateSensible1Libelle ||
                    (this.DateSensible1Libelle != null &&
                    this.DateSensible1Libelle.Equals(input.DateSensible1Libelle))
                ) && 
                (
                    this.DateSensible2AlerteNbJours == input.DateSensible2AlerteNbJours ||
                    (this.DateSensible2AlerteNbJours != null &&
                    this.DateSensible2AlerteNbJours.Equals(input.DateSensible2AlerteNbJours))
                ) && 
                (
                    this.DateSensible2Libelle == input.DateSensible2Libelle ||
                    (this.DateSensible2Libelle != null &&
                    this.DateSensible2Libelle.Equals(input.DateSensible2Libelle))
                ) && 
                (
                    this.DateSensible3AlerteNbJours == input.DateSensible3AlerteNbJours ||
                    (this.DateSensible3AlerteNbJours != null &&
                    this.DateSensible3AlerteNbJours.Equals(input.DateSensible3AlerteNbJours))
                ) && 
                (
                    this.DateSensible3Libelle == input.DateSensible3Libelle ||
                    (this.DateSensible3Libelle != null &&
                    this.DateSensible3Libelle.Equals(input.DateSensible3Libelle))
                ) && 
                (
                    this.DenominationActeNotaireSalarie == input.DenominationActeNotaireSalarie ||
                    (this.DenominationActeNotaireSalarie != null &&
                    this.DenominationActeNotaireSalarie.Equals(input.DenominationActeNotaireSalarie))
                ) && 
                (
                    this.RepertoireDerniereLettreNumeroBis == input.RepertoireDerniereLettreNumeroBis ||
                    (this.RepertoireDerniereLettreNumeroBis != null &&
                    this.RepertoireDerniereLettreNumeroBis.Equals(input.RepertoireDerniereLettreNumeroBis))
                ) && 
                (
                    this.PrototypeCourrierVueDefaut == input.PrototypeCourrierVueDefaut ||
                    (this.PrototypeCourrierVueDefaut != null &&
                    this.PrototypeCourrierVueDefaut.Equals(input.PrototypeCourrierVueDefaut))
                ) && 
                (
                    this.MicenVersion == input.MicenVersion ||
                    (this.MicenVersion != null &&
                    this.MicenVersion.Equals(input.MicenVersion))
                ) && 
                (
                    this.MicenTailleNoteEnMo == input.MicenTailleNoteEnMo ||
                    (this.MicenTailleNoteEnMo != null &&
                    this.MicenTailleNoteEnMo.Equals(input.MicenTailleNoteEnMo))
                ) && 
                (
                    this.DateEnvoiAutoGereDansProduits == input.DateEnvoiAutoGereDansProduits ||
                    (this.DateEnvoiAutoGereDansProduits != null &&
                    this.DateEnvoiAutoGereDansProduits.Equals(input.DateEnvoiAutoGereDansProduits))
                ) && 
                (
                    this.ComptabilisationMotsNuls == input.ComptabilisationMotsNuls ||
                    (this.ComptabilisationMotsNuls != null &&
                    this.ComptabilisationMotsNuls.Equals(input.ComptabilisationMotsNuls))
                ) && 
                (
                    this.TableauSignature == input.TableauSignature ||
                    (this.TableauSignature != null &&
                    this.TableauSignature.Equals(input.TableauSignature))
                ) && 
                (
                    this.HebergeSurCloud == input.HebergeSurCloud ||
                    (this.HebergeSurCloud != null &&
                    this.HebergeSurCloud.Equals(input.HebergeSurCloud))
                ) && 
                (
                    this.AlerteModele1NbJours == input.AlerteModele1NbJours ||
                    (this.AlerteModele1NbJours != null &&
                    this.AlerteModele1NbJours.Equals(input.AlerteModele1NbJours))
                ) && 
                (
                    this.MajPdgTraitementHeureDemarrage == input.MajPdgTraitementHeureDemarrage ||
                    (this.MajPdgTraitementHeureDemarrage != null &&
                    this.MajPdgTraitementHeureDemarrage.Equals(input.MajPdgTraitementHeureDemarrage))
                ) && 
                (
                    this.SixiemeSensTraitementHeureDemarrage == input.SixiemeSensTraitementHeureDemarrage ||
                    (this.SixiemeSensTraitementHeureDemarrage != null &&
                    this.SixiemeSensTraitementHeureDemarrage.Equals(input.SixiemeSensTraitementHeureDemarrage))
                ) && 
                (
                    this.SixiemeSensTraitementProchainDemarrage == input.SixiemeSensTraitementProchainDemarrage ||
                    (this.SixiemeSensTraitementProchainDemarrage != null &&
                    this.SixiemeSensTraitementProchainDemarrage.Equals(input.SixiemeSensTraitementProchainDemarrage))
                ) && 
                (
                    this.SituationChoixParDefaut == input.SituationChoixParDefaut ||
                    (this.SituationChoixParDefaut != null &&
                    this.SituationChoixParDefaut.Equals(input.SituationChoixParDefaut))
                ) && 
                (
                    this.LotsDesignationAvecTantiemes == input.LotsDesignationAvecTantiemes ||
                    (this.LotsDesignationAvecTantiemes != null &&
                    this.LotsDesignationAvecTantiemes.Equals(input.LotsDesignationAvecTantiemes))
                ) && 
                (
                    this.RequisitionDefautTypeSuivi == input.RequisitionDefautTypeSuivi ||
                    (this.RequisitionDefautTypeSuivi != null &&
                    this.RequisitionDefautTypeSuivi.Equals(input.RequisitionDefautTypeSuivi))
                ) && 
                (
                    this.ActeFormatageNbPages == input.ActeFormatageNbPages ||
                    (this.ActeFormatageNbPages != null &&
                    this.ActeFormatageNbPages.Equals(input.ActeFormatageNbPages))
                ) && 
                (
                    this.AirmailConfirmerRdvParSms == input.AirmailConfirmerRdvParSms ||
                    (this.AirmailConfirmerRdvParSms != null &&
                    this.AirmailConfirmerRdvParSms.Equals(input.AirmailConfirmerRdvParSms))
                ) && 
                (
                    this.AirmailConfirmationRdvMessage == input.AirmailConfirmationRdvMessage ||
                    (this.AirmailConfirmationRdvMessage != null &&
                    this.AirmailConfirmationRdvMessage.Equals(input.AirmailConfirmationRdvMessage))
                ) && 
                (
                    this.AirmailRappelerRdvParSms == input.AirmailRappelerRdvParSms ||
                    (this.AirmailRappelerRdvParSms != null &&
                    this.AirmailRappelerRdvParSms.Equals(input.AirmailRappelerRdvParSms))
                ) && 
                (
                    this.AirmailRappelMessage == input.AirmailRappelMessage ||
                    (this.AirmailRappelMessage != null &&
                    this.AirmailRappelMessage.Equals(input.AirmailRappelMessage))
                ) && 
                (
                    this.AirmailRappelNbJour == input.AirmailRappelNbJour ||
                    (this.AirmailRappelNbJour != null &&
                    this.AirmailRappelNbJour.Equals(input.AirmailRappelNbJour))
                ) && 
                (
                    this.AirmailServeur == input.AirmailServeur ||
                    (this.AirmailServeur != null &&
                    this.AirmailServeur.Equals(input.AirmailServeur))
                ) && 
                (
                    this.MicenMailAjout == input.MicenMailAjout ||
                    (this.MicenMailAjout != null &&
                    this.MicenMailAjout.Equals(input.MicenMailAjout))
                ) && 
                (
                    this.GenererLieuDitEtude == input.GenererLieuDitEtude ||
                    (this.GenererLieuDitEtude != null &&
                    this.GenererLieuDitEtude.Equals(input.GenererLieuDitEtude))
                ) && 
                (
                    this.UrlSupportDematerialiseReal == input.UrlSupportDematerialiseReal ||
                    (this.UrlSupportDematerialiseReal != null &&
                    this.UrlSupportDematerialiseReal.Equals(input.UrlSupportDematerialiseReal))
                ) && 
                (
                    this.AnnuaireNotairesRmnDerniereMaj == input.AnnuaireNotairesRmnDerniereMaj ||
                    (this.AnnuaireNotairesRmnDerniereMaj != null &&
                    this.AnnuaireNotairesRmnDerniereMaj.Equals(input.AnnuaireNotairesRmnDerniereMaj))
                ) && 
                (
                    this.MicenNombreMentions == input.MicenNombreMentions ||
                    (this.MicenNombreMentions != null &&
                    this.MicenNombreMentions.Equals(input.MicenNombreMentions))
                ) && 
                (
                    this.MicenNombreNotes == input.MicenNombreNotes ||
                    (this.MicenNombreNotes != null &&
                    this.MicenNombreNotes.Equals(input.MicenNombreNotes))
                ) && 
                (
                    this.MicenTexteMail == input.MicenTexteMail ||
                    (this.MicenTexteMail != null &&
                    this.MicenTexteMail.Equals(input.MicenTexteMail))
                ) && 
                (
                    this.ScanDocActif == input.ScanDocActif ||
                    (this.ScanDocActif != null &&
                    this.ScanDocActif.Equals(input.ScanDocActif))
                ) && 
                (
                    this.ScanBlankPageActif == input.ScanBlankPageActif ||
                    (this.ScanBlankPageActif != null &&
                    this.ScanBlankPageActif.Equals(input.ScanBlankPageActif))
                ) && 
                (
                    this.UrlStockAnf == input.UrlStockAnf ||
                    (this.UrlStockAnf != null &&
                    this.UrlStockAnf.Equals(input.UrlStockAnf))
                ) && 
                (
                    this.DepotV2Actif == input.DepotV2Actif ||
                    (this.DepotV2Actif != null &&
                    this.DepotV2Actif.Equals(input.DepotV2Actif))
                ) && 
                (
                    this.DateDerniereDemandeFusionSPF == input.DateDerniereDemandeFusionSPF ||
                    (this.DateDerniereDemandeFusionSPF != null &&
                    this.DateDerniereDemandeFusionSPF.Equals(input.DateDerniereDemandeFusionSPF))
                ) && 
                (
                    this.DateDeValiditeCommunes == input.DateDeValiditeCommunes ||
                    (this.DateDeValiditeCommunes != null &&
                    this.DateDeValiditeCommunes.Equals(input.DateDeValiditeCommunes))
                ) && 
                (
                    this.UrlRefSafer == input.UrlRefSafer ||
                    (this.UrlRefSafer != null &&
                    this.UrlRefSafer.Equals(input.UrlRefSafer))
                ) && 
                (
                    this.RepriseLibelleDossierCreationActe == input.RepriseLibelleDossierCreationActe ||
                    (this.RepriseLibelleDossierCreationActe != null &&
                    this.RepriseLibelleDossierCreationActe.Equals(input.RepriseLibelleDossierCreationActe))
                ) && 
                (
                    this.RebalisageAuto == input.RebalisageAuto ||
                    (this.RebalisageAuto != null &&
                    this.RebalisageAuto.Equals(input.RebalisageAuto))
                );
        }

    }
}
