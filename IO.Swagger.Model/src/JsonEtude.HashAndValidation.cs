/*
 * Folds the hash codes of a JsonEtude's non-null properties into one int, and supplies the
 * object-level hook that data-annotation validation calls. GetHashCode starts at 41. Then, in the
 * fixed order written below, it multiplies the running value by 59 and adds each non-null
 * property's hash, letting the arithmetic wrap. Validate yields nothing. The two methods share no
 * state, and GetHashCode reads the current property values on each call. Because the class
 * declares IEquatable<JsonEtude>, instances that its Equals reports equal must get equal hashes
 * here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model
{
    public partial class JsonEtude : IEquatable<JsonEtude>, IValidatableObject
    {
        /// <summary>
        /// Get the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // In numbers, 41 × 59^5 = 29,311,896,259, far above int.MaxValue of 2,147,483,647. So
            // the running value wraps once about five non-null properties have been folded in,
            // even if each of their hashes is zero. The unchecked block keeps that from raising
            // OverflowException when the project is built with checked arithmetic. The result is
            // the exact sum taken modulo 2^32 and read as a signed int.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the value returned when every property checked below is null. The first
                // non-null property turns it into 41 × 59 + h = 2419 + h, where h is that
                // property's own hash.
                var hashCode = 41;
                // Suitable nullity checks etc, of course :)
                    if (this.OfficeType != null)
                    hashCode = hashCode * 59 + this.OfficeType.GetHashCode();
                    // A null property is skipped without the × 59 step, so a null value and a
                    // value whose hash is 0 are told apart. With only this property set, to
                    // something hashing to 0, the result is 2419. With it null and all others
                    // null, the result stays 41.
                    if (this.PossedeBureauxAnnexes != null)
                        hashCode = hashCode * 59 + this.PossedeBureauxAnnexes.GetHashCode();
                    // The combination here does not look inside a property: a property contributes
                    // whatever its own GetHashCode returns, so the result is only as content-based
                    // as that method. If this type's Equals compared some property by content
                    // while that property's GetHashCode did not, two equal instances could end up
                    // with different hashes.
                    if (this.BureauAnnexeList != null)
                    hashCode = hashCode * 59 + this.BureauAnnexeList.GetHashCode();
                    if (this.ProjetPiloteMap != null)
                    hashCode = hashCode * 59 + this.ProjetPiloteMap.GetHashCode();
                // For a property of reference type, calling GetHashCode on a null value throws
                // NullReferenceException, so the null test in front of each addition is what lets
                // an instance with unset properties be hashed at all. A nullable value-type
                // property that is empty fails the test too. There the guard only decides whether
                // the × 59 step happens.
                if (this.LettreBureau != null)
                    hashCode = hashCode * 59 + this.LettreBureau.GetHashCode();
                if (this.DenominationActe != null)
                    hashCode = hashCode * 59 + this.DenominationActe.GetHashCode();
                if (this.DenominationCourrier != null)
                    hashCode = hashCode * 59 + this.DenominationCourrier.GetHashCode();
                if (this.Crpcen != null)
                    hashCode = hashCode * 59 + this.Crpcen.GetHashCode();
                if (this.ServeurInternet != null)
                    hashCode = hashCode * 59 + this.ServeurInternet.GetHashCode();
                // Skipped properties leave no trace, so different instances can collide. One
                // instance with only RibBanqueCode set and another with only RibGuichetCode set,
                // both values hashing to h, each yield 2419 + h. Such collisions are permitted.
                // Hash-based collections then fall back on Equals to tell the two instances apart.
                if (this.RibBanqueCode != null)
                    hashCode = hashCode * 59 + this.RibBanqueCode.GetHashCode();
                if (this.RibGuichetCode != null)
                    hashCode = hashCode * 59 + this.RibGuichetCode.GetHashCode();
                if (this.RibCompteNumero != null)
                    hashCode = hashCode * 59 + this.RibCompteNumero.GetHashCode();
                if (this.RibDomiciliation != null)
                    hashCode = hashCode * 59 + this.RibDomiciliation.GetHashCode();
                if (this.NomEtabliBancaire != null)
                    hashCode = hashCode * 59 + this.NomEtabliBancaire.GetHashCode();
                // Worked example with small numbers: suppose only Crpcen (hash 5) and
                // MaximumSousDossiers (hash 7) are set. Crpcen gives 2419 + 5 = 2424. This line
                // then gives 2424 × 59 + 7 = 143,016 + 7 = 143,023, and no further line changes it
                // because every later property is null.
                if (this.MaximumSousDossiers != null)
                    hashCode = hashCode * 59 + this.MaximumSousDossiers.GetHashCode();
                if (this.AutorisationPaiementDroitDate != null)
                    hashCode = hashCode * 59 + this.AutorisationPaiementDroitDate.GetHashCode();
                if (this.MentionRubriquesMinute != null)
                    hashCode = hashCode * 59 + this.MentionRubriquesMinute.GetHashCode();
                if (this.MentionActeNormalise != null)
                    hashCode = hashCode * 59 + this.MentionActeNormalise.GetHashCode();
                if (this.FiscaliteEnDeuxiemePartie != null)
                    hashCode = hashCode * 59 + this.FiscaliteEnDeuxiemePartie.GetHashCode();
                    if (this.PresentationIntervenantActe != null)
                    hashCode = hashCode * 59 + this.PresentationIntervenantActe.GetHashCode();
                if (this.ActePrototypeNom != null)
                    hashCode = hashCode * 59 + this.ActePrototypeNom.GetHashCode();
                if (this.ProchainNumeroDossier != null)
                    hashCode = hashCode * 59 + this.ProchainNumeroDossier.GetHashCode();
                    if (this.PresentationNumeroDossier != null)
                    hashCode = hashCode * 59 + this.PresentationNumeroDossier.GetHashCode();
                    if (this.AutomatisationReferenceActeNotaireClercSecretaire != null)
                    hashCode = hashCode * 59 + this.AutomatisationReferenceActeNotaireClercSecretaire.GetHashCode();
                    if (this.FormatageReferenceDossier != null)
                    hashCode = hashCode * 59 + this.FormatageReferenceDossier.GetHashCode();
                    if (this.RepertoireFiscal != null)
                    hashCode = hashCode * 59 + this.RepertoireFiscal.GetHashCode();
                    if (this.NumerotationAutoRepertoire != null)
                    hashCode = hashCode * 59 + this.NumerotationAutoRepertoire.GetHashCode();
                    if (this.AnalyseLongueRepertoire != null)
                    hashCode = hashCode * 59 + this.AnalyseLongueRepertoire.GetHashCode();
                    if (this.PrixTimbre != null)
                    hashCode = hashCode * 59 + this.PrixTimbre.GetHashCode();
                    // Position matters. Suppose ValeurDroitSurEtat1 and ValeurDroitSurEtat2 swap
                    // values with hashes a and b, and the value before them is P. One instance
                    // gets (P × 59 + a) × 59 + b, the other (P × 59 + b) × 59 + a. These differ by
                    // 58 × (a − b) before any later property is folded in. So the numbered slots
                    // are not interchangeable for hashing unless the two values hash alike.
                    if (this.ValeurDroitSurEtat1 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat1.GetHashCode();
                    if (this.ValeurDroitSurEtat2 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat2.GetHashCode();
                    if (this.ValeurDroitSurEtat3 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat3.GetHashCode();
                    if (this.ValeurDroitSurEtat4 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat4.GetHashCode();
                    if (this.ValeurDroitSurEtat5 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat5.GetHashCode();
                    if (this.ValeurDroitSurEtat6 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat6.GetHashCode();
                    if (this.ValeurDroitSurEtat7 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat7.GetHashCode();
                    if (this.ValeurDroitSurEtat8 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat8.GetHashCode();
                    if (this.ValeurDroitSurEtat9 != null)
                    hashCode = hashCode * 59 + this.ValeurDroitSurEtat9.GetHashCode();
                    if (this.DerniereEditionRepertoireDefinitifDate != null)
                    hashCode = hashCode * 59 + this.DerniereEditionRepertoireDefinitifDate.GetHashCode();
                    if (this.RepertoireEditeDernierNumero != null)
                    hashCode = hashCode * 59 + this.RepertoireEditeDernierNumero.GetHashCode();
                    if (this.DerniereEditionRegistreFormalitesDate != null)
                    hashCode = hashCode * 59 + this.DerniereEditionRegistreFormalitesDate.GetHashCode();
                    if (this.BordereauxDepotsHypotheque != null)
                    hashCode = hashCode * 59 + this.BordereauxDepotsHypotheque.GetHashCode();
                    if (this.BordereauxDepotsRecetteImpots != null)
                    hashCode = hashCode * 59 + this.BordereauxDepotsRecetteImpots.GetHashCode();
                    if (this.SuiviHeures != null)
                    hashCode = hashCode * 59 + this.SuiviHeures.GetHashCode();
                    if (this.SuiviCoeffDifficulte != null)
                    hashCode = hashCode * 59 + this.SuiviCoeffDifficulte.GetHashCode();
                    if (this.CoefficientMinimum != null)
                    hashCode = hashCode * 59 + this.CoefficientMinimum.GetHashCode();
                    if (this.CoefficientMaximum != null)
                    hashCode = hashCode * 59 + this.CoefficientMaximum.GetHashCode();
                    if (this.TempsMinimumComptabilise != null)
                    hashCode = hashCode * 59 + this.TempsMinimumComptabilise.GetHashCode();
                    if (this.NumeroContainerDossierEnCours != null)
                    hashCode = hashCode * 59 + this.NumeroContainerDossierEnCours.GetHashCode();
                    if (this.NombreDossierContainerEnCours != null)
                    hashCode = hashCode * 59 + this.NombreDossierContainerEnCours.GetHashCode();
                // Adresse sits among the container-numbering properties. The position of a check
                // in this chain only decides which power of 59 its value is multiplied by, not
                // whether the hash is correct. Reordering checks changes the numbers produced but
                // still gives equal instances equal hashes, since both sides of any comparison go
                // through the same order.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                    if (this.NombreDossierMaximumContainer != null)
                    hashCode = hashCode * 59 + this.NombreDossierMaximumContainer.GetHashCode();
                    if (this.PremierNumeroDossier != null)
                    hashCode = hashCode * 59 + this.PremierNumeroDossier.GetHashCode();
                    if (this.AnneeEnCours != null)
                    hashCode = hashCode * 59 + this.AnneeEnCours.GetHashCode();
                    // Nothing in this method adds randomness of its own. Within one process, two
                    // instances whose properties return the same hashes in the same null/non-null
                    // pattern get the same result.
                    if (this.TeleacteActif != null)
                    hashCode = hashCode * 59 + this.TeleacteActif.GetHashCode();
                if (this.TeleacteRefUsager != null)
                    hashCode = hashCode * 59 + this.TeleacteRefUsager.GetHashCode();
                if (this.TeleacteResidence != null)
                    hashCode = hashCode * 59 + this.TeleacteResidence.GetHashCode();
                    if (this.TeleacteEnvoiMailRejetRefus != null)
                    hashCode = hashCode * 59 + this.TeleacteEnvoiMailRejetRefus.GetHashCode();
                    if (this.TeleacteCoutInitialRequisitions != null)
                    hashCode = hashCode * 59 + this.TeleacteCoutInitialRequisitions.GetHashCode();
                    if (this.TeleacteCoutRequisition4Personnes != null)
                    hashCode = hashCode * 59 + this.TeleacteCoutRequisition4Personnes.GetHashCode();
                    if (this.TeleacteCoutRequisition6Immeubles != null)
                    hashCode = hashCode * 59 + this.TeleacteCoutRequisition6Immeubles.GetHashCode();
                    if (this.TeleacteNombreJoursAlerteRequisition != null)
                    hashCode = hashCode * 59 + this.TeleacteNombreJoursAlerteRequisition.GetHashCode();
                    if (this.TeleacteCoutRequisitionParImmeubleSiPasPersonne != null)
                    hashCode = hashCode * 59 + this.TeleacteCoutRequisitionParImmeubleSiPasPersonne.GetHashCode();
                    if (this.TeleacteCoutRequisitionParPersonneSiPasImmeuble != null)
                    hashCode = hashCode * 59 + this.TeleacteCoutRequisitionParPersonneSiPasImmeuble.GetHashCode();
                    if (this.AnalyseFormalitesNbCaracteresMax != null)
                    hashCode = hashCode * 59 + this.AnalyseFormalitesNbCaracteresMax.GetHashCode();
                    if (this.DatePrevisionnelleObligatoire != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelleObligatoire.GetHashCode();
                // Because the sum wraps, the result can be negative. For example, a running value
                // of 40,000,000 times 59 is 2,360,000,000, which wraps to 2,360,000,000 −
                // 4,294,967,296 = −1,934,967,296. Hash-based collections in .NET accept negative
                // hash codes. Code that uses the result directly as an array index has to strip
                // the sign first.
                if (this.PrefixeTelephonique != null)
                    hashCode = hashCode * 59 + this.PrefixeTelephonique.GetHashCode();
                if (this.RequisitionsDemandeVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionsDemandeVirement2007NomFichier.GetHashCode();
                if (this.DepotActeDemandeVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeDemandeVirement2007NomFichier.GetHashCode();
                if (this.DepotInscriptionDemandeVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionDemandeVirement2007NomFichier.GetHashCode();
                if (this.DepotRadiationDemandeVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationDemandeVirement2007NomFichier.GetHashCode();
                if (this.RequisitionRetourVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionRetourVirement2007NomFichier.GetHashCode();
                if (this.DepotActeRetourVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeRetourVirement2007NomFichier.GetHashCode();
                if (this.DepotInscriptionRetourVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionRetourVirement2007NomFichier.GetHashCode();
                if (this.DepotRadiationRetourVirement2007NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationRetourVirement2007NomFichier.GetHashCode();
                if (this.Virements2007EmplacementDossier != null)
                    hashCode = hashCode * 59 + this.Virements2007EmplacementDossier.GetHashCode();
                if (this.Virements2007CodeLogicielConsommateur != null)
                    hashCode = hashCode * 59 + this.Virements2007CodeLogicielConsommateur.GetHashCode();
                if (this.Virements2007CheminFtp != null)
                    hashCode = hashCode * 59 + this.Virements2007CheminFtp.GetHashCode();
                if (this.AlerteRendezVousNbJours != null)
                    hashCode = hashCode * 59 + this.AlerteRendezVousNbJours.GetHashCode();
                if (this.DescriptifImmeubleAlerteVerificationNbMois != null)
                    hashCode = hashCode * 59 + this.DescriptifImmeubleAlerteVerificationNbMois.GetHashCode();
                    if (this.SauvegardeMails != null)
                    hashCode = hashCode * 59 + this.SauvegardeMails.GetHashCode();
                    if (this.ProduitsTriType != null)
                    hashCode = hashCode * 59 + this.ProduitsTriType.GetHashCode();
                    if (this.DelivranceDematerialisee != null)
                    hashCode = hashCode * 59 + this.DelivranceDematerialisee.GetHashCode();
                    if (this.AlerteReponseNonRecueDgiNbJours != null)
                    hashCode = hashCode * 59 + this.AlerteReponseNonRecueDgiNbJours.GetHashCode();
                    if (this.AlerteReponseNonRecueChNbJours != null)
                    hashCode = hashCode * 59 + this.AlerteReponseNonRecueChNbJours.GetHashCode();
                if (this.SagesSpfCode != null)
                    hashCode = hashCode * 59 + this.SagesSpfCode.GetHashCode();
                    if (this.AlerteDateSensibleNbJours != null)
                    hashCode = hashCode * 59 + this.AlerteDateSensibleNbJours.GetHashCode();
                    if (this.AlerteDateDecesNbJours != null)
                    hashCode = hashCode * 59 + this.AlerteDateDecesNbJours.GetHashCode();
                    if (this.AfficheInitialeParapheur != null)
                    hashCode = hashCode * 59 + this.AfficheInitialeParapheur.GetHashCode();
                if (this.VirementsActifsVersion != null)
                    hashCode = hashCode * 59 + this.VirementsActifsVersion.GetHashCode();
                if (this.RequisitionDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotActeDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotInscriptionDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotRadiationDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotRadiationSimplifieeDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationSimplifieeDemandeVirementV3NomFichier.GetHashCode();
                if (this.RequisitionRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotActeRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotInscriptionRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotRadiationRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotRadiationSimplifieeRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationSimplifieeRetourVirementV3NomFichier.GetHashCode();
                if (this.PartieNormaliseeSimplifiee != null)
                    hashCode = hashCode * 59 + this.PartieNormaliseeSimplifiee.GetHashCode();
                if (this.AffichageRequisitionNbMois != null)
                    hashCode = hashCode * 59 + this.AffichageRequisitionNbMois.GetHashCode();
                if (this.ControleHomonymie != null)
                    hashCode = hashCode * 59 + this.ControleHomonymie.GetHashCode();
                    // Setting a property that was null does more than add its hash: it also
                    // multiplies everything folded before it by one more 59. With a prefix of 2424
                    // from the earlier worked example, setting Capacite to a value hashing to 0
                    // moves the running value from 2424 to 143,016.
                    if (this.Capacite != null)
                    hashCode = hashCode * 59 + this.Capacite.GetHashCode();
                    if (this.PresenceRepresentation != null)
                    hashCode = hashCode * 59 + this.PresenceRepresentation.GetHashCode();
                    if (this.InterventionLogementFamille != null)
                    hashCode = hashCode * 59 + this.InterventionLogementFamille.GetHashCode();
                    if (this.ElectionDomicile != null)
                    hashCode = hashCode * 59 + this.ElectionDomicile.GetHashCode();
                    if (this.DelaiRetractation != null)
                    hashCode = hashCode * 59 + this.DelaiRetractation.GetHashCode();
                    if (this.LoiCarrez != null)
                    hashCode = hashCode * 59 + this.LoiCarrez.GetHashCode();
                    if (this.ClassementMonumentHistorique != null)
                    hashCode = hashCode * 59 + this.ClassementMonumentHistorique.GetHashCode();
                    if (this.QuotiteDroitsVendus != null)
                    hashCode = hashCode * 59 + this.QuotiteDroitsVendus.GetHashCode();
                    if (this.RappelServitude != null)
                    hashCode = hashCode * 59 + this.RappelServitude.GetHashCode();
                    if (this.PretUsage != null)
                    hashCode = hashCode * 59 + this.PretUsage.GetHashCode();
                    if (this.GarantiesPret != null)
                    hashCode = hashCode * 59 + this.GarantiesPret.GetHashCode();
                    if (this.PerceptionPrixVente != null)
                    hashCode = hashCode * 59 + this.PerceptionPrixVente.GetHashCode();
                    if (this.PouvoirsPubliciteFonciere != null)
                    hashCode = hashCode * 59 + this.PouvoirsPubliciteFonciere.GetHashCode();
                    if (this.ClausesRubrique11 != null)
                    hashCode = hashCode * 59 + this.ClausesRubrique11.GetHashCode();
                    if (this.ConditionsSuspensives != null)
                    hashCode = hashCode * 59 + this.ConditionsSuspensives.GetHashCode();
                if (this.CaractereAuthentiqueAnnexes != null)
                    hashCode = hashCode * 59 + this.CaractereAuthentiqueAnnexes.GetHashCode();
                if (this.ClauseMentionAnnexeCopies != null)
                    hashCode = hashCode * 59 + this.ClauseMentionAnnexeCopies.GetHashCode();
                    if (this.FormatageDateActe != null)
                    hashCode = hashCode * 59 + this.FormatageDateActe.GetHashCode();
                    if (this.GestionSuiviInscriptions != null)
                    hashCode = hashCode * 59 + this.GestionSuiviInscriptions.GetHashCode();
                // Each call evaluates every property getter listed here and caches nothing, so
                // hashing costs one pass over all of these properties. Dictionary and HashSet call
                // GetHashCode on each insert and lookup, so that pass is repeated for every such
                // operation.
                if (this.RequisitionDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotActeDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotInscriptionDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotRadiationDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotRadiationSimplifieeDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationSimplifieeDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotServitudeDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotServitudeDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotAttestationProprieteDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotAttestationProprieteDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotRegularisationDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRegularisationDemandeVirementV4NomFichier.GetHashCode();
                if (this.DepotFactureDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotFactureDemandeVirementV4NomFichier.GetHashCode();
                if (this.RequisitionRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.RequisitionRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotActeRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotActeRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotInscriptionRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotInscriptionRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotRadiationRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotRadiationSimplifieeRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRadiationSimplifieeRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotServitudeRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotServitudeRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotAttestationProprieteRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotAttestationProprieteRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotRegularisationRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRegularisationRetourVirementV4NomFichier.GetHashCode();
                if (this.DepotFactureRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotFactureRetourVirementV4NomFichier.GetHashCode();
                if (this.RenouvellementDemandeVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.RenouvellementDemandeVirementV4NomFichier.GetHashCode();
                if (this.RenouvellementRetourVirementV4NomFichier != null)
                    hashCode = hashCode * 59 + this.RenouvellementRetourVirementV4NomFichier.GetHashCode();
                // These V3 file-name properties come after the V4 ones, apart from the earlier V3
                // run. Only the order of the checks affects the value, so regrouping them by name
                // would change the numbers produced without breaking the equal-instances rule.
                if (this.DepotServitudeDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotServitudeDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotAttestationProprieteDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotAttestationProprieteDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotRegularisationDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRegularisationDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotFactureDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotFactureDemandeVirementV3NomFichier.GetHashCode();
                if (this.RenouvellementDemandeVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.RenouvellementDemandeVirementV3NomFichier.GetHashCode();
                if (this.DepotServitudeRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotServitudeRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotAttestationProprieteRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotAttestationProprieteRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotRegularisationRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotRegularisationRetourVirementV3NomFichier.GetHashCode();
                if (this.DepotFactureRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.DepotFactureRetourVirementV3NomFichier.GetHashCode();
                if (this.RenouvellementRetourVirementV3NomFichier != null)
                    hashCode = hashCode * 59 + this.RenouvellementRetourVirementV3NomFichier.GetHashCode();
                    if (this.UtilisationRibIban != null)
                    hashCode = hashCode * 59 + this.UtilisationRibIban.GetHashCode();
                if (this.IbanZonePays != null)
                    hashCode = hashCode * 59 + this.IbanZonePays.GetHashCode();
                if (this.IbanZoneBban != null)
                    hashCode = hashCode * 59 + this.IbanZoneBban.GetHashCode();
                if (this.IbanZoneBic != null)
                    hashCode = hashCode * 59 + this.IbanZoneBic.GetHashCode();
                if (this.IbanDomiciliationCompte != null)
                    hashCode = hashCode * 59 + this.IbanDomiciliationCompte.GetHashCode();
                if (this.MicenTailleMaxActesEnMo != null)
                    hashCode = hashCode * 59 + this.MicenTailleMaxActesEnMo.GetHashCode();
                    if (this.MicenEnvironnement != null)
                    hashCode = hashCode * 59 + this.MicenEnvironnement.GetHashCode();
                    if (this.BordereauTriChronologiqueFormalites != null)
                    hashCode = hashCode * 59 + this.BordereauTriChronologiqueFormalites.GetHashCode();
                    if (this.FormaliteDroits != null)
                    hashCode = hashCode * 59 + this.FormaliteDroits.GetHashCode();
                    if (this.ActeGestionHistoriqueMatrimonial != null)
                    hashCode = hashCode * 59 + this.ActeGestionHistoriqueMatrimonial.GetHashCode();
                    if (this.NumeroLotEnChiffresEtLettres != null)
                    hashCode = hashCode * 59 + this.NumeroLotEnChiffresEtLettres.GetHashCode();
                if (this.Siret != null)
                    hashCode = hashCode * 59 + this.Siret.GetHashCode();
                if (this.MicenTailleCritiqueActesEnMo != null)
                    hashCode = hashCode * 59 + this.MicenTailleCritiqueActesEnMo.GetHashCode();
                if (this.MicenTailleMaximaleActeEtMentionEnMo != null)
                    hashCode = hashCode * 59 + this.MicenTailleMaximaleActeEtMentionEnMo.GetHashCode();
                    if (this.ChoixMicenOrdreAnnexes != null)
                    hashCode = hashCode * 59 + this.ChoixMicenOrdreAnnexes.GetHashCode();
                if (this.ModificationReferencesAutomatiques != null)
                    hashCode = hashCode * 59 + this.ModificationReferencesAutomatiques.GetHashCode();
                if (this.UrlNouvelleCompta != null)
                    hashCode = hashCode * 59 + this.UrlNouvelleCompta.GetHashCode();
                    if (this.LogicielComptaType != null)
                    hashCode = hashCode * 59 + this.LogicielComptaType.GetHashCode();
                if (this.CheminComptaxe != null)
                    hashCode = hashCode * 59 + this.CheminComptaxe.GetHashCode();
                if (this.DateSensible1AlerteNbJours != null)
                    hashCode = hashCode * 59 + this.DateSensible1AlerteNbJours.GetHashCode();
                if (this.DateSensible1Libelle != null)
                    hashCode = hashCode * 59 + this.DateSensible1Libelle.GetHashCode();
                if (this.DateSensible2AlerteNbJours != null)
                    hashCode = hashCode * 59 + this.DateSensible2AlerteNbJours.GetHashCode();
                if (this.DateSensible2Libelle != null)
                    hashCode = hashCode * 59 + this.DateSensible2Libelle.GetHashCode();
                if (this.DateSensible3AlerteNbJours != null)
                    hashCode = hashCode * 59 + this.DateSensible3AlerteNbJours.GetHashCode();
                if (this.DateSensible3Libelle != null)
                    hashCode = hashCode * 59 + this.DateSensible3Libelle.GetHashCode();
                if (this.DenominationActeNotaireSalarie != null)
                    hashCode = hashCode * 59 + this.DenominationActeNotaireSalarie.GetHashCode();
                if (this.RepertoireDerniereLettreNumeroBis != null)
                    hashCode = hashCode * 59 + this.RepertoireDerniereLettreNumeroBis.GetHashCode();
                    if (this.PrototypeCourrierVueDefaut != null)
                    hashCode = hashCode * 59 + this.PrototypeCourrierVueDefaut.GetHashCode();
                if (this.MicenVersion != null)
                    hashCode = hashCode * 59 + this.MicenVersion.GetHashCode();
                if (this.MicenTailleNoteEnMo != null)
                    hashCode = hashCode * 59 + this.MicenTailleNoteEnMo.GetHashCode();
                if (this.DateEnvoiAutoGereDansProduits != null)
                    hashCode = hashCode * 59 + this.DateEnvoiAutoGereDansProduits.GetHashCode();
                    if (this.ComptabilisationMotsNuls != null)
                    hashCode = hashCode * 59 + this.ComptabilisationMotsNuls.GetHashCode();
                    if (this.TableauSignature != null)
                    hashCode = hashCode * 59 + this.TableauSignature.GetHashCode();
                if (this.HebergeSurCloud != null)
                    hashCode = hashCode * 59 + this.HebergeSurCloud.GetHashCode();
                if (this.AlerteModele1NbJours != null)
                    hashCode = hashCode * 59 + this.AlerteModele1NbJours.GetHashCode();
                if (this.MajPdgTraitementHeureDemarrage != null)
                    hashCode = hashCode * 59 + this.MajPdgTraitementHeureDemarrage.GetHashCode();
                if (this.SixiemeSensTraitementHeureDemarrage != null)
                    hashCode = hashCode * 59 + this.SixiemeSensTraitementHeureDemarrage.GetHashCode();
                if (this.SixiemeSensTraitementProchainDemarrage != null)
                    hashCode = hashCode * 59 + this.SixiemeSensTraitementProchainDemarrage.GetHashCode();
                    if (this.SituationChoixParDefaut != null)
                    hashCode = hashCode * 59 + this.SituationChoixParDefaut.GetHashCode();
                    if (this.LotsDesignationAvecTantiemes != null)
                    hashCode = hashCode * 59 + this.LotsDesignationAvecTantiemes.GetHashCode();
                    if (this.RequisitionDefautTypeSuivi != null)
                    hashCode = hashCode * 59 + this.RequisitionDefautTypeSuivi.GetHashCode();
                    if (this.ActeFormatageNbPages != null)
                    hashCode = hashCode * 59 + this.ActeFormatageNbPages.GetHashCode();
                if (this.AirmailConfirmerRdvParSms != null)
                    hashCode = hashCode * 59 + this.AirmailConfirmerRdvParSms.GetHashCode();
                if (this.AirmailConfirmationRdvMessage != null)
                    hashCode = hashCode * 59 + this.AirmailConfirmationRdvMessage.GetHashCode();
                if (this.AirmailRappelerRdvParSms != null)
                    hashCode = hashCode * 59 + this.AirmailRappelerRdvParSms.GetHashCode();
                if (this.AirmailRappelMessage != null)
                    hashCode = hashCode * 59 + this.AirmailRappelMessage.GetHashCode();
                if (this.AirmailRappelNbJour != null)
                    hashCode = hashCode * 59 + this.AirmailRappelNbJour.GetHashCode();
                if (this.AirmailServeur != null)
                    hashCode = hashCode * 59 + this.AirmailServeur.GetHashCode();
                if (this.MicenMailAjout != null)
                    hashCode = hashCode * 59 + this.MicenMailAjout.GetHashCode();
                if (this.GenererLieuDitEtude != null)
                    hashCode = hashCode * 59 + this.GenererLieuDitEtude.GetHashCode();
                if (this.UrlSupportDematerialiseReal != null)
                    hashCode = hashCode * 59 + this.UrlSupportDematerialiseReal.GetHashCode();
                if (this.AnnuaireNotairesRmnDerniereMaj != null)
                    hashCode = hashCode * 59 + this.AnnuaireNotairesRmnDerniereMaj.GetHashCode();
                if (this.MicenNombreMentions != null)
                    hashCode = hashCode * 59 + this.MicenNombreMentions.GetHashCode();
                if (this.MicenNombreNotes != null)
                    hashCode = hashCode * 59 + this.MicenNombreNotes.GetHashCode();
                if (this.MicenTexteMail != null)
                    hashCode = hashCode * 59 + this.MicenTexteMail.GetHashCode();
                if (this.ScanDocActif != null)
                    hashCode = hashCode * 59 + this.ScanDocActif.GetHashCode();
                if (this.ScanBlankPageActif != null)
                    hashCode = hashCode * 59 + this.ScanBlankPageActif.GetHashCode();
                if (this.UrlStockAnf != null)
                    hashCode = hashCode * 59 + this.UrlStockAnf.GetHashCode();
                if (this.DepotV2Actif != null)
                    hashCode = hashCode * 59 + this.DepotV2Actif.GetHashCode();
                if (this.DateDerniereDemandeFusionSPF != null)
                    hashCode = hashCode * 59 + this.DateDerniereDemandeFusionSPF.GetHashCode();
                if (this.DateDeValiditeCommunes != null)
                    hashCode = hashCode * 59 + this.DateDeValiditeCommunes.GetHashCode();
                if (this.UrlRefSafer != null)
                    hashCode = hashCode * 59 + this.UrlRefSafer.GetHashCode();
                if (this.RepriseLibelleDossierCreationActe != null)
                    hashCode = hashCode * 59 + this.RepriseLibelleDossierCreationActe.GetHashCode();
                // This last property is added without a further × 59, so it is the least spread
                // out. Two instances that differ only here, with both values non-null, differ in
                // hash by exactly the difference of the two RebalisageAuto hashes, wrapped. A new
                // property needs its own guarded line for its value to count. Leaving one out only
                // raises collisions, but hashing a property that Equals ignores would let equal
                // instances hash differently.
                if (this.RebalisageAuto != null)
                    hashCode = hashCode * 59 + this.RebalisageAuto.GetHashCode();
                // The value is recomputed from the current properties on every call and never
                // stored. If a property changes while the instance is a Dictionary key or a
                // HashSet member, the entry stays in the bucket chosen by the old hash. Lookups
                // with that instance will then usually miss until it is removed and re-added.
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
            // yield break makes this iterator return an empty sequence, so no object-level errors
            // arise here and validationContext is never read. Because this is an explicit
            // IValidatableObject implementation, it is reachable only through that interface, the
            // way Validator.TryValidateObject reaches it. Any failures reported for this type come
            // from other checks, such as attributes on its properties.
            yield break;
        }
    }
}
