/*
 * Checks a property-transfer filing (built on ActeVente) and adds one message to a
 * ValidationResults for each rule it breaks. The rules chosen depend on TypeDeDepot: exception,
 * sale-like, succession or donation. ValidateCommon first calls ValidateCommonMustHave for
 * parties, rights, prices, addresses and land-registry codes. It then returns early for donations,
 * and otherwise checks transfers, Modèle 1 extracts, capital-gains (PVI) forms, requisitions,
 * SAGES codes and versions. Most rule helpers return either a bool or the index of the first
 * offending element, with -1 meaning the rule passed; that index becomes the target object of the
 * message.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using static ZalsaRen.WinNotaires.Business.Bien;
using ZalsaRen.WinNotaires.Business.Hypotheque;
using ZalsaRen.WinNotaires.Common.Teleactes;

using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Main;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Validators;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Validators;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
// unused alias of a type the tree lacks: using Acte = Ralbenex.Notaires.EtatCivil.ExtractionPdf.Acte;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.Common.Tools;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    public partial class DepotActeVente : ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        #region Common Query

        #region Validation
        /// <summary>
        /// Runs every applicable rule without stopping at the first failure, so several messages
        /// can be added in one call. The same rule gets different wording per deposit type
        /// (disposant, vendeur, de cujus), because the Vendeurs and Acquereurs collections play
        /// different roles in each type.
        /// </summary>
        private void ValidateCommonMustHave(ValidationResults results)
        {
            // Shared by all index-returning rules below; each rule assigns it before reading it,
            // so no value carries over between rules.
            int index; 

            // Exception deposits need parties, at least one servient property and a right on each
            // property; price and payment rules do not apply to them.
            if (TypeDeDepot == TypeDepot.Exception)
            {
                if (!RG49_AuMoinsUnVendeur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un disposant"
                                                           , this, "Vendeurs", null, null));


                if (!RG49_AuMoinsUnAcquereur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un bénéficiaire."
                                                           , this, "Acquereurs", null, null));

                if (!RG_AuMoinsUnFondsServant())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un fonds servant."
                                                           , this, "ImmeubleActeCollection", null, null));

                // The returned index points at the first ImmeubleActe without any acquirer right,
                // and the message is attached to that entry rather than to the whole deposit.
                index = RG_AuMoinsUnDroitAcquereur();
                if (index > -1)
                    results.AddResult(new ValidationResult("Vous devez au moins spécifier un droit pour chaque immeuble"
                                                            , ImmeubleActeCollection[index], "DroitAcquereurCollection"));
            }

            // Sale-like deposits: rights, both parties, payment modalities, PVI consistency, price
            // and the multi-SPF fiscal wording are all required here.
            if (TypeDeDepot == TypeDepot.VenteOuAssimilee)
            {
                index = RG_AuMoinsUnDroitAcquereur();
                if (index > -1)
                    results.AddResult(new ValidationResult("Vous devez au moins spécifier un droit acquéreur pour chaque immeuble"
                                                            , ImmeubleActeCollection[index], "DroitAcquereurCollection"));

                if (!RG49_AuMoinsUnVendeur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un vendeur"
                                                           , this, "Vendeurs", null, null));


                if (!RG49_AuMoinsUnAcquereur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un acquéreur."
                                                           , this, "Acquereurs", null, null));

                // Both payment-modality messages target PrixVente, so they show up against the
                // price section and not the deposit.
                if (!RGAuMoinsUneModaliteDePaiement())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins une modalité de paiement."
                                                           , PrixVente, "ModalitePaiementCollection"));


                if (!RGDistinctModaliteDePaiement())
                    results.AddResult(new ValidationResult("Vous devez spécifier des modalités de paiement uniques."
                                                           , PrixVente, "ModalitePaiementCollection"));

                // Returns the index in PlusValues of the first declaration whose property or
                // seller fails; the message is attached to that declaration's Formulaire2048
                // field.
                var validatePVI = RGDeclarationsPVIImmeubleEtVendeurExistent();
                if (validatePVI != -1)
                    results.AddResult(new ValidationResult("Le bien cédé ou le cédant sont invalides.",
                        PlusValues[validatePVI], "Formulaire2048"));

                if (!PrixEvaluationValide())
                {
                    results.AddResult(new ValidationResult("Le prix de la transaction ne peut être nul."
                                                           , PrixVente, "Prix_De_Transaction"));
                }

                // Adds a message only when the deposit spans several land-registry services;
                // single-service deposits are untouched.
                CheckTexteDeclFiscale(results);
            }

            // Succession deposits hold the deceased in Vendeurs and the heirs in Acquereurs; the
            // price rule is reworded as a property valuation, and no PVI or fiscal-text check runs
            // here.
            if (TypeDeDepot == TypeDepot.Succession)
            {
                index = RG_AuMoinsUnDroitAcquereur();
                if (index > -1)
                    results.AddResult(new ValidationResult("Vous devez au moins spécifier un droit bénéficiaire pour chaque immeuble"
                                                            , ImmeubleActeCollection[index], "DroitAcquereurCollection"));

                // The helper only returns an index whose ClientPersonnePhysique is non-null, so
                // the three getters below can be called on it directly. The message targets the
                // whole Vendeurs list.
                index = RG_DateDefuntSuperieureDateSysteme();
                if (index > -1)
                    results.AddResult(new ValidationResult(string.Format(
                        "La date de décès de {0} {1} {2} doit être infèrieure à la date du jour",
                        Vendeurs[index].ClientPersonnePhysique.GetQualite(),
                        Vendeurs[index].ClientPersonnePhysique.GetNom(),
                        Vendeurs[index].ClientPersonnePhysique.GetPrenom()),
                        Vendeurs,
                        "Vendeurs"));

                if (!RG49_AuMoinsUnVendeur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un de cujus"
                                                           , this, "Vendeurs", null, null));

                if (!RG49_AuMoinsUnAcquereur())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins un héritier."
                                                           , this, "Acquereurs", null, null));

                if (!RGAuMoinsUneModaliteDePaiement())
                    results.AddResult(new ValidationResult("Vous devez spécifier au moins une modalité de paiement."
                                                           , PrixVente, "ModalitePaiementCollection"));


                if (!RGDistinctModaliteDePaiement())
                    results.AddResult(new ValidationResult("Vous devez spécifier des modalités de paiement uniques."
                                                           , PrixVente, "ModalitePaiementCollection"));

                if (!PrixEvaluationValide())
                {
                    results.AddResult(new ValidationResult("Le montant de l'évaluation des immeubles ne peut être nul."
                                                           , PrixVente, "Prix_De_Transaction"));
                }
            }

            // Cross-checks between properties and parties apply to every deposit type other than
            // Donation and Exception.
            if (TypeDeDepot != TypeDepot.Donation && TypeDeDepot != TypeDepot.Exception)
            {
                if (!RG51()) results.AddResult(new ValidationResult("Le vendeur doit exister dans la liste des identifiants des disposants de l'acte de vente"
                                                                    , this, "ImmeubleActeCollection", null, null));

                if (!RG53()) results.AddResult(new ValidationResult("les identifiants des acquereurs doivent exister dans la liste des identifiants des bénéficiaires"
                                                                    , this, "ImmeubleActeCollection", null, null));

                // Index of the first property whose acquirer rights contain duplicates, or -1.
                index = RG54_CheckDoublonsDroitsAcquereurs();
                if (index > -1)
                    results.AddResult(new ValidationResult("Il y a des doublons dans les droits des bénéficiaires"
                                                            , ImmeubleActeCollection[index], "DroitAcquereurCollection"));

                // Each property's seller list must match the deposit's seller list exactly; see
                // RGVendeursImmeublesAreVendeursActe.
                if (!RGVendeursImmeublesAreVendeursActe())
                    results.AddResult(new ValidationResult("Dans un dépôt, tous les vendeurs de l'acte sont supposés vendre tous les immeubles."
                                                           , this, "Vendeurs", null, null));
            }

            // The checks from here to the end of the method run for every deposit type, donations
            // included.
            index = RGValidateAdresseBien();
            if (index != -1)
            {
                // The message targets the Immeuble inside the failing entry, so the address field
                // of that property is flagged.
                results.AddResult(new ValidationResult("Les adresses des biens du dépôt doivent être valides", ImmeubleActeCollection[index].Immeuble, "Adresse"));
            }

            if (!CodeSagesBiensValide())
            {
                results.AddResult(new ValidationResult("les biens ne dépendent pas du même Service de la Publicité Foncière"
                                                       , this, "CodeSages", null, null));
            }

            // Unlike most rules here, this helper returns true when the problem exists, so there
            // is no negation.
            if (RGPasImmeubleEtDroitAcquerreurIdentique()) results.AddResult(new ValidationResult("Il ne doit pas y avoir plusieurs immeuble-acte avec le meme immeuble et les memes droit-acquereur"
                                                        , this, "ImmeubleActeCollection"));

            // Only the first legal-person acquirer without an address is reported; others surface
            // on a later run once it is fixed.
            index = RG23_AdresseObligatoirePourPM_Acquereur();
            if (index != -1)
            {
                results.AddResult(new ValidationResult("Adresse obligatoire pour les personnes morales", Acquereurs[index], "Acquereurs"));
            }

            index = RG23_AdresseObligatoirePourPM_Vendeur();
            if (index != -1)
            {
                results.AddResult(new ValidationResult("Adresse obligatoire pour les personnes morales", Vendeurs[index], "Vendeurs"));
            }
        }

        /// <summary>
        /// False on an empty collection; true as soon as one property is flagged as a servient
        /// fund.
        /// </summary>
        private bool RG_AuMoinsUnFondsServant()
        {
            return ImmeubleActeCollection.Any(i => i.Immeuble.TypeFond == TypeFondServitude.FondServant);
        }

        /// <summary>
        /// Returns the first seller whose date of death is later than the current date and time, or
        /// -1. Sellers without a physical-person client are skipped, so legal persons never fail
        /// this rule.
        /// </summary>
        public int RG_DateDefuntSuperieureDateSysteme()
        {
            for (int index = 0; index < Vendeurs.Count; index++)
            {
                if (Vendeurs[index].ClientPersonnePhysique != null && Vendeurs[index].ClientPersonnePhysique.DateDeces > DateTime.Now)
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Index of the first acquirer that is a legal person with a null Adresse, or -1; physical
        /// persons are ignored.
        /// </summary>
        private int RG23_AdresseObligatoirePourPM_Acquereur()
        {

            for (int index = 0; index < Acquereurs.Count; index++)
            {
                if (Acquereurs[index].ClientPersonneMorale != null && Acquereurs[index].ClientPersonneMorale.Adresse == null)
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Same rule as for acquirers, applied to Vendeurs.
        /// </summary>
        private int RG23_AdresseObligatoirePourPM_Vendeur()
        {

            for (int index = 0; index < Vendeurs.Count; index++)
            {
                if (Vendeurs[index].ClientPersonneMorale != null && Vendeurs[index].ClientPersonneMorale.Adresse == null)
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Entry point for the shared rules. The must-have rules always run first, so donations
        /// still get party, address and code checks before the early return.
        /// </summary>
        private void ValidateCommon(ValidationResults results)
        {
            ValidateCommonMustHave(results);

            // Everything below is skipped for donations: transfers, Modèle 1 extracts, PVIs,
            // requisitions, codes and versions.
            if (TypeDeDepot == TypeDepot.Donation) return;

            if (!InscriptionsVirementDemandes()) results.AddResult(new ValidationResult("Vous devez demander un virement pour chacune des inscriptions liées au dépôt"
                                                                                        , this, "Inscriptions", null, null));

            // Both Modèle 1 messages target DepotActeDeVente, where the extract collection lives,
            // and not this object.
            if (!RGExtraitsM1DateValide()) results.AddResult(new ValidationResult("Certains modèle1 ayant expiré ou étant invalides, ils ne peuvent pas être intégrés au dossier de dépôt."
                                                                                        , DepotActeDeVente, "ExtraitM1Collection", null, null));

            if (!RGExtraitsM1DoublonNumero()) results.AddResult(new ValidationResult("Il existe déjà un modèle ayant le même N° mais à une date différente, veuillez vérifier votre saisie."
                                                                                    , DepotActeDeVente, "ExtraitM1Collection", null, null));

            // CheckPvisReady adds at most one message; its bool result is not needed here because
            // the message already records the failure.
            if (TypeDeDepot != TypeDepot.Succession && TypeDeDepot != TypeDepot.Exception)
            {
                CheckPvisReady(results);
            }

            if (!RGReferenceRequisitionInitialeCodeH())
            {
                results.AddResult(new ValidationResult("L'une des réquisitions complémentaires (réquisition initiale) a un code différent de H"
                                                                                    , this, "Prorogations", null, null));
            }

            // The SAGES-code checks for inscriptions and PVIs are skipped for successions, while
            // the prorogation code and version checks below still run for them.
            if (TypeDeDepot != TypeDepot.Succession)
            {
                if (!RGCodeSagesInscriptionsValide())
                {
                    results.AddResult(new ValidationResult("les inscriptions ne dépendent pas du même Service de la Publicité Foncière"
                                                       , this, "CodeSages", null, null));
                }

                if (!RGCodeSagesPVISValide())
                {
                    results.AddResult(new ValidationResult("les PVI ne dépendent pas du même Service de la Publicité Foncière"
                                                       , this, "CodeSages", null, null));
                }
            }

            // Old-format prorogations are reported on Prorogations, and the message says the
            // deposit has to be cancelled and regenerated.
            if (PresenceProrogationFusionSPF())
            {
                results.AddResult(new ValidationResult("Ce dépôt comporte au moins une complémentaire (prorogation) dont le format n’est plus accepté par Télé@ctes. Il doit être annulé et regénéré en utilisant les nouvelles réquisitions complémentaires sur formalité."
                                                       , this, "Prorogations", null, null));
            }

            if (!RGCodeSagesProrogationsValide())
            {
                results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas du même Service de la Publicité Foncière"
                                                       , this, "CodeSages", null, null));
            }

            if (!RGVersionInscriptionsValide())
            {
                results.AddResult(new ValidationResult("les inscriptions ne dépendent pas de la même version de téléactes"
                                                       , this, "VersionCH", null, null));
            }

            // PVI versions, like PVI codes, are not compared for successions.
            if (TypeDeDepot != TypeDepot.Succession)
            {
                if (!RGVersionPVISValide())
                {
                    results.AddResult(new ValidationResult("les PVI ne dépendent pas de la même version de téléactes"
                                                       , this, "VersionCH", null, null));
                }
            }

            if (!RGVersionProrogationsValide())
            {
                results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas de la même version de téléactes"
                                                       , this, "VersionCH", null, null));
            }
        }

        /// <summary>
        /// When IsMultiSPF is set, the fiscal declaration text must contain the required phrase.
        /// Both strings are upper-cased before comparing, so case is ignored, and the phrase may
        /// appear anywhere in the text for the check to pass.
        /// </summary>
        private void CheckTexteDeclFiscale(ValidationResults results)
        {
            if (IsMultiSPF)
            {
                const string textDeclMulti = "Les droits seront versés au service de la publicité foncière de ";
                if (!TexteActe.PartieNormalisee.DeclFiscale.ToString().ToUpper().Contains(textDeclMulti.ToUpper()))
                    results.AddResult(new ValidationResult("Déclaration fiscale : Pour un dépôt multi SPF, la mention suivante doit figurer en première information : « " + textDeclMulti + "XXXX »",
                   this, "TexteActe"));
            }
        }

        /// <summary>
        /// Compares each pair of entries once (j starts after i). When two entries refer to the
        /// same property by EqualsIgnoreCase, it returns true at the first acquirer right they
        /// share. Example: entries 0 and 2 hold the same property, entry 0 has rights {A, B} and
        /// entry 2 has {B}; B is found in entry 2 and the result is true.
        /// </summary>
        public bool RGPasImmeubleEtDroitAcquerreurIdentique()
        {
            for (int i = 0; i < ImmeubleActeCollection.Count; i++)
            {
                for (int j = i + 1; j < ImmeubleActeCollection.Count; j++)
                {
                    if (ImmeubleActeCollection[i].Immeuble.EqualsIgnoreCase(ImmeubleActeCollection[j].Immeuble, true))
                    {
                        foreach (DroitAcquereurType droitAcquereur in ImmeubleActeCollection[i].DroitAcquereurCollection)
                        {
                            if (ImmeubleActeCollection[j].DroitAcquereurCollection.Contains(droitAcquereur))
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region PVIs

        /// <summary>
        /// Checks the steps in order: every disposant covered by a PVI or exemption, all PVIs
        /// validated, PDFs generated, then transfers requested. It returns false after the first
        /// failing step, so later steps are never reported until earlier ones pass.
        /// </summary>
        public bool CheckPvisReady(ValidationResults results)
        {
            if (!PVI_RG51())
            {
                results.AddResult(new ValidationResult("Tous les disposants des biens de l'acte doivent avoir une déclarations de plus-values immobilières ou une exonération liée au dépôt"
                                                       , this, "PlusValues", null, null));
                return false;
            }

            else if (!PvisValidationsDone())
            {
                results.AddResult(new ValidationResult("Vous devez valider toutes vos déclarations de plus-values immobilières liées au dépôt"
                                                       , this, "PlusValues", null, null));
                return false;
            }

            // Reached only when coverage and validation both pass, because both earlier branches
            // return.
            if (!PvisPdfGeneres())
            {
                results.AddResult(new ValidationResult("Le CERFA PDF n'a pas été généré pour toutes les déclarations de plus-values immobilières liées au dépôt"
                                                       , this, "PlusValues", null, null));
                return false;
            }

            else if (!PvisVirementsDone())
            {
                results.AddResult(new ValidationResult("Vous devez demander un virement pour chacune des déclarations de plus-values immobilières liées au dépôt"
                                                       , this, "PlusValues", null, null));
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when _plusValues is null or empty; otherwise false at the first declaration that
        /// still needs a PDF.
        /// </summary>
        private bool PvisPdfGeneres()
        {
            if (_plusValues != null)
            {
                foreach (PlusValuesImmo plusValuesImmo in _plusValues)
                {
                    if (!PviPdfGenere(plusValuesImmo)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the per-declaration form of the validation, PDF and transfer steps, without the
        /// coverage check. It reports through errorMessage, which is left unchanged when the result
        /// is true.
        /// </summary>
        public bool CheckPviReady(PlusValuesImmo plusValuesImmo, ref string errorMessage)
        {
            if (!PviValidationDone(plusValuesImmo))
            {
                errorMessage = "Vous devez valider la PVI";
                return false;
            }

            if (!PviPdfGenere(plusValuesImmo))
            {
                errorMessage = "Le CERFA PDF n'a pas été généré";
                return false;
            }

            if (!PviVirementDone(plusValuesImmo))
            {
                errorMessage = "Vous devez demander un virement";
                return false;
            }

            return true;
        }

        /// <summary>
        /// A PDF is required only for declarations marked FormaliteASigner; the others pass
        /// whatever GetPdfBase64 returns.
        /// </summary>
        private bool PviPdfGenere(PlusValuesImmo plusValuesImmo)
        {
            return !plusValuesImmo.FormaliteASigner ||
                   !String.IsNullOrEmpty(plusValuesImmo.GetPdfBase64());
        }

        /// <summary>
        /// Same null-or-empty-passes pattern as PvisPdfGeneres, using the transfer test.
        /// </summary>
        private bool PvisVirementsDone()
        {
            if (_plusValues != null)
            {
                foreach (PlusValuesImmo plusValuesImmo in _plusValues)
                {
                    if (!PviVirementDone(plusValuesImmo)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same pattern, using the validation test.
        /// </summary>
        private bool PvisValidationsDone()
        {
            if (_plusValues != null)
            {
                foreach (PlusValuesImmo plusValuesImmo in _plusValues)
                {
                    if (!PviValidationDone(plusValuesImmo)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Relies on the ordering of the EtatPvi values: any state at or after PVIValidee counts as
        /// validated.
        /// </summary>
        static private bool PviValidationDone(PlusValuesImmo plusValuesImmo)
        {
            return plusValuesImmo.Etat >= EtatPvi.PVIValidee;
        }

        static private bool PviVirementDone(PlusValuesImmo plusValuesImmo)
        {
            // A state at or after EnCoursDePublicationPVI counts as transfer requested, except the
            // two send-error states, which are excluded explicitly so that a failed send does not
            // pass.
            return (plusValuesImmo.Etat >= EtatPvi.EnCoursDePublicationPVI && plusValuesImmo.Etat != EtatPvi.ErreurLorsDeLEnvoi && plusValuesImmo.Etat != EtatPvi.ErreurAuDepotDEnvoi);
        }

        #endregion

        /// <summary>
        /// Indicate if the additional operations is valid if not empty
        /// </summary>
        public static bool IsValidAutreOperations(ActeVente depot)
        {
            // Reads the "other operations to publish" section of the normalised text and applies
            // the string rule below.
            string autresOperations = depot.TexteActe.PartieNormalisee.AutresOperationsPublier.ToString();
            return IsValidAutreOperations(autresOperations);
        }

        /// <summary>
        /// Indicate if the additional operations is valid if not empty
        /// </summary>
        public static bool IsValidAutreOperations(string autreOperations)
        {
            // Null passes. After trimming, the text passes if it ends with "neant" or "néant",
            // with or without a final period and in any case; otherwise only an empty string
            // passes. Example: "Autres : Néant." passes, "   " trims to empty and passes,
            // "Servitude" fails.
            if (autreOperations == null)
                return true;

            autreOperations = autreOperations.Trim();

            if (autreOperations.EndsWith("neant", StringComparison.OrdinalIgnoreCase)
                || autreOperations.EndsWith("néant", StringComparison.OrdinalIgnoreCase)
                || autreOperations.EndsWith("neant.", StringComparison.OrdinalIgnoreCase)
                || autreOperations.EndsWith("néant.", StringComparison.OrdinalIgnoreCase))
                return true;

            return String.IsNullOrEmpty(autreOperations);
        }

        /// <summary>
        /// Exception deposits always pass. Version 2008 requires a non-null, non-empty extract
        /// list. Other versions accept an empty list only for a SuccessionChargesFoncieres
        /// formality whose properties are all of type 3 in publication.
        /// </summary>
        public bool RGListExtraitM1Valid()
        {
			if (TypeDeDepot == TypeDepot.Exception) return true;
			else if (VersionCH == VersionProjet.Version2008)
				return DepotActeDeVente.ExtraitM1Collection != null && DepotActeDeVente.ExtraitM1Collection.Count != 0;
			else
			{
				if (DepotActeDeVente.ExtraitM1Collection.Count == 0)
				{
					if ((DepotActeDeVente.Formalite.NatureFormalite != NatureFormaliteDepotActe.SuccessionChargesFoncieres) || !ImmeubleActeCollection.HasOnlyType3EnCoursPublication())
						return false;
				}

				return true;
			}
        }

        /// <summary>
        /// Only a prior refusal (IsRefusPrealable) requires the year, code and number, and all
        /// three must be non-empty; without a refusal the rule always passes.
        /// </summary>
        private bool RGRefus()
        {
            if (IsRefusPrealable && (string.IsNullOrEmpty(RefusAnnee) || string.IsNullOrEmpty(RefusCode) || string.IsNullOrEmpty(RefusNumero))) return false;
            return true;
        }

        /// <summary>
        /// Fails when any tax declaration of any property has a publication date later than the act
        /// date. It passes when there is no deposit or no property.
        /// </summary>
        private bool RGDatesPublicationsDateActeValide()
        {
            if (DepotActeDeVente != null && ImmeubleActeCollection.Count() > 0)
            {
                foreach (ImmeubleActe wTemp in ImmeubleActeCollection)
                {
                    foreach (DeclarationFiscale wDF in wTemp.DeclarationFiscaleCollection)
                    {
                        if (wDF.DatePublication > DepotActeDeVente.Formalite.DateActe)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Stops at the first invalid extract; the error text filled in by the per-item check is
        /// discarded, because the caller adds its own message.
        /// </summary>
        private bool RGExtraitsM1DateValide()
        {
            if (DepotActeDeVente != null && DepotActeDeVente.ExtraitM1Collection != null)
            {
                String wErrorList = "";
                foreach (ExtraitM1 wM1 in DepotActeDeVente.ExtraitM1Collection)
                {
                    if (!RGExtraitM1DateValide(wM1, ref wErrorList)) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same pattern as the date check; each extract is compared against the whole list.
        /// </summary>
        private bool RGExtraitsM1DoublonNumero()
        {
            if (DepotActeDeVente != null && DepotActeDeVente.ExtraitM1Collection != null)
            {
                String wErrorList = "";
                foreach (ExtraitM1 wM1 in DepotActeDeVente.ExtraitM1Collection)
                {
                    if (!RGExtraitsM1DoublonNumero(wM1, ref wErrorList)) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The count includes m1ToCompare itself when it is in the list, so a count above 1 means
        /// another extract shares its Numero. Only Numero is compared here; dates are not looked
        /// at.
        /// </summary>
        public bool RGExtraitsM1DoublonNumero(ExtraitM1 m1ToCompare, ref String errorList)
        {
            int wCount = 0;
            foreach (ExtraitM1 M1 in DepotActeDeVente.ExtraitM1Collection)
            {
                if(M1.Numero == m1ToCompare.Numero)
                    wCount++;
            }

            if (wCount > 1)
            {
                errorList = "Il existe déjà un modèle ayant le même N° mais à une date différente, veuillez vérifier votre saisie.";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Locked deposits skip the check. The earliest accepted date is one day after today minus
        /// six months: an extract dated exactly six months ago fails, one dated a day later passes,
        /// and a date after today fails. AddMonths clamps to the end of a shorter month.
        /// </summary>
        public bool RGExtraitM1DateValide(ExtraitM1 m1, ref String errorList)
        {
            if (IsLocked) return true;
            DateTime wDateWarning;
            DateTime wDateLimite = DateTime.Now.Date.AddMonths(-6);
            wDateWarning = wDateLimite.AddDays(1);
            if (m1.Date < wDateWarning)
            {
                errorList = "Votre modèle1 ayant expiré, il ne peut pas être intégré au dossier de dépôt.";
                return false;
            }
            if (m1.Date > DateTime.Now.Date)
            {
                errorList = "La date de votre modèle 1 est postérieure à la date du jour.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// With no properties, any seller makes the rule fail, donations excepted. Each property
        /// must list as many sellers as the deposit and contain each seller's Identifiant. Example:
        /// sellers A and B; a property with {A, B} passes, {A} fails the count, and {A, C} fails
        /// because B is missing.
        /// </summary>
        private bool RGVendeursImmeublesAreVendeursActe()
        {
            if (ImmeubleActeCollection.Count == 0 && Vendeurs.Count != 0 && TypeDeDepot != TypeDepot.Donation)
                return false;

            foreach (ImmeubleActe immemeuble in ImmeubleActeCollection)
            {
                if (Vendeurs.Count != immemeuble.VendeurCollection.Count) return false;

                foreach (PartiesActe disposant in Vendeurs)
                {
                    if (!immemeuble.VendeurCollection.Contains(disposant.Identifiant)) return false;
                }
            }

            return true;
        }
        #endregion
    }
}
