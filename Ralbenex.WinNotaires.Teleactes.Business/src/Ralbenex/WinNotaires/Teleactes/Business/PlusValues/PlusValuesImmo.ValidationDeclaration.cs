/*
 * Validation rules for a real-estate capital-gains declaration (form 2048) held by this part of
 * the PlusValuesImmo class. The ValidateDeclaration methods run numbered rule checks in sequence,
 * and each rule that fails adds one message to the shared ValidationResults, so results appear in
 * the same order as the checks. ValidateDeclaration2009 first runs all of ValidateDeclaration2008
 * and then adds its own rules. A separate family of IsShemaEmbedeedCompatible methods returns
 * plain message lists. A non-empty list means the declaration cannot be sent electronically under
 * the embedded schema and must be filed on paper. Most checks read base.Formulaire2048, so it must
 * be loaded before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralbenex.Common.Tools;
using Ralbenex.Common.Tools.Html;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Common;
using Ralbenex.WinNotaires.Common.Tools;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Dao;
using Ralbenex.WinNotaires.Data.Dao.Helpers;
using Ralbenex.WinNotaires.Data.Entities;
using Ralbenex.WinNotaires.Data.Helpers;
using Ralbenex.WinNotaires.Data.Interfaces;
// using Ralbenex.WinNotaires.Resources; (no such namespace here; nothing of it is used)
using Ralbenex.WinNotaires.Teleactes.Business.Helpers;
using Ralbenex.WinNotaires.Teleactes.Business.Helpers.Pvi;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Formalite;
using Ralbenex.WinNotaires.Teleactes.Common.Helpers;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.PostFilter;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Aspose.Export;
using ZalsaRen.WinNotaires.Business.Export;
using ZalsaRen.WinNotaires.Business.Export.FolderHandlers;
using ZalsaRen.WinNotaires.Business.PrintingExternal;
using ZalsaRen.WinNotaires.Common.Interface;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.InOutsideService;
using ZalsaRen.WinNotaires.Planete.Business.Helpers;
using ZalsaRen.WinNotaires.Planete.Common;
using ZalsaRen.WinNotaires.Signature.Common;
using ZalsaRen.WinNotaires.SignatureOT.Business.Handlers;
using ZalsaRen.WinNotaires.SignatureOT.Common;

using Document = Aspose.Pdf.Document;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValuesImmo : DepotPvi,
        IVirementContainer,
        ISimpleTeleactable,
        ICodeSagesContainer,
        IWinnotDocumentContainer,
        IGestionSpf
        , IControleSpf
    {
        /// <summary>
        /// Compares the taxation bases entered in ComplementsPvi with the bases that
        /// FondementTaxationUtils derives from form 2048, and adds a single message when the two
        /// sets differ in either direction.
        /// </summary>
        private void CheckCoherenceFondementsTaxation2009VsFormulaire2048(ValidationResults results)
        {
            // There is nothing to compare without a form or with no entered bases. An empty
            // FondementTaxation2009 skips the check even when the form would require bases.
            if (base.Formulaire2048 == null 
                || this.ComplementsPvi == null 
                || this.ComplementsPvi.FondementTaxation2009 == null 
                || this.ComplementsPvi.FondementTaxation2009.Count == 0)
            {
                return;
            }

            // A form supplied as an external PDF has no structured lines to derive required bases
            // from, so the check stops here.
            if (base.Formulaire2048.PdfExterne)
            {
                return;
            }

            var basesInCerfa = this.ComplementsPvi.FondementTaxation2009.BasesTaxation;

            List<FondementTaxation2009.FondementTaxationBase2009> fondementsRequis;
            // fondementsRequis is filled through the out parameter from both the form and this
            // declaration. It is only read after the call returns.
            FondementTaxationUtils.DeterminationFondementsTaxationRequis(base.Formulaire2048, this, out fondementsRequis);

            // resultat les bases incohérentes : ok si count = 0
            var diffFondementCalculeVsCerfa = fondementsRequis.Except(basesInCerfa);
            // Except is a set difference using the element type's default equality, and duplicates
            // are ignored. For example, if bases B1 and B2 are required and only B1 is entered,
            // the first difference holds B2, the second is empty, and the sets count as
            // incoherent.
            var diffFondementCerfaVsCalcule = basesInCerfa.Except(fondementsRequis);
            // Both directions are needed: a missing required base and an extra entered base each
            // make the declaration incoherent.
            var basesIncoherentes = diffFondementCalculeVsCerfa.Count() > 0 || diffFondementCerfaVsCalcule.Count() > 0;

            if (basesIncoherentes)
            {
                string message;

                // The message lists the required bases, so the user sees the target set rather
                // than the difference. Its wording is singular for one base and plural for
                // several.
                if (fondementsRequis.Count > 0)
                {
                    var concatenatedBases = fondementsRequis.ToConcatenatedString();
                    if (fondementsRequis.Count == 1)
                        message = "D'après le formulaire 2048, seule la base de taxation {0} est utile";
                    else
                        message = "D'après le formulaire 2048, seules les bases de taxation {0} sont utiles";

                    message = string.Format(message, concatenatedBases);
                }
                else // si le calcul ne remonte pas de fondements il ne faut pas en avoir en CERFA 2048
                {
                    // This branch runs when nothing is required but the form still holds at least
                    // one base.
                    message = "D'après le formulaire 2048, il ne devrait y avoir aucune base de taxation.";
                }

                // The message is attached to ComplementsPvi under the FondementTaxation2009 member
                // name.
                results.AddResult(new ValidationResult(message, this.ComplementsPvi, "FondementTaxation2009", null, null));
            }
        }

        /// <summary>
        /// Runs the rules for the 2007 layout unconditionally and in a fixed order. Every rule is
        /// evaluated even after an earlier one fails, so several messages can be produced at once.
        /// </summary>
        private void ValidateDeclaration2007(ValidationResults results)
        {
            // RG94 returns text rather than a flag. Null or empty text means the rule passed.
            string message = RG94();
            if (!string.IsNullOrEmpty(message))
                results.AddResult(new ValidationResult(message, base.Formulaire2048, "PlusValueDetail", null, null));

            if (!RG95_0())
                results.AddResult(new ValidationResult("Si le cédant est une personne morale, si une fraction est renseignée, il faut renseigner les parts des associés afin de calculer les lignes 51 à 53.", this, "Formulaire2048", null, null));

            if (!RG95_1())
                results.AddResult(new ValidationResult("Si le cédant est une personne morale, au moins une des données lignes 51, 52, 53 ou 400 doit être renseignée.", this, "Formulaire2048", null, null));

            if (!RG95_3())
                results.AddResult(new ValidationResult("Si le cédant est une personne morale, lorsque la donnée ligne 400 est renseignée, alors les lignes 200, 230, 300 et 340 doivent l'être également", this, "Formulaire2048", null, null));

            // The RG82 and RG89 messages are attached to PlusValueTotale, while the RG85 message
            // targets Liquidation.
            if (!RG82())
                results.AddResult(new ValidationResult("Si plusieurs lignes 44 sont renseignées, alors la ligne 45 doit être  égale à la somme des lignes 44 renseignées", base.Formulaire2048.PlusValueTotale, "PlusValueImposableGlobale", null, null));

            if (!RG89())
                results.AddResult(new ValidationResult("Si le cédant est une personne physique, les ligne 51, 52, 53 et 400 ne doivent pas être renseignées", base.Formulaire2048.PlusValueTotale, "PlusValueImposableGlobale", null, null));

            if (!RG85())
                results.AddResult(new ValidationResult("Si l'abattement forestier est renseigné, alors le cédant doit être une personne physique résident en France.", base.Formulaire2048.Liquidation, "Abattement", null, null));
        }

        /// <summary>
        /// Rules for the 2008 layout and later. All of them are skipped when the form is an
        /// external PDF, in which case no message is added at all.
        /// </summary>
        private void ValidateDeclaration2008(ValidationResults results)
        {
            if (!base.Formulaire2048.PdfExterne)
            {
                // && binds tighter than ||, so this block runs when the declaration type is none
                // of 1, 3 or 5, or when it is type 7.
                if (base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration1 
                    && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration3 
                    && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration5 
                    || base.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TypeDeclaration7)
                {
                    string message = RG94();
                    if (!string.IsNullOrEmpty(message))
                        results.AddResult(new ValidationResult(message, base.Formulaire2048, "PlusValueDetail", null, null));

                    if (!this.IsAbattementLigne46Ok())
                        results.AddResult(new ValidationResult("Depuis le 1er octobre 2011, l'abattement Ligne 46 doit être nulle.", base.Formulaire2048, "PlusValueDetail", null, null));
                }

                if (!RG95_0())
                    results.AddResult(new ValidationResult("Si le cédant est une personne morale, si une fraction est renseignée, il faut renseigner les parts des associés afin de calculer les lignes 51 à 54.", this, "Formulaire2048", null, null));

                // This uses the same type filter as above, so RG95_1 and RG95_1b are not applied
                // to types 1, 3 and 5.
                if (base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration1 
                    && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration3
                    && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration5 
                    || base.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TypeDeclaration7)
                {
                    if (!RG95_1())
                        results.AddResult(new ValidationResult("Si le cédant est une personne morale, au moins une des données lignes 51, 52, 53, 54 ou 400 doit être renseignée.", this, "Formulaire2048", null, null));

                    if (!RG95_1b())
                        results.AddResult(new ValidationResult("Si la page 'Société IS non résidente' est complétée alors la ligne 400 doit être différente de 0.", this, "Formulaire2048", null, null));
                }

                if (!RG95_3())
                    results.AddResult(new ValidationResult("Si le cédant est une personne morale, lorsque la donnée ligne 400 est renseignée, alors les lignes 200, 230, 300 et 340 doivent l'être également", this, "Formulaire2048", null, null));

                // This rule exists only from this layout onward and is not part of the 2007 rule
                // set.
                if (!RG_Cedant_PM_Associes_PM())
                    results.AddResult(new ValidationResult("Si le cédant est une personne morale, ses associés ne peuvent pas être des personnes morales", this, "Formulaire2048", null, null));

                if (!RG82())
                    results.AddResult(new ValidationResult("Si plusieurs lignes 44 sont renseignées, alors la ligne 45 doit être  égale à la somme des lignes 44 renseignées", base.Formulaire2048.PlusValueTotale, "PlusValueImposableGlobale", null, null));

                if (!RG89())
                    results.AddResult(new ValidationResult("Si le cédant est une personne physique, les ligne 51, 52, 53, 54 et 400 ne doivent pas être renseignées", base.Formulaire2048.PlusValueTotale, "PlusValueImposableGlobale", null, null));

                if (!RG85())
                    results.AddResult(new ValidationResult("Si l'abattement forestier est renseigné, alors le cédant doit être une personne physique résident en France.", base.Formulaire2048.Liquidation, "Abattement", null, null));

                //  Depuis Loi 2011
                if (AnneeReferenceCERFA>= 2011)
                {
                    // RG166 and RG166_TCTNRC each apply their own declaration-type filter
                    // internally. Here they are also limited to a reference year of 2011 or later.
                    if (!RG166())
                        results.AddResult(new ValidationResult("Le prix de cession du terrain doit être renseigné - (lignes 01).", base.Formulaire2048.TFCTC.BaseTaxable, "TFCTC", null, null));
                    if (!RG166_TCTNRC())
                        results.AddResult(new ValidationResult("Les prix de cession et d'acquisition doivent être renseignés (lignes 010, 020, 0220).", base.Formulaire2048.TCTNRC.BaseTaxable, "TCTNRC", null, null));
                }
            }
        }

        /// <summary>
        /// Returne une liste de message si le cerfa n'est pas compatible avec la version du shéma embarqué 
        /// On bascule en shéma ulterieur
        /// </summary>
        private List<string> IsShemaEmbedeedCompatibleTa2009()
        {
            // Only the Loi201410 checks are dispatched from here.
            return this.IsShemaEmbedeedCompatibleTa2009_Loi201410();
        }

        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi201410()
        {
            // Dispatches on the CERFA variant. Any CERFA other than these two gets an empty list,
            // which callers read as compatible.
            if (Cerfa == CERFA.CERFA_2048_TAB_SD)
            {
                return this.IsShemaEmbedeedCompatibleTa2009_Loi201410_TABSD();
            }

            if (Cerfa == CERFA.CERFA_2048_IMM_SD)
            {
                return this.IsShemaEmbedeedCompatibleTa2009_Loi201410_IMMSD();
            }

            return new List<string>();
        }

        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi201410_TABSD()
        {
            if (this.Cerfa != CERFA.CERFA_2048_TAB_SD)
                return new List<string>();

            return new List<string>();
        }


        /// <summary>
        /// Check IMM Sans Division
        /// </summary>
        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi201410_IMMSD()
        {
            if (this.Cerfa != CERFA.CERFA_2048_IMM_SD)
                return new List<string>();

            var messages = new List<string>();

            bool ndeclLign48Negatif = false;
            bool ndeclLign98Negatif = false;

            foreach (PlusValueFraction pvd in base.Formulaire2048.PlusValueDetail)
            {
                int nPlusValueIR;
                int.TryParse(pvd.NetteImposable.NetImposableApresAbattementExceptionnel, out nPlusValueIR);

                int nPlusValuePS;
                int.TryParse(pvd.NetteImposablePS.NetImposableApresAbattementExceptionnel, out nPlusValuePS);

                ndeclLign48Negatif = nPlusValueIR < 0;
                ndeclLign98Negatif = nPlusValuePS < 0;

                if (ndeclLign48Negatif | ndeclLign98Negatif)
                {
                    break;
                }
            }

            return messages;
        }


        /// <summary>
        /// Dispatcher for the 2013 rules, with the same pattern as the Loi201410 one: TAB_SD and
        /// IMM_SD have dedicated checks and every other CERFA returns an empty list.
        /// </summary>
        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi2013()
        {
            if (Cerfa == CERFA.CERFA_2048_TAB_SD)
            {
                return this.IsShemaEmbedeedCompatibleTa2009_Loi2013_TABSD();
            }

            if (Cerfa == CERFA.CERFA_2048_IMM_SD)
            {
                return this.IsShemaEmbedeedCompatibleTa2009_Loi2013_IMMSD();
            }

            return new List<string>();
        }

        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi2013_TABSD()
        {
            if (this.Cerfa != CERFA.CERFA_2048_TAB_SD)
                return new List<string>();

            // Compatibility is granted outright when all three exoneration clauses (PVI, TFCTC,
            // TCTNRC) hold text. If any one of them is empty, the date test below decides.
            if (!string.IsNullOrEmpty(base.ClauseExonerationPVI) &&
                !string.IsNullOrEmpty(base.ClauseExonerationTFCTC) &&
                !string.IsNullOrEmpty(base.ClauseExonerationTCTNRC))
                return new List<string>();

            // manage date
            if (base.Formulaire2048.Liquidation.DateDeclarationDefaultNow < new DateTime(2014, 10, 1))
            {
                // Declarations dated before 1 October 2014 remain compatible.
                return new List<string>();
            }

            var messages = new List<string>();

            var sb = new StringBuilder();
            // The first message is the shared CERFA_2048_TAB_SD_NON_TELEACTABLES text, and the
            // second tells the user to file on paper.
            sb.Append(CERFA_2048_TAB_SD_NON_TELEACTABLES);

            messages.Add(sb.ToString());

            messages.Add("Veuillez procéder à un dépôt sous format ‘papier’");

            return messages;
        }


        /// <summary>
        /// Check IMM Sans Division
        /// </summary>
        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi2013_IMMSD()
        {
            if (this.Cerfa != CERFA.CERFA_2048_IMM_SD)
                return new List<string>();

            var messages = new List<string>();

            bool ndeclLign48Negatif = false;
            bool ndeclLign98Negatif = false;

            foreach (PlusValueFraction pvd in base.Formulaire2048.PlusValueDetail)
            {
                int nPlusValueIR;
                // When parsing fails, for example on empty or null text, TryParse leaves 0, and
                // that value is treated as not negative.
                int.TryParse(pvd.NetteImposable.NetImposableApresAbattementExceptionnel, out nPlusValueIR);

                int nPlusValuePS;
                int.TryParse(pvd.NetteImposablePS.NetImposableApresAbattementExceptionnel, out nPlusValuePS);

                ndeclLign48Negatif = nPlusValueIR < 0;
                ndeclLign98Negatif = nPlusValuePS < 0;

                if (ndeclLign48Negatif | ndeclLign98Negatif)
                {
                    break;
                }
            }

            var sb = new StringBuilder();
            // Nothing is added when neither line is negative, so an empty list means compatible.
            if (ndeclLign48Negatif | ndeclLign98Negatif)
            {
                sb.Append("Les schémas actuels (fournis par la DGFIP) de transmission des informations relatives aux PLUS-VALUES ne permettent pas de téléacter ");
                sb.Append(" les déclarations comprenant des lignes 48 ou 98 négatives.");

                messages.Add(sb.ToString());

                messages.Add("Veuillez procéder à un dépôt sous format ‘papier’");
            }

            return messages;
        }

        private List<string> IsShemaEmbedeedCompatibleTa2009_Loi2012()
        {
            var messages = new List<string>();

            var ndeclLign80Negatif = false;
            var hasLigne80Montant = !StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.Liquidation.SurtaxeL80);

            // All fractions are scanned with no early exit, because once the flag is set true it
            // is never reset.
            foreach (PlusValueFraction pvd in base.Formulaire2048.PlusValueDetail)
            {
                int nNModeCalcul;
                int.TryParse(pvd.NetteImposable.NetImposable, out nNModeCalcul);

                if (nNModeCalcul < 0)
                    ndeclLign80Negatif = true;
            }

            var sb = new StringBuilder();
            if (hasLigne80Montant | ndeclLign80Negatif)
                sb.Append("Les schémas actuels (fournis par la DGFIP) de transmission des informations relatives aux PLUS-VALUES ne permettent pas de téléacter ");
            if (hasLigne80Montant)
                sb.Append("les mutations concernées par la taxe prévue à l’article 1609 NONIES G du CGI (Ligne 80)");
            if (hasLigne80Montant & ndeclLign80Negatif)
                sb.Append(" et ");
            if (ndeclLign80Negatif)
                sb.Append(" les déclarations comprenant des fractions négatives - ");
            // The paper-filing instruction is added only together with the explanation, so the
            // list holds either zero or two messages.
            if (hasLigne80Montant | ndeclLign80Negatif)
            {
                messages.Add(sb.ToString());
                messages.Add("Veuillez procéder à un dépôt sous format ‘papier’");
            }

            return messages;
        }

        private List<string> IsShemaEmbedeedCompatibleTa2008()
        {
            // This method returns null rather than an empty list, so any caller must test for null
            // before iterating.
            return null;
        }

        private bool IsAbattementLigne46Ok()
        {
            // Declarations dated before 1 October 2011 always pass.
            if (base.Formulaire2048.Liquidation.DateDeclarationDefaultNow < new DateTime(2011, 10, 1))
                return true;

            // From that date, AbattementFixe on PlusValueTotale must be empty or zero. Any other
            // value fails.
            if (!StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.PlusValueTotale.AbattementFixe))
                return false;

            return true;
        }

        private void ValidateDeclaration2009(ValidationResults results)
        { 
            // The 2008 rules are reused in full, so their messages come before the three
            // 2009-specific ones added below.
            this.ValidateDeclaration2008(results);
            // The RG95_4 and RG165 messages are attached to the non-resident company's
            // PlusValueImposable, and the RG114 message to AssociesPresents.TotalPartD.
            if (!RG95_4())
                results.AddResult(new ValidationResult("Cette déclaration de PVI n'est pas téléactable car la ligne 400 est égale à 0.", base.Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, "PlusValueImposable", null, null));

            if (!RG165())
                results.AddResult(new ValidationResult("Les données total D et DA concernant les associés étrangers étant renseignées, il faut compléter la page réservée aux sociétés non résidentes (ligne 400 non nulle).", base.Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, "PlusValueImposable", null, null));

            if (!RG114())
                results.AddResult(new ValidationResult("Si la ligne 400 est renseignée, alors il faut renseigner le % des cases D et DA à utiliser pour déterminer la quote-part de plus-value imposable.", base.Formulaire2048.AssociesPresents.TotalPartD, "TotalPartD", null, null));
        }

        /// <summary>
        /// Validation V6
        /// </summary>
        public bool RG166()
        {
            // cas des type de déclaration pour lequels pose les problemes
            if (base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration2
                && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration3 
            && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration7
                || base.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TypeDeclaration6) // inclus le type 1-4-5-6
            {
                // For the listed declaration types, an empty or zero land sale price on the TFCTC
                // base fails the rule. All other types pass.
                if (StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Validation V6
        /// </summary>
        public bool RG166_TCTNRC()
        {
            // cas des type de déclaration pour lequels pose les problemes
            if (base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration4
            && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration5
            && base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.TypeDeclaration7
                || base.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TypeDeclaration6) // inclus le type 1-2-3-6
            {
                // The three TCTNRC amounts are tested in order: sale price, acquisition price,
                // then updated acquisition price. The first one that is empty or zero returns
                // false, and all three must be filled to pass.
                if (StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain))
                    return false;

                if (StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain))
                    return false;

                if (StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise))
                    return false;
            }
            return true;
        }

        private bool RG114()
        {
            // The rule differs by saved schema version. Under Loi201603a, share C must also be
            // non-positive and at least one associate must exist before the rule can fail.
            if (VersionSchemaImm2048_Saved != SchemaVersionsPVI.Loi201603a)
            {
                //  Societe non resident renseignée ?
                if (base.Formulaire2048.ImpotSocieteNonResidente != null 
                    && !base.Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues()
                    //  Plus-value imposable renseignée ?
                    && !StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable)
                    //  Pourcentage de valeurs Part D et DA sont valables ?
                    && base.Formulaire2048.AssociesPresents.TotalPartD <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.TotalPartDA <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.TotalPartE <= decimal.Zero)
                    return false;
            }
            else
            {
                // Fails only when every condition holds. For example, with a filled non-resident
                // page, PlusValueImposable "5000", D, DA, E and C totals all at 0, and two
                // associates, the result is false. Adding a positive value to any one share total
                // makes it pass.
                if(base.Formulaire2048.ImpotSocieteNonResidente != null
                    && !base.Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues()
                    //  Plus-value imposable renseignée ?
                    && !StringExtensions.IsNullOrEmptyOrZero(base.Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable)
                    //  Pourcentage de valeurs Part D, C et DA sont valables ?
                    && base.Formulaire2048.AssociesPresents.TotalPartD <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.TotalPartDA <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.TotalPartE <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.TotalPartC <= decimal.Zero
                    && base.Formulaire2048.AssociesPresents.Associes.Count != 0
                    )
                    return false;
            }
            return true;
        }
        

    }
}
