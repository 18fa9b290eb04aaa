/*
 * Computes and checks the data of a real-estate capital-gains declaration: which taxation bases
 * belong to which detail grid, which grids are shown for the selected CERFA, and which dated
 * constants table applies. The grid-visibility tests drive ClearUselessFondementTaxation, which
 * removes bases whose grid is hidden. DateReferenceCERFA feeds both AnneeReferenceCERFA and
 * Constantes2048, so the declaration date chooses both the rate table and the year-based rules.
 * The generated PDF is kept as a Base64 string on Formulaire2048, and is written to disk and read
 * back from disk by the document methods. Self-validation methods tagged per ruleset add their
 * errors to a shared ValidationResults, and stop once the declaration is past preparation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi.Archive;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi.CommonPvi;
using ZalsaRen.WinNotaires.Common.Interfaces;
using ZalsaRen.WinNotaires.Common.Signature.Common;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf.Common;
using ZalsaRen.Common.Validation.ErrorMessage;
using ZalsaRen.Common.Validation.ErrorMessage.Levels;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf.Reconnaissance;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Common.Tools;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.DTO;
using ZalsaRen.WinNotaires.Business.Recherches;
using Ralbenex.WinNotaires.Teleactes.Common.Fichiers;
using Ralbenex.WinNotaires.Planete.Data;
using Newtonsoft.Json.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer, ISimpleTeleactable, ICodeSagesContainer, IWinnotDocumentContainer, IGestionSpf, IControleSpf
    {

        #region IWinnotDocumentContainer

        /// <returns>
        /// <c>true</c> si le fondement de taxation est de type TCTNRC, sinon <c>false</c>.
        /// </returns>
        private static bool IsFondementTCTNRC(FondementTaxation2009 fondement)
        {
            // A null fondement counts as no match, so callers can pass collection entries without
            // checking them first; three 150 UTER bases of the 2007 table are treated as TCTNRC.
            if (fondement == null)
                return false;
            else
                return
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150UTERdepreciation ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150UTER8 ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150UTER33T;
        }

        /// <summary>
        /// Tells whether a base belongs to the plus-value (PVI) grid: five 150 U IR1 bases of the
        /// 2007 table and one of the 2008 table match, and null gives false.
        /// </summary>
        private static bool IsFondementPVI(FondementTaxation2009 fondement)
        {
            if (fondement == null)
                return false;
            else
                return
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150U_IR1_Par2itaNue ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150U_IR1_Par2ibSurvie ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150U_IR1_Par2iiAutrePleinePropriete ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150U_IR1_Par2iiiTitulaireDemembrement ||
                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2007_150U_IR1_Par3Autres ||

                    fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.ABase2008_150U_IR1_Par5Autres;
        }


        /// <summary>
        /// Supprime les fondements de taxations qui ne doivent pas apparaitre, couche fonctionnelle
        /// </summary>
        /// <remarks>
        /// Effectue pour les cas pris en charge :
        /// - La suppression des fondements pour les grilles non visibles
        /// - Pour CERFA2048IMM-SD, et si plusieurs cases cochés sur le cerfa en plus du cas 6 (on a 150 U et 150 UTER)
        ///   <br>Dans ce cas, le 150 U est requis, mais c'est une GRILLE PVI !
        ///   <br>On supprime alors le 150UTER qui n'est pas cohérent avec le CERFA
        /// </remarks>
        public void ClearUselessFondementTaxation()
        {
            // On évite, d'effectuer le traitement si le flux est reçu depuis le PDF
            if (base.Formulaire2048.PdfExterne)
                return;

            // Only Ruleset2008 and Ruleset2009 are pruned, and only while the declaration is
            // unlocked; any other ruleset value, Ruleset2007 included, leaves the bases untouched.
            if (Ruleset.Equals("Ruleset2008") && !IsLocked)
            {
                ClearUselessFondementTaxation2008();
            }
            else if (Ruleset.Equals("Ruleset2009") && !IsLocked)
            {
                ClearUselessFondementTaxation2009();
            }
        }

        private void ClearUselessFondementTaxation2008()
        {
            // When none of the three grids is visible, every 2008 base is removed, whatever its
            // type.
            var removeAllDependancy = !IsGridVisible_TFCTC() && !IsGridVisible_TCTNRC() && !IsGridVisible_PlusValue();

            var fondementsTaxationToRemove = new List<FondementTaxation2008>();
            foreach (var fondement in base.ComplementsPvi.FondementTaxation2008)
            {
                // This is the 2009 removal condition written in negated form: a base is kept only
                // if not everything is removed and it is not a TFCTC, TCTNRC or PVI base whose
                // grid is hidden. Bases of any other type are kept while at least one grid shows.
                if (!removeAllDependancy && !(IsFondementTFCTC(fondement) && !IsGridVisible_TFCTC())
                    && !(IsFondementTCTNRC(fondement) && !IsGridVisible_TCTNRC())
                    && !(IsFondementPVI(fondement) && !IsGridVisible_PlusValue()))
                    continue;

                fondementsTaxationToRemove.Add(fondement);
            }

            // The removals run only after the loop over ComplementsPvi.FondementTaxation2008 has
            // finished, so RetirerDroit never runs during that enumeration.
            foreach (var fondement in fondementsTaxationToRemove)
                RetirerDroit(fondement);
        }

        private void ClearUselessFondementTaxation2009()
        {
            // If all three grids are hidden, this flag makes every 2009 base a candidate for
            // removal.
            bool removeAllDependancy = !IsGridVisible_TFCTC() && !IsGridVisible_TCTNRC() && !IsGridVisible_PlusValue();

            List<FondementTaxation2009> fondementsTaxationToRemove = new List<FondementTaxation2009>();
            foreach (FondementTaxation2009 fondement in base.ComplementsPvi.FondementTaxation2009)
            {
                // Example: with CERFA_2048_IMM_SD the TFCTC and TCTNRC grids are hidden, so an
                // unexempted PVI base is kept while a TCTNRC base is removed.
                if (removeAllDependancy ||
                    (IsFondementTFCTC(fondement) && !IsGridVisible_TFCTC()) ||
                    (IsFondementTCTNRC(fondement) && !IsGridVisible_TCTNRC()) ||
                    (IsFondementPVI(fondement) && !IsGridVisible_PlusValue()))

                    fondementsTaxationToRemove.Add(fondement);
            }

            // As in the 2008 version, removal is done in a second pass after the enumeration of
            // FondementTaxation2009 is complete.
            foreach (var fondement in fondementsTaxationToRemove)
            {
                RetirerDroit(fondement);
            }
        }

        public bool DetermineExonerationRSA()
        {
            // The rule is picked by the project version, while Constantes2048 below is picked by
            // the CERFA reference date, so the two can come from different years.
            switch (VersionCH)
            {
                case VersionProjet.Version2007: return DetermineExonerationRSA2007();
                case VersionProjet.Version2008: return DetermineExonerationRSA2008();
                case VersionProjet.Version2009: return DetermineExonerationRSA2009();
                // Any version not listed uses the 2009 rule.
                default: return DetermineExonerationRSA2009();
            }
        }

        private bool DetermineExonerationRSA2007()
        {
            if (!Constantes2048.HasLigne74)
                return true;

            // Matches article 150 U with no paragraph and alinea "*1", or paragraph "1", alinea
            // "*1" and article 150 U A or 150 U B; only the article is compared without case, the
            // paragraph and alinea must match exactly.
            var f150ff = from f in ComplementsPvi.FondementTaxation2007
                         where (StringExtensions.EqualsIgnoreCase(f.NumeroArticleCgi, "150 U")
                         && string.IsNullOrEmpty(f.NumeroParagrapheCgi)
                         && f.NumeroAlineaCgi == "*1")
                              ||
                              (f.NumeroParagrapheCgi == "1"
                              && f.NumeroAlineaCgi == "*1"
                              && (StringExtensions.EqualsIgnoreCase(f.NumeroArticleCgi, "150 U A")
                                  || StringExtensions.EqualsIgnoreCase(f.NumeroArticleCgi, "150 U B")))
                         select f;

            // One matching 2007 base is enough to grant the exoneration.
            if (f150ff.Any())
                return true;
            else return false;
        }

        private bool DetermineExonerationRSA2008()
        {
            if (!Constantes2048.HasLigne74)
                return true;

            return false;
        }

        private bool DetermineExonerationRSA2009()
        {
            // Same rule as 2008: the taxation bases play no part in the result.
            if (!Constantes2048.HasLigne74)
                return true;

            return false;
        }

        /// <summary>
        /// La propriété retourne l'année de référence pour la génération du CERFA(fichier PDF actuellement).
        /// Elle vaut l'année de la date de déclaration, ou l'année en cours si cette date n'est pas renseignée.
        /// </summary>
        public int AnneeReferenceCERFA
        {
            get
            {
                return DateReferenceCERFA.Year;
            }
        }

        /// <summary>
        /// Shared by AnneeReferenceCERFA and Constantes2048, so the year test and the date
        /// thresholds both work from this one value.
        /// </summary>
        private DateTime DateReferenceCERFA
        {
            get
            {
                // The declaration date is read from the liquidation block of Formulaire2048 on
                // each access.
                var dateref = base.Formulaire2048.Liquidation.DateDeclarationDefaultNow;

                // DateDeclarationDefaultNow can hold a date with a year before 1900, such as
                // DateTime.MinValue with year 1. In that case the current date is used, so the
                // tables below still get a real year.
                if (dateref.Year < 1900)
                    dateref = DateTime.Now;

                return dateref;
            }
        }

        /// <summary>
        /// A new table object is built on each access from the reference date, so callers that read
        /// it several times get several instances of the same period.
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.IConstantes2048 Constantes2048
        {
            get
            {
                // Example: a declaration dated 2012-07-20 has year 2012, fails every test up to
                // and including the 2012-07-01 one, and passes the 2012-08-17 test, which gives
                // Constantes2012_Juillet.
                var dateDeclaration = DateReferenceCERFA;
                if (AnneeReferenceCERFA < 2008)
                    return new Constantes2007();
                if (AnneeReferenceCERFA < 2009)
                    return new Constantes2008();
                if (AnneeReferenceCERFA < 2011)
                    return new Constantes2009_2010();
                // The thresholds are checked in ascending order, and each one is reached only if
                // the date is on or after the previous one, so each date matches exactly one
                // table.
                if (dateDeclaration < new DateTime(2011, 10, 1))
                    return new Constantes2011_Janvier(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD);
                if (dateDeclaration < new DateTime(2012, 2, 1))
                    return new Constantes2011_Octobre(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD);
                // The February 2012 table (the 30-year allowance scale) holds until the social
                // levy rises to 5.4 on 2012-07-01, where the July table starts.
                if (dateDeclaration < new DateTime(2012, 7, 1))
                    return new Constantes2012_Fevrier(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD);
                // From here up to the 2013 January table the Case D tax rate of the associates is
                // passed in; the January 2013 table also gets the forced L61/L62 flag for natural
                // persons.
                if (dateDeclaration < new DateTime(2012, 8, 17))
                    return new Constantes2012_Juillet(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD);
                if (dateDeclaration < new DateTime(2013, 1, 1))
                    return new Constantes2012_Août(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD);
                if (dateDeclaration < new DateTime(2013, 9, 1))
                    return new Constantes2013_Janvier(base.Formulaire2048.AssociesPresents.TauxImpositionCaseD, base.Formulaire2048.Liquidation.PersonnePhysique_ForceL61L62);
                if (dateDeclaration < new DateTime(2014, 1, 1))
                    return new Constantes2013_Septembre(this);
                if (dateDeclaration < new DateTime(2014, 10, 1))
                    return new Constantes2014_Janvier(this);
                if (dateDeclaration < new DateTime(2016, 3, 1))
                    return new Constantes2014_Octobre(this);
                if (dateDeclaration < new DateTime(2018, 1, 1))
                    return new Constantes2016_Mars(this);
                if (dateDeclaration < new DateTime(2019, 1, 1))
                    return new Constantes2018_Janvier(this);
                // Any date from 2019-01-01 onwards uses the 2019 table, and from September 2013
                // the tables receive this whole declaration rather than single values.
                return new Constantes2019_Janvier(this);
            }
        }

        /// <summary>
        /// Serialized as the show-date-signature-declaration XML element.
        /// </summary>
        [XmlElement("show-date-signature-declaration")]
        public bool ShowDateSignatureDeclaration { get; set; }

        #endregion

        #region Fonctions de visualisation des grilles se basant sur C_Cerfa

        /// <summary>
        /// Indique si la grille de détail SCI/société non résidente du PDF qui doit être affichée pour 
        /// le CERFA voulu
        /// </summary>
        public bool IsGridVisible_SocieteISNonResidente()
        {
            // A declaration that comes from an external PDF shows no detail grid, and this same
            // test opens every visibility method here.
            if (base.Formulaire2048.PdfExterne)
                return false;

            // Any CERFA value not handled below throws ArgumentOutOfRangeException rather than
            // returning a default.
            switch (this.Cerfa)
            {
                case CERFA.NonConcerne:
                    // From the 2008 ruleset the grid is also hidden once a PVI exoneration clause
                    // is set; under older rulesets a legal-entity cedant is enough.
                    if (Ralbenex.WinNotaires.Teleactes.Common.TeleactesCommon.RulesetEqualOrIsGreaterThan2008(Ruleset))
                        return string.IsNullOrEmpty(ClauseExonerationPVI) && base.Formulaire2048.Cedant.IsPersonneMorale;
                    else
                        return base.Formulaire2048.Cedant.IsPersonneMorale;
                case CERFA.CERFA_ToDefined:
                    return false;
                case CERFA.CERFA_2048_IMM_SD:
                case CERFA.CERFA_2048_TAB_SD:
                    return string.IsNullOrEmpty(base.ClauseExonerationPVI) && base.Formulaire2048.Cedant.IsPersonneMorale;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Indique si la grille de détail Plus values du PDF qui doit être affichée pour 
        /// le CERFA voulu
        /// </summary>
        public bool IsGridVisible_PlusValue()
        {
            // Shown when no PVI exoneration clause is set, in the same way for NonConcerne and
            // both 2048 CERFAs; a CERFA not yet defined hides it.
            if (base.Formulaire2048.PdfExterne)
                return false;

            switch (this.Cerfa)
            {
                case CERFA.NonConcerne:
                    return string.IsNullOrEmpty(base.ClauseExonerationPVI);
                case CERFA.CERFA_ToDefined:
                    return false;
                case CERFA.CERFA_2048_IMM_SD:
                case CERFA.CERFA_2048_TAB_SD:
                    return string.IsNullOrEmpty(base.ClauseExonerationPVI);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Indique si la grille de détail TFCTC du PDF qui doit être affichée pour 
        /// le CERFA voulu
        /// </summary>
        public bool IsGridVisible_TFCTC()
        {
            // The TFCTC grid exists only for NonConcerne and CERFA_2048_TAB_SD, and is hidden
            // there once a TFCTC exoneration clause is entered.
            if (base.Formulaire2048.PdfExterne)
                return false;

            switch (this.Cerfa)
            {
                case CERFA.NonConcerne:
                    return string.IsNullOrEmpty(base.ClauseExonerationTFCTC);
                case CERFA.CERFA_ToDefined:
                    return false;
                // CERFA_2048_IMM_SD never shows TFCTC, so ClearUselessFondementTaxation2009
                // removes TFCTC bases under that CERFA.
                case CERFA.CERFA_2048_IMM_SD:
                    return false;
                case CERFA.CERFA_2048_TAB_SD:
                    return string.IsNullOrEmpty(base.ClauseExonerationTFCTC);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Indique si la grille de détail TCTNRC du PDF qui doit être affichée pour 
        /// le CERFA voulu
        /// </summary>
        public bool IsGridVisible_TCTNRC()
        {
            // Follows the TFCTC pattern, with one extra case for NonConcerne.
            if (base.Formulaire2048.PdfExterne)
                return false;

            switch (this.Cerfa)
            {
                case CERFA.NonConcerne:
                    bool hasCodeSageProDefault = false;
                    // A locked declaration with no TCTNRC exoneration clause whose TCTNRC block
                    // still holds default values hides the grid, even though an empty clause would
                    // otherwise show it.
                    if (IsLocked && string.IsNullOrEmpty(base.ClauseExonerationTCTNRC))
                    {
                        if (base.Formulaire2048.TCTNRC.HasDefaultValues)
                            hasCodeSageProDefault = true;
                    }

                    // If the locked-with-defaults case does not apply, visibility rests only on
                    // the TCTNRC clause being empty.
                    if (hasCodeSageProDefault)
                        return false;
                    else
                    return string.IsNullOrEmpty(base.ClauseExonerationTCTNRC);
                case CERFA.CERFA_ToDefined:
                    return false;
                case CERFA.CERFA_2048_IMM_SD:
                    return false;
                case CERFA.CERFA_2048_TAB_SD:
                    return string.IsNullOrEmpty(base.ClauseExonerationTCTNRC);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public bool IsDateEffetTFCTCExpected()
        {
            // From 2011, a visible TCTNRC grid alone also requires the effective date; for
            // example, a 2010 declaration with only the TCTNRC grid shown returns false.
            return (IsGridVisible_TFCTC() || (AnneeReferenceCERFA >= 2011 && IsGridVisible_TCTNRC()));
        }

        #endregion

        #region IWinnotBaseDocument Members

        public string DocumentFilename
        {
            // Example: Titre "Vente" with NumeroDocument 3 gives "Vente.3.pdf"; ExtractDocument
            // cleans this name with ToValidFileName before using it as a path.
            get { return Titre + "." + NumeroDocument.ToString() + ".pdf"; }
        }

        public string DocumentDisplayName
        {
            get { return Titre; }
        }

        public string DocumentCategory
        {
            get { return "Déclaration de plus-values dématerialisée"; }
        }

        public WinnotDocumentType DocumentType
        {
            get { return WinnotDocumentType.Document; }
        }

        public string LibelleEtat
        {
            get { return DocumentCategory; }
        }

        public int ImageIndex
        {
            get { return 86; }
        }

        /// <summary>
        /// Extrait le document dans un fichier temporaire du répertoire des temporaires
        /// du poste de travail
        /// </summary>
        public string ExtractDocument()
        {
            // Nothing is written unless the form exists and its stored PDF passes the
            // IsNullOrEmptyOrZero test; otherwise the empty string below is the result.
            if (this.Formulaire2048 != null && !this.Formulaire2048.pdfBase64.IsNullOrEmptyOrZero())
            {
                // The file goes to the temporary folder from ParametresIni, and a file of the same
                // name there is overwritten by File.WriteAllBytes.
                string filename = Path.Combine(ParametresIni.RepertoireTemporaire, DocumentFilename.ToValidFileName());
                // Convert.FromBase64CharArray throws FormatException on text that is not valid
                // Base64, and that exception is not caught here.
                byte[] pdfContent = Convert.FromBase64CharArray(this.Formulaire2048.pdfBase64.ToCharArray(), 0, this.Formulaire2048.pdfBase64.Length);
                File.WriteAllBytes(filename, pdfContent);
                return filename;
            }   
            // Callers get an empty string, not null, when there is no document to extract.
            return "";
        }

        /// <summary>
        /// Enregistre le fichier pdf avec l'encodage Base64 dans le formulaires2048
        /// </summary>
        public bool SaveDocument(string filename)
        {
            // Starts as true, so only an exception during reading or encoding makes the method
            // report failure.
            bool result = true;

            try
            {
                // If reading throws, the assignment below is skipped and the PDF already held in
                // pdfBase64 is kept.
                byte[] bytes = ZalsaRen.Common.IO.Files.StreamFile(filename, false);
                base.Formulaire2048.pdfBase64 = Convert.ToBase64String(bytes);
            }
            catch
            {
                // Every exception is swallowed and reported only through the false result; the
                // cause is not kept.
                result = false;
            }

            return result;
        }

        public string GetPdfBase64()
        {
            // With no form the result is an empty string; otherwise the stored value is returned
            // as it is, which may itself be null or empty.
            if (this.Formulaire2048 == null)
                return string.Empty;
            else
                return this.Formulaire2048.pdfBase64;
        }

        #endregion
       
        #region validation 2007

        /// <summary>
        /// Runs under Ruleset2007 and, unlike the 2008 and 2009 methods, has no check on Etat, so
        /// it also validates declarations past preparation.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2007")]
        private void Validate2007(ValidationResults results)
        {
            ValidateCommon(results);

            ValidateDeclaration2007(results);

            // The error is attached to the FondementTaxation2007 member of ComplementsPvi, so it
            // is reported on the list of bases rather than on the form.
            if (!RGAuMoinsUnFondementTaxation2007())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un fondement taxation", ComplementsPvi, "FondementTaxation2007", null, null));

            if (!RGCouplePersonnePhysiqueMaries())
                results.AddResult(new ValidationResult("Le couple de cédant doit être un couple marié ayant le même foyer fiscal", base.Formulaire2048, "Cedant", null, null));
        }

        #endregion

        [SelfValidation(Ruleset = "Ruleset2008")]
        [SelfValidation(Ruleset = "RulesetExoPVI2008")]
        private void Validate2008(ValidationResults results)
        {
            // Declarations past EnCoursDePreparation in the EtatPvi order are no longer checked,
            // and this returns before any result is added.
            if (Etat > EtatPvi.EnCoursDePreparation)
                return;

            ValidateCommon(results);

            ValidateDeclaration2008(results);

            if (!RGAuMoinsUnFondementTaxation2008())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un fondement taxation", ComplementsPvi, "FondementTaxation2008", null, null));

            // il faut vérifier le couplage entre les déclarations du formulaire 2048 et les 
            // fondements de taxations du schéma embedeed de de la déclaration
            CheckCoherenceFondementsTaxation2008VsFormulaire2048(results);

            // The error is attached to BienCede, which may itself be null, in which case
            // ValidateDateConstructibiliteTerrain returns true and the error is not added.
            if (!ValidateDateConstructibiliteTerrain())
                results.AddResult(new ValidationResult("La date de constructibilité du terrain est obligatoire", base.Formulaire2048.BienCede, "DateConstructibiliteTerrain", null, null));

            // The exoneration checks follow the coherence check, so errors for one declaration are
            // listed in this fixed order.
            CheckExonerationsJustifiees(results);

            if (!RGCouplePersonnePhysiqueMaries())
                results.AddResult(new ValidationResult("Le couple de cédant doit être un couple marié ayant le même foyer fiscal", base.Formulaire2048, "Cedant", null, null));

            if (!ValidateNombreHectaresCedesRequis())
                results.AddResult(new ValidationResult("Si l'abattement forestier est renseigné, alors il faut préciser le nombre d'hectares cédés.", base.Formulaire2048.BienCede, "HectaresCedes", null, null));

            if (!FondementsTaxation2008Positives())
                results.AddResult(new ValidationResult("Cette déclaration n'est pas téléactable car l'une des bases de taxation est négative.", base.Formulaire2048.PlusValueTotale, "PlusValueImposableGlobale", null, null));
            
            // A null or empty anomaly list adds nothing; under 2008 each anomaly is prefixed with
            // "Non téléactable car ", while 2009 adds the text unchanged.
            var anomalies = IsShemaEmbedeedCompatibleTa2008();
            if (anomalies != null && anomalies.Count > 0)
            {
                foreach (string anomalie in anomalies)
                {
                    results.AddResult(new ValidationResult("Non téléactable car " + anomalie, base.Formulaire2048, "Formulaire2048", null, null));
                }
            }
        }

        /// <summary>
        /// Fails only when the date is required, BienCede exists and its date is still
        /// default(DateTime), i.e. 0001-01-01; a missing BienCede passes.
        /// </summary>
        public bool ValidateDateConstructibiliteTerrain()
        {
            if (IsDateConstructibiliteTerrainRequise)
            {
                if (base.Formulaire2048.BienCede != null)
                    return base.Formulaire2048.BienCede.DateConstructibiliteTerrain != new DateTime();
                else
                    return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Serves both Ruleset2009 and RulesetExoPVI2009, and like 2008 stops once the declaration
        /// is past preparation.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        [SelfValidation(Ruleset = "RulesetExoPVI2009")]
        private void Validate2009(ValidationResults results)
        {
            if (Etat > EtatPvi.EnCoursDePreparation)
                return;

            // on vérifie le cout
            if (base.Formulaire2048.PdfExterne && Cout==0)
            {
                // The cost is needed only for a declaration from an external PDF whose Cout is
                // zero; the Cout_Total_Nul flag confirms that a zero total is intended and
                // suppresses the error.
                if (!Cout_Total_Nul)
                    results.AddResult(new ValidationResult("Vous devez saisir un cout total", this, "Cout_Total", null, null));
            }

            // The common and 2009 declaration checks run after the cost check and before the
            // checks on taxation bases.
            ValidateCommon(results);

            ValidateDeclaration2009(results);

            if (!RGAuMoinsUnFondementTaxation2009())
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un fondement taxation", base.ComplementsPvi, "FondementTaxation2009", null, null));

            // il faut vérifier le couplage entre les déclarations du formulaire 2048 et les 
            // fondements de taxations du schéma embedeed de de la déclaration
            CheckCoherenceFondementsTaxation2009VsFormulaire2048(results);

            if (!ValidateDateConstructibiliteTerrain())
                results.AddResult(new ValidationResult("La date de constructibilité du terrain est obligatoire", base.Formulaire2048.BienCede, "DateConstructibiliteTerrain", null, null));

            CheckExonerationsJustifiees(results);

            if (!ValidateNombreHectaresCedesRequis())
                results.AddResult(new ValidationResult("Si l'abattement forestier est renseigné, alors il faut préciser le nombre d'hectares cédés.", base.Formulaire2048.BienCede, "HectaresCedes", null, null));

            // The first names are required only when a 2009 representative object exists; each
            // link of the chain is tested so that a missing cedant or representative adds no
            // error.
            if (base.Formulaire2048 != null && base.Formulaire2048.Cedant != null && base.Formulaire2048.Cedant.RepresentantAccredite != null && base.Formulaire2048.Cedant.RepresentantAccredite.Representant2009 != null)
                if (string.IsNullOrEmpty(base.Formulaire2048.Cedant.RepresentantAccredite.Representant2009.Prenoms))
                    results.AddResult(new ValidationResult("Indiquer le(s) prénom(s) du représentant accrédité.", base.Formulaire2048.Cedant.RepresentantAccredite.Representant2009.Prenoms, "Representant2009", null, null));

            if (base.Formulaire2048 != null && base.Formulaire2048.Cedant != null && base.Formulaire2048.Cedant.RepresentantAccredite != null && base.Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2009)
            {
                // Raison and QualiteRepresentant are trimmed without a null check, so they
                // must be non-null whenever the representative is a legal entity.
                if (string.IsNullOrEmpty(base.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009.Raison.Trim()))
                    results.AddResult(new ValidationResult("Indiquer la raison sociale du représentant accrédité.", base.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale2009.Raison, "Raison", null, null));

                if (string.IsNullOrEmpty(base.Formulaire2048.Cedant.RepresentantAccredite.QualiteRepresentant.Trim()))
                    results.AddResult(new ValidationResult("Indiquer la qualité du représentant accrédité.", base.Formulaire2048.Cedant.RepresentantAccredite.QualiteRepresentant, "QualiteRepresentant", null, null));
            }

            // A representative that is not a legal entity must have an address that is valid under
            // Ruleset2009.
            if (base.Formulaire2048 != null && base.Formulaire2048.Cedant != null && base.Formulaire2048.Cedant.RepresentantAccredite != null && !base.Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2009)
                if (!ValidItem.IsValidObject(base.Formulaire2048.Cedant.RepresentantAccredite.Adresse, "Ruleset2009"))
                    results.AddResult(new ValidationResult("Le représentant accrédité doit avoir une adresse valide.", base.Formulaire2048.Cedant.RepresentantAccredite.Adresse, "Adresse", null, null));


            // Each anomaly from the 2009 schema compatibility check becomes its own error on
            // Formulaire2048.
            var anomalies = IsShemaEmbedeedCompatibleTa2009();
            if (anomalies != null && anomalies.Count > 0)
            {
                foreach (string anomalie in anomalies)
                {
                    results.AddResult(new ValidationResult(anomalie, base.Formulaire2048, "Formulaire2048", null, null));
                }
            }
        }

        /// <summary>
        /// True only when all three clauses (PVI, TFCTC and TCTNRC) are filled in; one empty clause
        /// is enough to give false.
        /// </summary>
        private bool IsTotalementExonere()
        {
            return !string.IsNullOrEmpty(ClauseExonerationPVI) && !string.IsNullOrEmpty(ClauseExonerationTFCTC) && !string.IsNullOrEmpty(ClauseExonerationTCTNRC);
        }

        /// <summary>
        /// Returns whether the Case D tax rate is accepted for the saved schema version; on refusal
        /// it fills valeursTauxCaseD with the allowed values for the error message and leaves it
        /// unchanged otherwise.
        /// </summary>
        private bool TauxImpositionCaseDAllowed(ref string valeursTauxCaseD)
        {
            // For schemas Loi2010 to Loi2013 any rate is accepted, as it is for schema versions
            // not listed.
            if ((VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi2010) || (VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi2011) || (VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi2012) || (VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi2013))
                return true;
            else if ((VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi201309) || (VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi201410) || (VersionSchemaImm2048_Saved == SchemaVersionsPVI.Loi201603a))
            {
                // The comparisons are exact decimal equalities, so the table must return exactly
                // 15, 19 or the 33.333333333333333333333333333 literal for 33 1/3; a rounded value
                // such as 33.33 is refused.
                if ((Constantes2048.TauxLigne62B == new decimal(15)) || (Constantes2048.TauxLigne62B == new decimal(19)) || (Constantes2048.TauxLigne62B == 33.333333333333333333333333333m))
                    return true;
                else
                {
                    // This text is the only output besides false, and names the three accepted
                    // rates.
                    valeursTauxCaseD = "15% ou 19% ou 33 1/3%";
                    return false;
                }
            }
            else
                return true;
        }
    }
}
