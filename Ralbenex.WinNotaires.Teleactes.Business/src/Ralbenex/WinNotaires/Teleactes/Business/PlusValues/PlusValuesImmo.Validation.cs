/*
 * Runs the business-rule checks of a declaration whose data sits mainly in Formulaire2048 and
 * ComplementsPvi, plus the clause strings held on the object itself. ValidateCommon calls a chain
 * of rule methods in turn and appends a ValidationResult to the shared ValidationResults whenever
 * a rule fails, so one call can report many problems at once. CheckExonerationsJustifiees matches
 * the three exemption clauses against TypeDeclaration, and
 * CheckCoherenceFondementsTaxation2008VsFormulaire2048 compares the taxation bases entered with
 * those the form requires. The public RG methods and HasWarnings return plain booleans for callers
 * to use on their own.
 */
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Professionnel;
using ZalsaRen.Common;
using System;
using System.Linq;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using FondementTaxation2009 = Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009;


namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    using ZalsaRen.WinNotaires.Common.Teleactes;

    public partial class PlusValuesImmo
    {
        /// <summary>
        /// Validations communes au Cerfa lui-même quelque soit le mode de transmission
        /// </summary>
        private void ValidateCommon(ValidationResults results)
        {
            // The rule fills this out value in every case; it is left empty when the rule passes
            // and holds the message to show when it fails.
            string errorMessageIfFailed = string.Empty;
            // The failure is attached to Formulaire2048 under the member name
            // "RepresentantAccredite", so the message is tied to that field rather than to the
            // whole form.
            if (!RGValideRepresentantAccredite(out errorMessageIfFailed))
                results.AddResult(
                    new ValidationResult(errorMessageIfFailed, this.Formulaire2048, "RepresentantAccredite", null, null));


            // Each check below only adds to results and never stops the sequence, so a single form
            // can collect several errors in one pass.
            if (!RG_PasPlusDeDeuxCedants())
                results.AddResult(new ValidationResult("Vous ne pouvez pas avoir plus de 2 cédants", this.Formulaire2048,
                                                       "Cedant", null, null));

            string errorMessage;
            // The message comes from the rule itself, and it is filed under the same
            // "RepresentantAccredite" key as the accredited-representative check above.
            if (!RGPersonneMoraleContientPersonnePhysique(out errorMessage))
                results.AddResult(new ValidationResult(errorMessage, this.Formulaire2048, "RepresentantAccredite", null,
                                                       null));

            // The rule's result is reported against the "AssociesPresents" member of the form.
            if (!RGValideTotalPartsAssocies())
                results.AddResult(new ValidationResult("Le total des parts des associés ne doit pas dépasser 100%",
                                                       this.Formulaire2048, "AssociesPresents", null, null));
            if (!RGVerificationPresenceBien())
                results.AddResult(new ValidationResult("Votre déclaration de PVI doit contenir un bien",
                                                       this.Formulaire2048, "BienCede", null, null));

            if (!RGValideAuMoinsUnAcquereur())
                results.AddResult(new ValidationResult("Votre déclaration de PVI doit contenir au moins un acquéreur",
                                                       this.Formulaire2048, "Cession", null, null));

            if (!RG71_1_AuMoisUnCedant())
                results.AddResult(new ValidationResult("Au moins un cédant doit être présent", this.Formulaire2048,
                                                       "Cedant", null, null));

            if (!RG71_2_ExclusivitePersonnePhysiqueEtMorale())
                results.AddResult(new ValidationResult(
                                      "Il doit y avoir exclusivité entre personne physique et morale pour le cédant",
                                      this.Formulaire2048,
                                      "Cedant", null, null));

            // Unlike most checks here, the error targets the Cedant.SirenApe sub-object and its
            // "Immatriculation" member, not Formulaire2048 itself.
            if (!RG25())
                results.AddResult(new ValidationResult(
                                      "Si le cédant est une personne morale immatriculée le numéro siren est obligatoire, interdit dans les autres cas",
                                      this.Formulaire2048.Cedant.SirenApe, "Immatriculation", null, null));


            // The error is attached to this object under "CodeSages", not to Formulaire2048,
            // because the code belongs to the declaration as a whole.
            if (!CodeSagesValide())
                results.AddResult(new ValidationResult("les biens ne dépendent pas du même Service de la Publicité Foncière",
                                                       this,
                                                       "CodeSages", null, null));

            // Fails as soon as any acquisition, land-acquisition or works-start date is not
            // strictly before the declaration date.
            if (!RGDatesOriginePropriétéAnterieuresDateDeclaration())
                results.AddResult(new ValidationResult("La date d'acquisition ou de début de travaux doit être antérieure à la date de déclaration de la PVI",
                                                       this.Formulaire2048,
                                                       "OriginePropriete", null, null));

            // A single failure adds three results with the same text, one per checkbox, so that
            // each of the three acquisition-mode fields is marked in error.
            if (!ValidateRG120())
            {
                results.AddResult(new ValidationResult("Au moins un des éléments 'Titre onéreux', 'Par succession', 'Par donation' doit être sélectionné.",
                                                       this.Formulaire2048.OriginePropriete.ModeAcquisition, "TitreOnereux", null, null));
                results.AddResult(new ValidationResult("Au moins un des éléments 'Titre onéreux', 'Par succession', 'Par donation' doit être sélectionné.",
                                                       this.Formulaire2048.OriginePropriete.ModeAcquisition, "ParSuccession", null, null));
                results.AddResult(new ValidationResult("Au moins un des éléments 'Titre onéreux', 'Par succession', 'Par donation' doit être sélectionné.",
                                                       this.Formulaire2048.OriginePropriete.ModeAcquisition, "ParDonation", null, null));
            }

            // This rule returns true when the problem is present, so the result is added without
            // negation, unlike the checks above.
            if (RG23_AdresseObligatoirePourPM_Cedant())
            {
                results.AddResult(new ValidationResult("Adresse obligatoire pour les personnes morales",
                                                       this.Formulaire2048.Cedant,
                                                       "Cedant", null, null));

            }

            // The helper returns the index of the first legal-person acquirer with no address, or
            // -1 when none is missing.
            int nrPMincomplete = RG23_AdresseObligatoirePourPM_ACQ();
            // Only the first faulty acquirer is reported: if entries 0 and 2 both lack an address,
            // only entry 0 is flagged, and entry 2 shows up on a later validation once entry 0 is
            // fixed.
            if (nrPMincomplete > -1)
            {
                results.AddResult(new ValidationResult("Adresse obligatoire pour les personnes morales",
                                                       this.Formulaire2048.Cession.AcquereurPersonneMorale[nrPMincomplete],
                                                       "Acquereur", null, null));
            }

            //R40
            if (this.Formulaire2048 != null && Cerfa == CERFA.CERFA_ToDefined)
            {
                // CERFA_ToDefined stands for a CERFA choice not yet made, and it blocks the
                // declaration until one is chosen.
                results.AddResult(new ValidationResult("Préciser le CERFA à utiliser pour la déclaration", this.Formulaire2048, "CERFA", null, null));
            }

            //2048TABSD
            if (this.Formulaire2048 != null && this.Formulaire2048.ImpotSocieteNonResidente != null &&
               !RG_2048TABSD_NoCorrectionImmeublesBatis())
            {
                // Evaluated only when the ImpotSocieteNonResidente section exists; the error
                // targets its Correction object.
                results.AddResult(new ValidationResult("Pour un terrain à bâtir, il n'y a pas de corrections applicables (Ligne 230)",
                                                       this.Formulaire2048.ImpotSocieteNonResidente.Correction,
                                                       "CorrectionImmeublesBatis", null, null));
            }

        }

        /// <summary>
        /// Validation des exonérations qui créent des discordances entre les champs
        /// de la déclaration et les mentions légales.
        /// </summary>
        private void CheckExonerationsJustifiees(ValidationResults results)
        {
            // Each message has a common first part and a second part chosen by PdfExterne: with an
            // external PDF the user is pointed to the declaration-type checkbox, otherwise to the
            // matching section of the declaration.
            string messageExonPvi = "Indiquer une clause d'exonération de PVI dans les mentions légales ou bien ";
            messageExonPvi += this.Formulaire2048.PdfExterne ?
                              "cocher la case PVI (Type de déclaration)" :
                              "compléter la déclaration (Plus-values immobilières)";

            string messageExonTfctc = "Indiquer une clause d'exonération de TFCTC dans les mentions légales ou bien ";
            messageExonTfctc += this.Formulaire2048.PdfExterne ?
                                "cocher la case TFCTC (Type de déclaration)" :
                                "compléter la déclaration (Terrains nus devenus constructibles)";

            string messageExonTctnrc = "Indiquer une clause d'exonération de TCTNRC dans les mentions légales ou bien ";
            messageExonTctnrc += this.Formulaire2048.PdfExterne ?
                                 "cocher la case TCTNRC (Type de déclaration)" :
                                 " compléter la déclaration (Terrains nus rendus constructibles)";

            // The "Supprimer" messages mirror the ones above and are used when a clause is present
            // but the declaration type does not allow it.
            string messageSuppExonPvi = "Supprimer la clause d'exonération de PVI dans les mentions légales ou bien ";
            messageSuppExonPvi += this.Formulaire2048.PdfExterne ?
                                  "décocher la case PVI (Type de déclaration)" :
                                  "mettre à 0 la déclaration (Plus-values immobilières)";

            string messageSuppExonTfctc = "Supprimer la clause d'exonération de TFCTC dans les mentions légales ou bien ";
            messageSuppExonTfctc += this.Formulaire2048.PdfExterne ?
                                    "décocher la case TFCTC (Type de déclaration)" :
                                    "mettre à 0 la déclaration (Terrains nus devenus constructibles)";

            string messageSuppExonTctnrc = "Supprimer la clause d'exonération de TCTNRC dans les mentions légales ou bien ";
            messageSuppExonTctnrc += this.Formulaire2048.PdfExterne ?
                                     "décocher la case TCTNRC (Type de déclaration)" :
                                     "mettre à 0 la déclaration (Terrains nus rendus constructibles)";

            // For each declaration type listed, each of the PVI, TFCTC and TCTNRC clauses is
            // either required or forbidden. A missing required clause gets an "Indiquer" message
            // and a present forbidden clause gets a "Supprimer" message; a type not listed adds
            // nothing. An empty string counts as absent, but whitespace counts as present.
            switch (this.Formulaire2048.TypeDeclaration)
            {
                // All three clauses are required.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisAvecReductionTFCTCSansTCTNRC:
                    if (string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // The PVI clause is forbidden; the TFCTC and TCTNRC clauses are required.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisAvecReductionTFCTCMaisLocalSansConventionAvecTCTNRC:
                    if (!string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageSuppExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // The PVI and TCTNRC clauses are required; the TFCTC clause is forbidden.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisAvecReductionPviEtTfctc:
                    if (string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageSuppExonTfctc, this, "ClauseExonerationTFCTC", null, null));
                    break;

                // The PVI and TFCTC clauses are forbidden; only the TCTNRC clause is required.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisSansReductionPviEtTfctc:
                    if (!string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageSuppExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageSuppExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // The PVI and TCTNRC clauses are forbidden; only the TFCTC clause is required.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisSansReductionPviEtTfctcMaisLocalSansConventionAvecTCTNRC:
                    if (!string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageSuppExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageSuppExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // All three clauses are forbidden, so every filled clause gets a removal message.
                case TypeDeclaration2048IMM.PviRdcEtMNAEtEctIndivisSansReductionTFCTCAvecLocalEtTCTNRC:
                    if (!string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageSuppExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageSuppExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageSuppExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // The PVI and TFCTC clauses are required; the TCTNRC clause is forbidden.
                case TypeDeclaration2048IMM.PviExonereeEtCedantONR_AvecTFCTC:
                    if (string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageSuppExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;

                // Only the PVI clause is required. For example, a form with just a TFCTC clause
                // gets two results: add a PVI clause and remove the TFCTC one.
                case TypeDeclaration2048IMM.PviExonereeEtCedantNonResident:
                    if (string.IsNullOrEmpty(this.ClauseExonerationPVI))
                        results.AddResult(new ValidationResult(messageExonPvi, this, "ClauseExonerationPVI", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTFCTC))
                        results.AddResult(new ValidationResult(messageSuppExonTfctc, this, "ClauseExonerationTFCTC", null, null));

                    if (!string.IsNullOrEmpty(this.ClauseExonerationTCTNRC))
                        results.AddResult(new ValidationResult(messageSuppExonTctnrc, this, "ClauseExonerationTCTNRC", null, null));
                    break;
            }
        }

        /// <summary>
        /// Reports at most one result, whether bases are missing, extra, or both.
        /// </summary>
        private void CheckCoherenceFondementsTaxation2008VsFormulaire2048(ValidationResults results)
        {
            // If no 2008 basis has been entered, the method returns at once, so this check never
            // flags required bases when the list is empty.
            if (this.Formulaire2048 == null || this.ComplementsPvi == null || this.ComplementsPvi.FondementTaxation2008 == null || this.ComplementsPvi.FondementTaxation2008.Count == 0)
                return;

            List<FondementTaxation2008.FondementTaxationBase> fondementsPresentsDansForm2048;

            // In spite of its name, this variable holds the bases entered in
            // ComplementsPvi.FondementTaxation2008.
            IEnumerable<FondementTaxation2008.FondementTaxationBase> fondementsPresentsDansForm2009 = this.ComplementsPvi.FondementTaxation2008.BasesTaxation;


            // The helper fills the list with the bases that Formulaire2048 and this object make
            // necessary.
            FondementTaxationUtils.DeterminationFondementsTaxationRequis(this.Formulaire2048, this,
                                                                         out fondementsPresentsDansForm2048);

            //fondements utiles et non dans le 2009
            IEnumerable<FondementTaxation2008.FondementTaxationBase> fondementsUtilesManquants2009 = fondementsPresentsDansForm2048.Except(fondementsPresentsDansForm2009);

            //fondements du 2009 qui ne sont plus utiles (en trop)
            IEnumerable<FondementTaxation2008.FondementTaxationBase> fondementsEnTrop = fondementsPresentsDansForm2009.Except(fondementsPresentsDansForm2048);


            // A difference in either direction counts. For example, required {A, B} with entered
            // {A} leaves B missing, and required {A} with entered {A, C} leaves C extra.
            bool incoherenceTrouvee = fondementsUtilesManquants2009.Count() > 0 || fondementsEnTrop.Count() > 0;

            if (incoherenceTrouvee)
            {
                string strMessage;
                // The message always lists the full required set, not just the difference, with
                // singular or plural wording depending on whether that set has one element or
                // more.
                if (fondementsPresentsDansForm2048.Count > 0)
                {
                    string listeFondementsUtiles = fondementsPresentsDansForm2048.ToConcatenatedString();
                    if (fondementsPresentsDansForm2048.Count == 1)
                        strMessage = "D'après le formulaire 2048, seule la base de taxation {0} est utile";
                    else
                        strMessage = "D'après le formulaire 2048, seules les bases de taxation {0} sont utiles";

                    strMessage = string.Format(strMessage, listeFondementsUtiles);
                }
                else
                {
                    // Reached when bases were entered but the form requires none, so every entered
                    // basis is extra.
                    strMessage = "D'après le formulaire 2048, il ne devrait y avoir aucune base de taxation.";
                }

                results.AddResult(new ValidationResult(strMessage,
                                           this.ComplementsPvi, "FondementTaxation2008", null, null));

            }


        }

        /// <summary>
        /// ComplementsPvi and its FondementTaxation2008 list are dereferenced directly, so they
        /// must be set before this is called.
        /// </summary>
        public bool RGAuMoinsUnFondementTaxation2008()
        {
            //Pas nécessaire lors d'une exonération totale
            if (this.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PviExonereeEtCedantONR)
                return true;

            // Outside the fully exempt type, at least one 2008 basis must exist.
            return this.ComplementsPvi.FondementTaxation2008.Count > 0;
        }

        public bool RGAuMoinsUnFondementTaxation2009()
        {
            //Pas nécessaire lors d'une exonération totale
            if (this.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PviExonereeEtCedantONR)
                return true;

            // Same rule as the 2008 version, applied to the 2009 list, with the same exemption
            // shortcut.
            return this.ComplementsPvi.FondementTaxation2009.Count > 0;
        }

        public bool RGAuMoinsUnFondementTaxation2007()
        {
            // Unlike the 2008 and 2009 rules, there is no shortcut for the exempt declaration type
            // here.
            if (this.ComplementsPvi.FondementTaxation2007.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Méthode qui test si la PVI contient des warnings
        /// </summary>
        /// <param name="warningList">Liste des warnings présents</param>
        /// <returns>Vrai si des warnings ont été trouvés, sinon faux</returns>
        public bool HasWarnings(ref string warningList)
        {
            // Any text the caller passed in through the ref argument is discarded, so the result
            // reflects only this call.
            warningList = string.Empty;

            if (this.Formulaire2048.PdfExterne == true)
            {
                // The basis check is done only for an external PDF with a nonzero Cout.
                if (this.Cout != 0)
                {
                    // Despite its name, the flag becomes true as soon as any 2009 basis has a
                    // nonzero amount. With amounts 0 and 0, or an empty list, it stays false and
                    // the warning is added; one amount of 1500 is enough to stop it.
                    bool bAllCheck = false;
                    foreach (FondementTaxation2009 currentItem in this.ComplementsPvi.FondementTaxation2009)
                        if (currentItem.MontantBaseTaxation != 0)
                            bAllCheck = true;

                    if (bAllCheck == false)
                        warningList += "Vérifiez la cohérence des bases de taxation des fondements de taxation" + Environment.NewLine;
                }
            }

            // True exactly when at least one warning line was appended.
            return !string.IsNullOrEmpty(warningList);
        }

        private bool WarningCedantNonResidentEtPviExo()
        {
            // True only for a seller not resident in France, as judged by IsCedantResidentFrance,
            // when ExonerationTotal is set.
            if (!this.Formulaire2048.IsCedantResidentFrance() && this.ExonerationTotal)
                return true;

            return false;
        }

        private bool RG23_AdresseObligatoirePourPM_Cedant()
        {
            // Returns true (a failure) only when a legal-person seller exists and has no address;
            // with no legal-person seller it returns false.
            if (this.Formulaire2048.Cedant.CedantPersonneMorale != null &&
                this.Formulaire2048.Cedant.CedantPersonneMorale.Adresse == null)

                return true;

            return false;
        }

        /// <summary>
        /// Retourne -1 si l'adresse est valide pour toutes les PM
        /// Retourne l'indice de la première PMMmal formeée
        /// </summary>
        private int RG23_AdresseObligatoirePourPM_ACQ()
        {
            //PM
            if (this.Formulaire2048.Cession.AcquereurPersonneMorale != null &&
               this.Formulaire2048.Cession.AcquereurPersonneMorale.Count > 0)
            {
                // Scans in list order and stops at the first acquirer with no address; a null or
                // empty list falls through to -1.
                for (int i = 0; i < this.Formulaire2048.Cession.AcquereurPersonneMorale.Count; i++)
                {
                    if (this.Formulaire2048.Cession.AcquereurPersonneMorale[i].Adresse == null)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Valide la liste d'adresses du bien cédé
        /// </summary>
        public bool RGValidateAdresseBien()
        {
            // The outcome depends entirely on the rules that ValidItem defines for the ruleset
            // named "Ruleset2007".
            return ValidItem.IsValidObject(this.Formulaire2048.BienCede.Adresse, "Ruleset2007");
        }

        private bool RGDatesOriginePropriétéAnterieuresDateDeclaration()
        {
            // If the form, its Liquidation or its OriginePropriete is missing, the rule passes
            // without comparing anything.
            if (this.Formulaire2048 != null &&
                this.Formulaire2048.Liquidation != null &&
                this.Formulaire2048.OriginePropriete != null)
            {
                //Dates d'acquisition
                if (this.Formulaire2048.OriginePropriete.DateAcquisition != null)
                    foreach (var date in this.Formulaire2048.OriginePropriete.DateAcquisition)
                        if (this.Formulaire2048.Liquidation.DateDeclarationDefaultNow <= date)
                            return false;

                //Dates d'acquisition du Terrain
                if (this.Formulaire2048.OriginePropriete.DateAcquisitionTerrain != null)
                    foreach (var date in this.Formulaire2048.OriginePropriete.DateAcquisitionTerrain)
                        if (this.Formulaire2048.Liquidation.DateDeclarationDefaultNow <= date)
                            return false;

                //Dates des travaux
                if (this.Formulaire2048.OriginePropriete.DateDebutTravaux != null)
                    foreach (var date in this.Formulaire2048.OriginePropriete.DateDebutTravaux)
                        if (this.Formulaire2048.Liquidation.DateDeclarationDefaultNow <= date)
                            return false;
            }

            // Reached when no date collection holds a date on or after the declaration date; a
            // null collection is skipped. A date on the same day as the declaration fails because
            // the comparison is <=.
            return true;
        }


        /// <summary>
        /// <para>Vérifie que le représentant accrédité a correctement été défini lorsqu'il est requis</para>
        /// </summary>
        /// <param name="errorMessageIfFailed">le message d'erreur résultat de la RG si échec</param>
        /// <returns>true si la RG réussit, sinon false</returns>
        public bool RGValideRepresentantAccredite(out string errorMessageIfFailed)
        {
            // Stays empty on every path that returns true before the representative is found to be
            // required.
            errorMessageIfFailed = String.Empty;

            string paysCedant = string.Empty;
            // With no seller address, the country stays empty when it is passed to
            // ShouldHaveRepresentantAccredite.
            if (this.Formulaire2048.Cedant.Adresse != null)
                paysCedant = this.Formulaire2048.Cedant.Adresse.Libelle_pays;

            //Cas particulier pour les exonérés non-résident
            if (this.Formulaire2048.Cedant.DispenseDeRepresentantAccredite)
                return true;


            // Whether a representative is needed depends on the declaration type, the sale price,
            // the CERFA reference year and the seller's country.
            if (!ShouldHaveRepresentantAccredite(this.Formulaire2048.TypeDeclaration, this.PrixDeVente, this.AnneeReferenceCERFA, paysCedant))
            {
                //Cela signifie qu'il n'y a pas besoin de représentant accrédité ni dans le cerfa, ni dans le 2048 séparé.
                return true;
            }

            // Set before the remaining checks, so every false returned from here on carries this
            // message.
            errorMessageIfFailed = "Vous devez spécifier un représentant accrédité domicilié en France.";

            // A required but absent representative fails in every project version.
            if (this.Formulaire2048.Cedant.RepresentantAccredite == null)
                return false;


            // For the 2009 version, a 2009 representative entry must exist and its address country
            // must read FRANCE after trimming; surrounding spaces do not matter.
            if (this.VersionCH == VersionProjet.Version2009)
            {
                if (!this.Formulaire2048.Cedant.RepresentantAccredite.ContainsRepresentant2009)
                    return false;

                // The address checked depends on whether the representative is a legal person
                // (RepresentantPersonneMorale2009) or not (Representant2009).
                if (this.Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2009)
                {
                    return this.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009 != null &&
                           this.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009.Adresse != null &&
                           !string.IsNullOrEmpty(this.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009.Adresse.Libelle_pays)
                           && this.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009.Adresse.Libelle_pays.Trim().EqualsIgnoreCase("FRANCE");
                }

                return this.Formulaire2048.Cedant.RepresentantAccredite.Representant2009 != null &&
                       this.Formulaire2048.Cedant.RepresentantAccredite.Representant2009.Adresse != null &&
                       !string.IsNullOrEmpty(this.Formulaire2048.Cedant.RepresentantAccredite.Representant2009.Adresse.Libelle_pays)
                       && this.Formulaire2048.Cedant.RepresentantAccredite.Representant2009.Adresse.Libelle_pays.Trim().EqualsIgnoreCase("FRANCE");
            }

            // Versions other than 2009 only require that a 2008 representative entry exists, with
            // no address or country check.
            return this.Formulaire2048.Cedant.RepresentantAccredite.ContainsRepresentant2008;
        }

        /// <summary>
        /// Détermine si le cédant habite dans la CEE ou pas
        /// </summary>
        public bool IsCedantInEEE()
        {
            // Defaults to empty so that a missing address or a null country name never reaches the
            // string calls below.
            string paysCedant = String.Empty;

            if (this.Formulaire2048.Cedant.Adresse != null)
                paysCedant = this.Formulaire2048.Cedant.Adresse.Libelle_pays ?? String.Empty;

            // France is accepted directly, before the extended list is consulted.
            if (paysCedant.EqualsIgnoreCase("FRANCE"))
                return true;

            // Any other country, uppercased, is looked up through Pays.IsInCEExtended together
            // with the 2007 country extension from ConstantesPvi.
            return Pays.IsInCEExtended(ConstantesPvi.CECountryExtension2007, paysCedant.ToUpper());
        }
    }
}
