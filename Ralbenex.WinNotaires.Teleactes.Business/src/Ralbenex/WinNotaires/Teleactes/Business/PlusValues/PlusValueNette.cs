/*
 * Keeps a 2048 form, taken from a PlusValuesImmo, in step with an ICalculs2048 engine. Text fields
 * of the form are parsed into typed engine arguments, the engine recalculates, and its results are
 * written back into the form as strings. Unless the sale is locked, the constructor loads every
 * argument while calculation and filling are held off, runs one full calculation and fill, and
 * only then attaches change handlers to the form's sections. Each handler refreshes the arguments
 * it owns, then calls Calculer and then FillFormulaire, in that order, because filling reads the
 * engine's latest Resultats. Each PlusValueDetail row is paired with a Math.Fraction that sits
 * both in _fractionLinks and in the engine's fraction list, and the CERFA reference year decides
 * which TFCTC and TCTNRC fields are read and written.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Arguments;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Arguments.PartsDroitsSociaux;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.ExtendedArguments;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using TFCTC = Ralbenex.WinNotaires.Teleactes.Common.Pvi.TFCTC;
using TCTNRC = Ralbenex.WinNotaires.Teleactes.Common.Pvi.TCTNRC;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Bridge between one 2048 form and one calculation engine. The instance holds no results of
    /// its own: the form is the source of the inputs, and the engine's Arguments and Resultats are
    /// the working state. The same engine arguments persist between recalculations, so each Update
    /// method replaces only the arguments it is responsible for.
    /// </summary>
    [Serializable]
    public class PlusValueNette
    {
        #region Champs privés
        /// <summary>
        /// Source of the form, the lock flag, the 2048 constants, the CERFA reference year and the
        /// sale and acquisition prices; CalculerPrixDeVenteDeclare also writes PrixDeVente back
        /// into it.
        /// </summary>
        private readonly PlusValuesImmo _plusValuesImmo;
        /// <summary>
        /// Taken from _plusValuesImmo once in the constructor; the field is readonly, so every
        /// method here works on the form that was present at construction.
        /// </summary>
        private readonly Formulaire2048 _formulaire2048;
        /// <summary>
        /// Engine whose Arguments are filled by the Update methods and whose Resultats are read by
        /// the FillFormulaire methods; Calculer is the only place here that runs it.
        /// </summary>
        private readonly ICalculs2048 _calculs;
        /// <summary>
        /// Pairs each form row with its engine fraction. Dictionary.Add throws when an equal key is
        /// already present, so CreateFraction must run only once per row; the lookups below match
        /// rows by reference by scanning the pairs.
        /// </summary>
        private readonly Dictionary<PlusValueFraction, Math.Fraction> _fractionLinks;
        /// <summary>
        /// Set while CreateFraction or UpdateFraction is running. UpdateFraction returns at once
        /// while it is set, so the PropertyChanged events raised when results are written back into
        /// a row's Brute, NetteImposable or NetteImposablePS parts do not start another update of
        /// that row.
        /// </summary>
        private bool _noLoop;
        /// <summary>
        /// True only inside InitializeArguments. Calculer and both FillFormulaire overloads return
        /// without doing anything while it is set, so the Update methods called during loading,
        /// several of which call Calculer themselves, never calculate on a half-built set of
        /// arguments.
        /// </summary>
        private bool _argumentsInitializing;
        #endregion

        /// <summary>
        /// Read-only view over the engine's error list, so it shows the errors of the most recent
        /// engine run.
        /// </summary>
        public ReadOnlyCollection<string> Erreur
        {
            get { return _calculs.Erreurs.AsReadOnly(); }
        }

        #region Constructeur
        /// <summary>
        /// Defaults to prefilling the first row from the sale prices and to a new Calculs2048
        /// engine.
        /// </summary>
        public PlusValueNette(PlusValuesImmo plusValuesImmo)
            : this(plusValuesImmo, true) { }

        /// <summary>
        /// When true, CreateFraction copies the sale's PrixDeVente and PrixAcquisition into the
        /// first row if that row has no sale price and the sale has no exemption clause. The
        /// initializer is overwritten by the private constructor, which every public constructor
        /// calls.
        /// </summary>
        private readonly bool _usePrixDeVenteDansActe = true;
        /// <summary>
        /// Lets the caller switch off the prefilling of the first row from the sale prices.
        /// </summary>
        public PlusValueNette(PlusValuesImmo plusValuesImmo, bool usePrixDeVenteDansActe)
            : this(plusValuesImmo, usePrixDeVenteDansActe, new Calculs2048()) { }

        /// <summary>
        /// Every public constructor ends here. All fields have to be assigned before
        /// InitializeArguments runs, because it reads _formulaire2048, _plusValuesImmo and
        /// _calculs.
        /// </summary>
        private PlusValueNette(PlusValuesImmo plusValuesImmo, bool usePrixDeVenteDansActe, ICalculs2048 calculs)
        {
            _usePrixDeVenteDansActe = usePrixDeVenteDansActe;

            _plusValuesImmo = plusValuesImmo;
            _formulaire2048 = _plusValuesImmo.Formulaire2048;
            _fractionLinks = new Dictionary<PlusValueFraction, Math.Fraction>();
            _calculs = calculs;

            // A locked sale builds no arguments and subscribes to nothing, so later edits never
            // reach the engine. Erreur still works because _calculs is assigned above.
            if (!_plusValuesImmo.IsLocked)
            {
                // Loads every argument and creates a fraction per row with calculation suppressed,
                // so the Calculer call that follows is the first real engine run.
                InitializeArguments();

                // Calculer must come before the fills, which copy Resultats into the form.
                Calculer();
                // The per-row fills made by CreateFraction during loading were skipped by the
                // initializing flag, so every linked row is filled here before the global totals.
                FillFormulaireAllFractions();
                FillFormulaire();

                // Handlers are attached only after the first full calculation and fill. From here
                // on, a change in any watched section leads to argument update, calculation and
                // fill.
                _plusValuesImmo.PropertyChanged += PlusValuesImmo_PropertyChanged;
                _formulaire2048.PlusValueDetail.ListChanged += PlusValueDetailOnListChanged;
                _formulaire2048.PlusValueTotale.PropertyChanged += PlusValueTotaleOnPropertyChanged;
                _formulaire2048.Liquidation.PropertyChanged += LiquidationOnPropertyChanged;
                _formulaire2048.Cedant.PropertyChanged += CedantOnPropertyChanged;
                _formulaire2048.Cedant.CedantPersonnePhysique.ListChanged += CedantPersonnePhysiqueOnListChanged;
                _formulaire2048.ImpotSocieteNonResidente.PropertyChanged += ImpotSocieteNonResidenteOnPropertyChanged;
                _formulaire2048.ImpotSocieteNonResidente.Correction.PropertyChanged += CorrectionOnPropertyChanged;
                _formulaire2048.TFCTC.BaseTaxable.PropertyChanged += TFCTCBaseTaxableOnPropertyChanged;
                _formulaire2048.TCTNRC.BaseTaxable.PropertyChanged += TCTNRCBaseTaxableOnPropertyChanged;

                // The three tax-basis lists all use the same handler, which recomputes the RSA
                // exemption flag.
                _plusValuesImmo.ComplementsPvi.FondementTaxation2009.OnItemModified += FondementTaxationModified;
                _plusValuesImmo.ComplementsPvi.FondementTaxation2008.OnItemModified += FondementTaxationModified;
                _plusValuesImmo.ComplementsPvi.FondementTaxation2007.OnItemModified += FondementTaxationModified;
            }
        }

        /// <summary>
        /// Reacts to only two property names of the sale. UpdateAssocies already recalculates and
        /// fills the totals; the calls that follow run the engine again and also refill every row,
        /// which UpdateAssocies alone does not do.
        /// </summary>
        void PlusValuesImmo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Cerfa2048_IMM_SD":
                case "Cerfa2048_TAB_SD":
                    UpdateAssocies();
                    Calculer();
                    FillFormulaireAllFractions();
                    FillFormulaire();
                    break;
                default:
                    return;
            }
        }

        // Lorsque l'utilisateur a valider un model de fondement de taxation !
        private void FondementTaxationModified(object sender, EventArgs e)
        {
            UpdateExonerationRSA();
            Calculer();
            FillFormulaire();
        }
        #endregion

        #region Mise a jour des arguments
        /// <summary>
        /// Copies the two flags as they are; no parsing is needed. It also runs when
        /// PersonnePhysique_ForceL61L62 changes.
        /// </summary>
        private void UpdateSurtaxeL80Exoneree()
        {
            _calculs.Arguments.SurtaxeL80Exoneree = _formulaire2048.Liquidation.SurtaxeL80Exoneree;
            _calculs.Arguments.CessionParDesConjoints = _formulaire2048.Liquidation.CessionParDesConjoints;
        }

        /// <summary>
        /// An empty field is written back as "0", so the form shows zero rather than blank. Text
        /// that does not parse, such as "abc", leaves the value at 0 without any error being
        /// reported.
        /// </summary>
        private void UpdateSurtaxeL80BaseCalcul1()
        {
            if (string.IsNullOrEmpty(_formulaire2048.Liquidation.SurtaxeL80BaseCalcul1))
                _formulaire2048.Liquidation.SurtaxeL80BaseCalcul1 = "0";

            decimal surtaxeL80BaseCalcul1;
            decimal.TryParse(_formulaire2048.Liquidation.SurtaxeL80BaseCalcul1, out surtaxeL80BaseCalcul1);
            _calculs.Arguments.SurtaxeL80BaseCalcul1 = new SurtaxeL80BaseCalcul1(surtaxeL80BaseCalcul1);
        }

        /// <summary>
        /// The inactive flag and the rate are copied without conversion; the engine decides how
        /// they combine.
        /// </summary>
        private void UpdateAbattementExceptionnelSurPlusValueNetteImposableInactif()
        {
            _calculs.Arguments.AbattementExceptionnelSurPlusValueNetteImposableInactif = _formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
            _calculs.Arguments.TauxAbattementExceptionnel = _formulaire2048.Liquidation.TauxAbattementExceptionnel;
        }

        /// <summary>
        /// The flag is recomputed from the sale each time rather than read from the form.
        /// </summary>
        private void UpdateExonerationRSA()
        {
            _calculs.Arguments.IsExonereRSA = _plusValuesImmo.DetermineExonerationRSA();
        }

        /// <summary>
        /// Any Cedant property change refreshes both the partner shares and the cedant argument;
        /// each of the two calls runs the engine and refills the totals on its own.
        /// </summary>
        private void CedantOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateAssocies();
            UpdateCedant();
        }

        /// <summary>
        /// Adding or removing a natural person can switch the constituant between CedantSeul and
        /// CoupleCedant, so the cedant argument is rebuilt.
        /// </summary>
        private void CedantPersonnePhysiqueOnListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateCedant();
        }

        /// <summary>
        /// Builds the whole argument set from the form. The try/finally resets the initializing
        /// flag even if an Update method throws; otherwise every later Calculer and FillFormulaire
        /// would return without doing anything. The constructor attaches the PlusValueDetail
        /// ListChanged handler after this runs, so a row added here by AddNew raises nothing
        /// handled by this class, and CreateFraction(0) has to be called directly.
        /// </summary>
        private void InitializeArguments()
        {
            _argumentsInitializing = true;

            try
            {
                // UpdateCedant has to run in this sequence because it sets Arguments.Cedant, whose
                // Nature FillFormulaire reads; it is assigned only when the form has a cedant.
                UpdateAbattementForestier();
                UpdateAbattementFixe();
                // Besides setting the argument, UpdateCedant attaches the Cedant handlers and
                // calls Calculer and FillFormulaire, which do nothing while the initializing flag
                // is set.
                UpdateCedant();
                UpdatePartsDroitsSociaux();
                // Also creates the TFCTC, TCTNRC and Correction sub-objects when they are missing
                // (see the methods below), which the constructor's subscriptions then rely on.
                UpdateImpotSocieteNonResidente();
                UpdateTFCTC();
                UpdateTCTNRC();
                UpdateExonerationRSA();
                UpdateSurtaxeL80Exoneree();
                UpdateAbattementExceptionnelSurPlusValueNetteImposableInactif();
                UpdateExonerationCSG_CRDS();
                UpdateSurtaxeL80BaseCalcul1();
                UpdateCreditImpot();

                // Loading the four global exemptions here means the null checks in FillFormulaire
                // only matter if an argument is later reset by the engine.
                UpdateExonerationPlusValueL45Globale();
                UpdateExonerationPlusValueL95GlobalePS();
                UpdateExonerationPlusValueL49Globale();
                UpdateExonerationPlusValueL99GlobalePS();

                // A form with no rows gets one empty row, so the engine always has at least one
                // fraction after loading.
                if (_formulaire2048.PlusValueDetail.Count == 0)
                {
                    _formulaire2048.PlusValueDetail.AddNew();
                    CreateFraction(0);
                }
                else
                {
                    // Rows already in the form are linked in list order; index 0 is the row that
                    // may be prefilled from the sale prices.
                    for (int index = 0; index < _formulaire2048.PlusValueDetail.Count; index++)
                        CreateFraction(index);
                }
            }
            finally
            {
                // Cleared here so that the constructor's own Calculer call is the first one that
                // reaches the engine.
                _argumentsInitializing = false;
            }
        }
        #endregion

        #region Cerfa 2048-M F
        /// <summary>
        /// Same as the default constructor but with an engine supplied by the caller, for instance
        /// another ICalculs2048 implementation; the first row is still prefilled from the sale
        /// prices.
        /// </summary>
        public PlusValueNette(PlusValuesImmo plusValuesImmo, ICalculs2048 calculs)
            : this(plusValuesImmo, true, calculs)
        {
        }
        #endregion

        #region PlusValueDetailOnListChanged, UpdateFractions
        /// <summary>
        /// Derives the engine's cedant from the form: nature, constituant and residence, plus
        /// country, postcode and town. Example: two natural persons living at an address whose
        /// country reads "france" in any case give PersonnePhysique, CoupleCedant and France. Three
        /// persons, or none, give CedantSeul, because only a count of exactly two makes a couple.
        /// Nothing is changed when the form has no cedant.
        /// </summary>
        private void UpdateCedant()
        {
            Ralbenex.WinNotaires.Teleactes.Common.Pvi.Cedant cedant = _formulaire2048.Cedant;

            if (cedant != null)
            {
                // Retire el suscripcion pour eviter les doublons
                _formulaire2048.Cedant.PropertyChanged -= CedantOnPropertyChanged;
                _formulaire2048.Cedant.PropertyChanged += CedantOnPropertyChanged;

                // The same remove-then-add pattern is applied to the persons list, so repeated
                // calls leave one handler attached by this method.
                _formulaire2048.Cedant.CedantPersonnePhysique.ListChanged -= CedantPersonnePhysiqueOnListChanged;
                _formulaire2048.Cedant.CedantPersonnePhysique.ListChanged += CedantPersonnePhysiqueOnListChanged;

                // Nature depends only on whether a legal-person record exists; the number of
                // natural persons plays no part when it does.
                CedantNature nature;
                if (cedant.CedantPersonneMorale != null)
                    nature = CedantNature.Societe;
                else
                    nature = CedantNature.PersonnePhysique;

                CedantPPConstituant constituant;
                // A company cedant is reported as CedantSeul whatever its persons list holds.
                if (nature == CedantNature.PersonnePhysique)
                {
                    if (cedant.CedantPersonnePhysique.Count == 2)
                        constituant = CedantPPConstituant.CoupleCedant;
                    else
                        constituant = CedantPPConstituant.CedantSeul;
                }
                else
                    constituant = CedantPPConstituant.CedantSeul;
                
                // These stay empty when the cedant has no address, and residence then falls to
                // Autre.
                string pays = string.Empty;
                string codePostal = string.Empty;
                string ville = string.Empty;   

                CedantResidence residence;
                if (_formulaire2048.Cedant.Adresse != null)
                {
                    pays = _formulaire2048.Cedant.Adresse.Libelle_pays;

                    // France is matched case-insensitively; any other country is upper-cased
                    // before it is looked up in the extended EC list, and a country in neither
                    // gives Autre.
                    if (_formulaire2048.Cedant.Adresse.Libelle_pays.EqualsIgnoreCase("FRANCE"))
                        residence = CedantResidence.France;
                    else if (Pays.IsInCEExtended(ConstantesPvi.CECountryExtension2007, _formulaire2048.Cedant.Adresse.Libelle_pays.ToUpper()))
                        residence = CedantResidence.CEelargie;
                    else
                        residence = CedantResidence.Autre;

                    codePostal = _formulaire2048.Cedant.Adresse.Code_postal;
                    ville = _formulaire2048.Cedant.Adresse.Localite;
                }
                else
                    residence = CedantResidence.Autre;

                // A new Cedant argument replaces the old one, then the engine is rerun and the
                // totals refilled; during loading both calls return without effect.
                _calculs.Arguments.Cedant = new Math.Arguments.Cedant(constituant, nature, residence, pays, codePostal, ville);

                Calculer();
                FillFormulaire();
            }
        }

        /// <summary>
        /// Only the two correction totals trigger a refresh. The engine's correction argument
        /// itself is read from CorrectionL230 in UpdateImpotSocieteNonResidente.
        /// </summary>
        private void CorrectionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CorrectionTotale":
                case "TotalAmortissements":
                    UpdateImpotSocieteNonResidente();
                    Calculer();
                    FillFormulaire();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// These six names are the fields that UpdateImpotSocieteNonResidente parses; other
        /// properties of the section, including the corrected results written by FillFormulaire,
        /// are ignored.
        /// </summary>
        private void ImpotSocieteNonResidenteOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PrixCession":
                case "ChargesIndemnites":
                case "FraisTaxes":
                case "ValeurVenale":
                case "FraisAcquisition":
                case "DepensesConstruction":
                    UpdateImpotSocieteNonResidente();
                    Calculer();
                    FillFormulaire();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// From CERFA year 2011, the acquisition prices and the partial exemption amount also
        /// trigger a refresh, matching the extra fields that UpdateTFCTC_Oct2009 reads; earlier
        /// years react to the three sale-side fields only.
        /// </summary>
        private void TFCTCBaseTaxableOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2011)
            {
                switch (e.PropertyName)
                {
                    case "PrixCessionTerrain":
                    case "ChargesIndemnitesAcquereur":
                    case "FraisTaxesVendeur":
                    case "PrixAcquisitionTerrain":
                    case "PrixAcquisitionTerrainActualise":
                    case "MontantExoPartielle":
                        UpdateTFCTC();
                        Calculer();
                        FillFormulaire();
                        break;
                    default:
                        return;
                }
            }
            else
            {
                switch (e.PropertyName)
                {
                    case "PrixCessionTerrain":
                    case "ChargesIndemnitesAcquereur":
                    case "FraisTaxesVendeur":
                        UpdateTFCTC();
                        Calculer();
                        FillFormulaire();
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Both year branches react to the same six fields; what differs is the update that
        /// follows, since UpdateTCTNRC resets the base before 2011.
        /// </summary>
        private void TCTNRCBaseTaxableOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2011)
            {
                switch (e.PropertyName)
                {
                    case "ChargesIndemnitesAcquereur":
                    case "FraisTaxesVendeur":
                    case "NombreAnneesEcoulees":
                    case "PrixAcquisitionTerrain":
                    case "PrixAcquisitionTerrainActualise":
                    case "PrixCessionTerrain":
                        UpdateTCTNRC();
                        Calculer();
                        FillFormulaire();
                        break;
                    default:
                        return;
                }
            }
            else
            {
                switch (e.PropertyName)
                {
                    case "ChargesIndemnitesAcquereur":
                    case "FraisTaxesVendeur":
                    case "NombreAnneesEcoulees":
                    case "PrixAcquisitionTerrain":
                    case "PrixAcquisitionTerrainActualise":
                    case "PrixCessionTerrain":
                        UpdateTCTNRC();
                        Calculer();
                        FillFormulaire();
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Parses the foreign-company section into six engine arguments plus a price correction.
        /// When the section is null nothing is updated and the previous arguments stay in the
        /// engine. Each empty field is first written back as "0", which raises that field's change
        /// event on the form.
        /// </summary>
        private void UpdateImpotSocieteNonResidente()
        {
            if (_formulaire2048.ImpotSocieteNonResidente != null)
            {
                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.PrixCession)))
                    _formulaire2048.ImpotSocieteNonResidente.PrixCession = "0";

                decimal prixCession;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.PrixCession, out prixCession);

                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites)))
                    _formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites = "0";

                decimal fraisCessionAcquereur;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites, out fraisCessionAcquereur);

                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.FraisTaxes)))
                    _formulaire2048.ImpotSocieteNonResidente.FraisTaxes = "0";

                decimal fraisCessionVendeur;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.FraisTaxes, out fraisCessionVendeur);

                // The three sale-side arguments are set before the acquisition fields are read;
                // they do not depend on each other.
                _calculs.Arguments.SocietePrixCession = new Math.Arguments.SocieteEtrangere.PrixCession(prixCession);
                _calculs.Arguments.SocieteFraisCessionAcquereur = new Math.Arguments.SocieteEtrangere.FraisCessionAcquereur(fraisCessionAcquereur);
                _calculs.Arguments.SocieteFraisCessionVendeur = new Math.Arguments.SocieteEtrangere.FraisCessionVendeur(fraisCessionVendeur);

                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.ValeurVenale)))
                    _formulaire2048.ImpotSocieteNonResidente.ValeurVenale = "0";

                decimal prixAcquisition;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.ValeurVenale, out prixAcquisition);

                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.FraisAcquisition)))
                    _formulaire2048.ImpotSocieteNonResidente.FraisAcquisition = "0";

                decimal fraisAcquisition;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.FraisAcquisition, out fraisAcquisition);

                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.DepensesConstruction)))
                    _formulaire2048.ImpotSocieteNonResidente.DepensesConstruction = "0";

                decimal depensesConstruction;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.DepensesConstruction, out depensesConstruction);

                // A missing Correction is created so that its fields can be defaulted; because
                // this runs inside InitializeArguments, before the constructor subscribes to
                // Correction.PropertyChanged, that subscription finds an object when the section
                // exists.
                if (_formulaire2048.ImpotSocieteNonResidente.Correction == null)
                    _formulaire2048.ImpotSocieteNonResidente.Correction = new CorrectionApplicableImmeublesType();
                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionTotale)))
                    _formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionTotale = "0";
                if (String.IsNullOrEmpty((_formulaire2048.ImpotSocieteNonResidente.Correction.TotalAmortissements)))
                    _formulaire2048.ImpotSocieteNonResidente.Correction.TotalAmortissements = "0";

                // CorrectionL230 is parsed without being defaulted first; an empty or unparsable
                // value gives 0.
                decimal correctionPrixAcquisition;
                decimal.TryParse(_formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionL230, out correctionPrixAcquisition);

                _calculs.Arguments.SocietePrixAcquisition = new Math.Arguments.SocieteEtrangere.PrixAcquisition(prixAcquisition);
                _calculs.Arguments.SocieteFraisAcquisition = new Math.Arguments.SocieteEtrangere.FraisAcquisition(fraisAcquisition);
                _calculs.Arguments.SocieteDepensesConstruction = new Math.Arguments.SocieteEtrangere.DepensesConstruction(depensesConstruction);
                _calculs.Arguments.SocieteCorrectionPrixAcquisition = new Math.Arguments.SocieteEtrangere.CorrectionPrixAcquisition(correctionPrixAcquisition);
            }
        }

        /// <summary>
        /// Example: a reference year of 2010 takes the default path, which sets only the sale
        /// price, buyer charges and seller costs; 2011 and later also set the two acquisition
        /// prices and the partial exemption amount.
        /// </summary>
        private void UpdateTFCTC()
        {
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2011)
            {
                UpdateTFCTC_Oct2009();
            }
            else
            {
                UpdateTFCTC_Defaut();
            }
        }

        /// <summary>
        /// Creates TFCTC and its two parts when missing, so the constructor's subscription to
        /// TFCTC.BaseTaxable and FillFormulaire_TFCTC can use them.
        /// </summary>
        private void UpdateTFCTC_Defaut()
        {
            if (_formulaire2048.TFCTC == null) _formulaire2048.TFCTC = new TFCTC();
            if (_formulaire2048.TFCTC.BaseTaxable == null) _formulaire2048.TFCTC.BaseTaxable = new TFCTCBaseTaxable();
            if (_formulaire2048.TFCTC.Liquidation == null) _formulaire2048.TFCTC.Liquidation = new TFCTCLiquidation();

            // Each empty field is written back as "0" before parsing, and an unparsable one
            // becomes 0.
            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain))
                _formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain = "0";

            decimal prixTotalCession;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain, out prixTotalCession);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur))
                _formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur = "0";

            decimal chargesCessionAcquereur;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur, out chargesCessionAcquereur);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur))
                _formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur = "0";

            decimal fraisCessionVendeur;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur, out fraisCessionVendeur);

            _calculs.Arguments.TFCTCPrixCessionTerrain = new Math.Arguments.TFCTC.PrixCessionTerrain(prixTotalCession);
            _calculs.Arguments.TFCTCChargesAcquereur = new Math.Arguments.TFCTC.ChargesAcquereur(chargesCessionAcquereur);
            _calculs.Arguments.TFCTCFraisVendeur = new Math.Arguments.TFCTC.FraisVendeur(fraisCessionVendeur);
        }

        /// <summary>
        /// Used for reference years 2011 and later. It reads the same three sale-side fields as the
        /// default path plus the acquisition price, the updated acquisition price and the partial
        /// exemption amount.
        /// </summary>
        private void UpdateTFCTC_Oct2009()
        {
            if (_formulaire2048.TFCTC == null) _formulaire2048.TFCTC = new TFCTC();
            if (_formulaire2048.TFCTC.BaseTaxable == null) _formulaire2048.TFCTC.BaseTaxable = new TFCTCBaseTaxable();
            if (_formulaire2048.TFCTC.Liquidation == null) _formulaire2048.TFCTC.Liquidation = new TFCTCLiquidation();

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain))
                _formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain = "0";

            decimal prixTotalCession;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain, out prixTotalCession);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur))
                _formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur = "0";

            decimal chargesCessionAcquereur;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur, out chargesCessionAcquereur);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur))
                _formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur = "0";

            decimal fraisCessionVendeur;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur, out fraisCessionVendeur);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrain))
                _formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrain = "0";

            decimal prixAcquisitionTerrain;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrain, out prixAcquisitionTerrain);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrainActualise))
                _formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrainActualise = "0";

            decimal prixAcquisitionTerrainActualise;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrainActualise, out prixAcquisitionTerrainActualise);

            if (String.IsNullOrEmpty(_formulaire2048.TFCTC.BaseTaxable.MontantExoPartielle))
                _formulaire2048.TFCTC.BaseTaxable.MontantExoPartielle = "0";

            decimal montantExoPartielle;
            decimal.TryParse(_formulaire2048.TFCTC.BaseTaxable.MontantExoPartielle, out montantExoPartielle);

            // All six TFCTC arguments are replaced with new objects on each call.
            _calculs.Arguments.TFCTCPrixCessionTerrain = new Math.Arguments.TFCTC.PrixCessionTerrain(prixTotalCession);
            _calculs.Arguments.TFCTCChargesAcquereur = new Math.Arguments.TFCTC.ChargesAcquereur(chargesCessionAcquereur);
            _calculs.Arguments.TFCTCFraisVendeur = new Math.Arguments.TFCTC.FraisVendeur(fraisCessionVendeur);
            _calculs.Arguments.TFCTCPrixAcquisitionTerrain = new Math.Arguments.TFCTC.PrixAcquisitionTerrain(prixAcquisitionTerrain);
            _calculs.Arguments.TFCTCPrixAcquisitionTerrainActualise = new Math.Arguments.TFCTC.PrixAcquisitionTerrainActualise(prixAcquisitionTerrainActualise);
            _calculs.Arguments.TFCTCMontantExoPartielle = new Math.Arguments.TFCTC.MontantExoPartielle(montantExoPartielle);
        }

        /// <summary>
        /// Before 2011 the base is reset rather than read from user input.
        /// </summary>
        private void UpdateTCTNRC()
        {
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2011)
            {
                UpdateTCTNRC_2011();
            }
            else
            {
                ResetTCTNRC();
            }
        }

        /// <summary>
        /// Creates the TCTNRC parts when missing, calls Reset on the base, then parses whatever the
        /// base holds afterwards. Fields are not defaulted to "0" here; an empty or null field
        /// makes decimal.TryParse return false and leave 0.
        /// </summary>
        private void ResetTCTNRC()
        {
            if (_formulaire2048.TCTNRC == null) _formulaire2048.TCTNRC = new TCTNRC();
            if (_formulaire2048.TCTNRC.BaseTaxable == null) _formulaire2048.TCTNRC.BaseTaxable = new TCTNRCBaseTaxable();
            if (_formulaire2048.TCTNRC.Liquidation == null) _formulaire2048.TCTNRC.Liquidation = new TCTNRCLiquidation();
            _formulaire2048.TCTNRC.BaseTaxable.Reset();

            decimal prixTotalCession;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain, out prixTotalCession);

            decimal chargesCessionAcquereur;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur, out chargesCessionAcquereur);

            decimal fraisCessionVendeur;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur, out fraisCessionVendeur);

            decimal dureeDetention;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees, out dureeDetention);

            decimal prixAcquisition;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain, out prixAcquisition);

            decimal prixAcquisitionActualise;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise, out prixAcquisitionActualise);

            _calculs.Arguments.TCTNRCPrixCessionTerrain = new Math.Arguments.TCTNRC.PrixCessionTerrain(prixTotalCession);
            _calculs.Arguments.TCTNRCChargesAcquereur = new Math.Arguments.TCTNRC.ChargesAcquereur(chargesCessionAcquereur);
            _calculs.Arguments.TCTNRCFraisVendeur = new Math.Arguments.TCTNRC.FraisVendeur(fraisCessionVendeur);
            _calculs.Arguments.TCTNRCNombreAnneesEcoulees = new Math.Arguments.TCTNRC.NombreAnneesEcoulees(dureeDetention);
            _calculs.Arguments.TCTNRCPrixAcquisitionTerrain = new Math.Arguments.TCTNRC.PrixAcquisitionTerrain(prixAcquisition);
            _calculs.Arguments.TCTNRCPrixAcquisitionTerrainActualise = new Math.Arguments.TCTNRC.PrixAcquisitionTerrainActualise(prixAcquisitionActualise);
        }

        /// <summary>
        /// Reference years 2011 and later. Six fields are defaulted to "0" when empty, parsed, and
        /// sent to the engine as new argument objects.
        /// </summary>
        private void UpdateTCTNRC_2011()
        {
            if (_formulaire2048.TCTNRC == null) _formulaire2048.TCTNRC = new TCTNRC();
            if (_formulaire2048.TCTNRC.BaseTaxable == null) _formulaire2048.TCTNRC.BaseTaxable = new TCTNRCBaseTaxable();
            if (_formulaire2048.TCTNRC.Liquidation == null) _formulaire2048.TCTNRC.Liquidation = new TCTNRCLiquidation();

            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain))
                _formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain = "0";

            decimal prixTotalCession;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain, out prixTotalCession);

            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur))
                _formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur = "0";

            decimal chargesCessionAcquereur;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur, out chargesCessionAcquereur);

            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur))
                _formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur = "0";

            decimal fraisCessionVendeur;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur, out fraisCessionVendeur);

            // The holding period is parsed as a decimal here, while the rows parse theirs as whole
            // numbers.
            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees))
                _formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees = "0";

            decimal dureeDetention;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees, out dureeDetention);

            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain))
                _formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain = "0";

            decimal prixAcquisitionTerrain;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain, out prixAcquisitionTerrain);

            if (String.IsNullOrEmpty(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise))
                _formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise = "0";

            decimal prixAcquisitionTerrainActualise;
            decimal.TryParse(_formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise, out prixAcquisitionTerrainActualise);

            _calculs.Arguments.TCTNRCPrixCessionTerrain = new Math.Arguments.TCTNRC.PrixCessionTerrain(prixTotalCession);
            _calculs.Arguments.TCTNRCChargesAcquereur = new Math.Arguments.TCTNRC.ChargesAcquereur(chargesCessionAcquereur);
            _calculs.Arguments.TCTNRCFraisVendeur = new Math.Arguments.TCTNRC.FraisVendeur(fraisCessionVendeur);
            _calculs.Arguments.TCTNRCNombreAnneesEcoulees = new Math.Arguments.TCTNRC.NombreAnneesEcoulees(dureeDetention);
            _calculs.Arguments.TCTNRCPrixAcquisitionTerrain = new Math.Arguments.TCTNRC.PrixAcquisitionTerrain(prixAcquisitionTerrain);
            _calculs.Arguments.TCTNRCPrixAcquisitionTerrainActualise = new Math.Arguments.TCTNRC.PrixAcquisitionTerrainActualise(prixAcquisitionTerrainActualise);
        }

        /// <summary>
        /// Dispatches on the Liquidation field that changed; names not listed are ignored. The
        /// exceptional abatement cases also refill every row, because per-row results include the
        /// exceptional abatement; the other cases refill only the totals.
        /// </summary>
        private void LiquidationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Abattement":
                    UpdateAbattementForestier();
                    Calculer();
                    FillFormulaire();
                    break;
                case "AbattementExceptionnelSurPlusValueNetteImposableInactif":
                case "TauxAbattementExceptionnel":
                    UpdateAbattementExceptionnelSurPlusValueNetteImposableInactif();
                    Calculer();
                    FillFormulaireAllFractions();
                    FillFormulaire();
                    break;
                case "SurtaxeL80Exoneree":
                case "CessionParDesConjoints":
                    UpdateSurtaxeL80Exoneree();
                    Calculer();
                    FillFormulaire();
                    break;
                case "SurtaxeL80BaseCalcul1":
                    UpdateSurtaxeL80BaseCalcul1();
                    Calculer();
                    FillFormulaire();
                    break;
                // No argument is updated for the declaration date; the engine is rerun and all
                // rows refilled, then the date is copied to the transfer-of-ownership date.
                case "DateDeclaration":
                    Calculer();
                    FillFormulaireAllFractions();
                    FillFormulaire();

                    _formulaire2048.Cession.TransfertPropriete.Date = _formulaire2048.Liquidation.DateDeclaration;
                    break;
                // The forcing flag shares the surtax update, which copies SurtaxeL80Exoneree and
                // CessionParDesConjoints.
                case "PersonnePhysique_ForceL61L62":
                    UpdateSurtaxeL80Exoneree();
                    Calculer();
                    FillFormulaire();
                    break;
                case "CreditImpot":
                    UpdateCreditImpot();
                    Calculer();
                    FillFormulaire();
                    break;
                case "ExonerationCSG_CRDS":
                    UpdateExonerationCSG_CRDS();
                    Calculer();
                    FillFormulaire();
                    break;
            }
        }


        /// <summary>
        /// The sale price is refreshed from the rows before the engine runs, because FillFormulaire
        /// later multiplies PrixDeVente by the company share percentages. Does nothing while
        /// arguments are being loaded.
        /// </summary>
        private void Calculer()
        {
            if (!_argumentsInitializing)
            {
                CalculerPrixDeVenteDeclare();
                _calculs.Calculer(_plusValuesImmo.Constantes2048);
            }
        }

        /// <summary>
        /// Sets the sale's PrixDeVente to the sum of the rows' sale prices taken as integers.
        /// Example: rows of "100000" and "50000" give 150000. If the sum is 0, as with no prices or
        /// with 100 and -100, the foreign-company price is used instead when that section exists
        /// and its price is not "0"; otherwise PrixDeVente keeps its previous value.
        /// </summary>
        private void CalculerPrixDeVenteDeclare()
        {
            int prixDeVenteDeclare = 0;

            foreach (PlusValueFraction plusValueFraction in _formulaire2048.PlusValueDetail)
                prixDeVenteDeclare += plusValueFraction.Brute.PrixCession.ToInteger();

            if (prixDeVenteDeclare == 0)
            {
                if (_formulaire2048.ImpotSocieteNonResidente != null && _formulaire2048.ImpotSocieteNonResidente.PrixCession != "0")
                    _plusValuesImmo.PrixDeVente = _formulaire2048.ImpotSocieteNonResidente.PrixCession.ToInteger();
            }
            else
            {
                _plusValuesImmo.PrixDeVente = prixDeVenteDeclare;
            }
        }

        /// <summary>
        /// The forestry abatement is read from Liquidation.Abattement; an empty field is written
        /// back as "0" and an unparsable one becomes 0. FillFormulaire later writes the argument's
        /// text back into the same field.
        /// </summary>
        private void UpdateAbattementForestier()
        {
            if (string.IsNullOrEmpty(_formulaire2048.Liquidation.Abattement))
                _formulaire2048.Liquidation.Abattement = "0";

            decimal montantAbattement;
            decimal.TryParse(_formulaire2048.Liquidation.Abattement, out montantAbattement);
            _calculs.Arguments.AbattementForfaitForestier = new AbattementForfaitForestier(montantAbattement);
        }

        /// <summary>
        /// Same pattern for the tax credit: empty becomes "0" in the form, unparsable text becomes
        /// 0.
        /// </summary>
        private void UpdateCreditImpot()
        {
            if (string.IsNullOrEmpty(_formulaire2048.Liquidation.CreditImpot))
                _formulaire2048.Liquidation.CreditImpot = "0";

            decimal creditImpot;
            decimal.TryParse(_formulaire2048.Liquidation.CreditImpot, out creditImpot);
            _calculs.Arguments.CreditImpot = new CreditImpot(creditImpot);
        }

        /// <summary>
        /// Copied as it is from the form.
        /// </summary>
        private void UpdateExonerationCSG_CRDS()
        {
            _calculs.Arguments.ExonerationCSG_CRDS = _formulaire2048.Liquidation.ExonerationCSG_CRDS;
        }

        /// <summary>
        /// Reattaches the Cedant handler with remove-then-add so it is not doubled, recomputes the
        /// partner shares, then reruns the engine and refills the totals.
        /// </summary>
        private void UpdateAssocies()
        {
            _formulaire2048.Cedant.PropertyChanged -= CedantOnPropertyChanged;
            _formulaire2048.Cedant.PropertyChanged += CedantOnPropertyChanged;
            UpdatePartsDroitsSociaux();
            Calculer();
            FillFormulaire();
        }

        /// <summary>
        /// Asks the partners list to recompute its shares, with the main-residence exemption flag
        /// and the extended EC country list, then copies the totals of boxes A to E into the
        /// engine. Box A and box B are sent before the special case below, which can change only C
        /// and E.
        /// </summary>
        private void UpdatePartsDroitsSociaux()
        {
            _formulaire2048.AssociesPresents.CalculerParts(_plusValuesImmo.ExoAssociesResidencePrincipaleActif, ConstantesPvi.CECountryExtension2007);

            decimal partDegageeCaseA = _formulaire2048.AssociesPresents.TotalPartA;
            _calculs.Arguments.PartsDegageesCaseA = new PartDegageesCaseA(partDegageeCaseA);

            decimal partDegageeCaseB = _formulaire2048.AssociesPresents.TotalPartB;
            _calculs.Arguments.PartsDegageesCaseB = new PartsDegageesCaseB(partDegageeCaseB);

            decimal partDegageeCaseC = _formulaire2048.AssociesPresents.TotalPartC;
            decimal partDegageeCaseCA = _formulaire2048.AssociesPresents.TotalPartCA;
            decimal partDegageeCaseD = _formulaire2048.AssociesPresents.TotalPartD;
            decimal partDegageeCaseDA = _formulaire2048.AssociesPresents.TotalPartDA;
            decimal partDegageeCaseE = _formulaire2048.AssociesPresents.TotalPartE;

            // With no partners listed, a legal-person cedant not resident in France is given a 100
            // percent share: in box C when its country is in the extended EC list, otherwise in
            // box E. Example: a company in a listed country gets C = 100 and E unchanged; a
            // natural person gets nothing added. The country is passed as stored, without the
            // upper-casing used in UpdateCedant.
            if (_formulaire2048.AssociesPresents.Associes.Count == 0)
            {
                if (!_formulaire2048.IsCedantResidentFrance())
                {
                    if (_formulaire2048.Cedant.IsPersonneMorale)
                    {
                        string pays = _formulaire2048.Cedant.Adresse.Libelle_pays;
                        bool payerIsInCEE = Pays.IsInCEExtended(ConstantesPvi.CECountryExtension2007, pays);

                        if (payerIsInCEE) partDegageeCaseC = 100; else partDegageeCaseE = 100;
                    }
                }
            }


            _calculs.Arguments.PartsDegageesCaseC = new PartsDegageesCaseC(partDegageeCaseC);
            _calculs.Arguments.PartsDegageesCaseCA = new PartsDegageesCaseCA(partDegageeCaseCA);
            _calculs.Arguments.PartsDegageesCaseD = new PartsDegageesCaseD(partDegageeCaseD);
            _calculs.Arguments.PartsDegageesCaseDA = new PartsDegageesCaseDA(partDegageeCaseDA);
            _calculs.Arguments.PartsDegageesCaseE = new PartsDegageesCaseE(partDegageeCaseE);
        }

        /// <summary>
        /// Each global field refreshes only its own argument before the engine is rerun; the totals
        /// are refilled but not the rows.
        /// </summary>
        private void PlusValueTotaleOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AbattementFixe":
                    UpdateAbattementFixe();
                    Calculer();
                    FillFormulaire();
                    break;
                case "ExonerationPlusValueL45Globale":
                    UpdateExonerationPlusValueL45Globale();
                    Calculer();
                    FillFormulaire();
                    break;
                case "ExonerationPlusValueL49Globale":
                    UpdateExonerationPlusValueL49Globale();
                    Calculer();
                    FillFormulaire();
                    break;
                case "ExonerationPlusValueL95GlobalePS":
                    UpdateExonerationPlusValueL95GlobalePS();
                    Calculer();
                    FillFormulaire();
                    break;
                case "ExonerationPlusValueL99GlobalePS":
                    UpdateExonerationPlusValueL99GlobalePS();
                    Calculer();
                    FillFormulaire();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// The four global exemption updates follow the same steps: write "0" into an empty field,
        /// parse it with unparsable text becoming 0, and replace the engine argument.
        /// </summary>
        private void UpdateExonerationPlusValueL45Globale()
        {
            if (string.IsNullOrEmpty(_formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale))
                _formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale = "0";

            decimal exoPlusValue;
            decimal.TryParse(_formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale, out exoPlusValue);
            _calculs.Arguments.ExonerationPlusValueL45Globale = new ExonerationPlusValueL45Globale(exoPlusValue);
        }

        private void UpdateExonerationPlusValueL49Globale()
        {
            if (string.IsNullOrEmpty(_formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale))
                _formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale = "0";

            decimal exoPlusValue;
            decimal.TryParse(_formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale, out exoPlusValue);
            _calculs.Arguments.ExonerationPlusValueL49Globale = new ExonerationPlusValueL49Globale(exoPlusValue);
        }

        private void UpdateExonerationPlusValueL99GlobalePS()
        {
            if (string.IsNullOrEmpty(_formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS))
                _formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS = "0";

            decimal exoPlusValue;
            decimal.TryParse(_formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS, out exoPlusValue);
            _calculs.Arguments.ExonerationPlusValueL99GlobalePS = new ExonerationPlusValueL99GlobalePS(exoPlusValue);
        }

        private void UpdateExonerationPlusValueL95GlobalePS()
        {
            if (string.IsNullOrEmpty(_formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS))
                _formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS = "0";

            decimal exoPlusValue;
            decimal.TryParse(_formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS, out exoPlusValue);
            _calculs.Arguments.ExonerationPlusValueL95GlobalePS = new ExonerationPlusValueL95GlobalePS(exoPlusValue);
        }

        /// <summary>
        /// The fixed abatement comes from the totals section; FillFormulaire writes the argument's
        /// text back into the same field after each run.
        /// </summary>
        private void UpdateAbattementFixe()
        {
            if (string.IsNullOrEmpty(_formulaire2048.PlusValueTotale.AbattementFixe))
                _formulaire2048.PlusValueTotale.AbattementFixe = "0";

            decimal montantAbattementFixe;
            decimal.TryParse(_formulaire2048.PlusValueTotale.AbattementFixe, out montantAbattementFixe);
            _calculs.Arguments.AbattementFixe = new AbattementFixe(montantAbattementFixe);
        }

        /// <summary>
        /// Keeps the fractions in step with rows being added or removed; other kinds of list
        /// change, such as ItemChanged or Reset, are ignored. A deleted row is no longer in the
        /// list, so its fraction is found by looking for a link whose row has disappeared rather
        /// than by the event's index.
        /// </summary>
        private void PlusValueDetailOnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded: CreateFraction(e.NewIndex); break;
                case ListChangedType.ItemDeleted: DeleteFraction(FindFraction()); break;
            }
        }
        #endregion

        #region Fractions
        /// <summary>
        /// Returns the first linked fraction whose row is no longer in PlusValueDetail, comparing
        /// by reference, or null when every linked row is still present. Each link scans the whole
        /// list, so the cost grows with links times rows.
        /// </summary>
        private Math.Fraction FindFraction()
        {
            foreach (KeyValuePair<PlusValueFraction, Math.Fraction> data in _fractionLinks)
            {
                bool found = false;

                foreach (PlusValueFraction plusValueFraction in _formulaire2048.PlusValueDetail)
                {
                    if (ReferenceEquals(data.Key, plusValueFraction))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found) return data.Value;
            }
            return null;
        }

        /// <summary>
        /// Finds the fraction linked to the given row by scanning the pairs and comparing
        /// references, so an overridden Equals on the row plays no part; a null row or one not
        /// linked gives null.
        /// </summary>
        public Math.Fraction FindFraction(PlusValueFraction plusValueDetail)
        {
            if (plusValueDetail != null)
            {
                foreach (KeyValuePair<PlusValueFraction, Math.Fraction> data in _fractionLinks)
                {
                    if (ReferenceEquals(data.Key, plusValueDetail))
                        return data.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the fraction from the engine and from the link table, then reruns the engine and
        /// refills the totals. A null fraction, as when no orphaned link is found, leaves
        /// everything untouched with no recalculation.
        /// </summary>
        private void DeleteFraction(Math.Fraction fraction)
        {
            if (fraction != null)
            {
                _calculs.Arguments.Fractions.Remove(fraction);
                KeyValuePair<PlusValueFraction, Math.Fraction> fractionLink = new KeyValuePair<PlusValueFraction, Math.Fraction>();

                foreach (KeyValuePair<PlusValueFraction, Math.Fraction> data in _fractionLinks)
                {
                    if (data.Value.Equals(fraction))
                    {
                        fractionLink = data;
                        break;
                    }
                }

                // Only the link whose value matches the removed fraction is deleted from the
                // table, by its row key.
                if (fractionLink.Value.Equals(fraction))
                    _fractionLinks.Remove(fractionLink.Key);

                Calculer();
                FillFormulaire();
            }
        }

        /// <summary>
        /// Refills every linked row from its fraction's current results; the order follows the
        /// dictionary's enumeration.
        /// </summary>
        private void FillFormulaireAllFractions()
        {
            foreach (var data in _fractionLinks)
            {
                FillFormulaire(data.Key, data.Value);
            }
        }

        /// <summary>
        /// Links the row at the given index to a new engine fraction. It attaches change handlers
        /// to the row's three parts, parses the row's fields with unparsable text becoming 0, may
        /// prefill the first row from the sale, creates the fraction, registers it with the engine
        /// and the link table, and fills results back. A null row links nothing, but the loop flag
        /// is still cleared.
        /// </summary>
        private void CreateFraction(int index)
        {
            _noLoop = true;
            PlusValueFraction plusValueDetail = _formulaire2048.PlusValueDetail[index];

            if (plusValueDetail != null)
            {
                // Each lambda captures this row, so any property change in any of its three parts
                // triggers UpdateFraction for that same row.
                plusValueDetail.Brute.PropertyChanged += (a, b) => UpdateFraction(plusValueDetail);
                plusValueDetail.NetteImposable.PropertyChanged += (a, b) => UpdateFraction(plusValueDetail);
                plusValueDetail.NetteImposablePS.PropertyChanged += (a, b) => UpdateFraction(plusValueDetail);

                decimal prixCession;
                decimal.TryParse(plusValueDetail.Brute.PrixCession, out prixCession);

                decimal chargesCessionAcquereur;
                decimal.TryParse(plusValueDetail.Brute.ChargesIndemnites, out chargesCessionAcquereur);

                decimal fraisCessionVendeur;
                decimal.TryParse(plusValueDetail.Brute.FraisTaxes, out fraisCessionVendeur);

                decimal prixAcquisition;
                decimal.TryParse(plusValueDetail.Brute.ValeurVenale, out prixAcquisition);

                decimal chargesAcquisition;
                decimal.TryParse(plusValueDetail.Brute.ChargesIndemnites21, out chargesAcquisition);

                decimal fraisTitreGratuit;
                decimal.TryParse(plusValueDetail.Brute.FraisTitreGratuit, out fraisTitreGratuit);

                decimal fraisTitreOnereux;
                decimal.TryParse(plusValueDetail.Brute.FraisTitreOnereux, out fraisTitreOnereux);

                decimal depenseConstruction;
                decimal.TryParse(plusValueDetail.Brute.DepenseConstruction, out depenseConstruction);

                decimal fraisVoirie;
                decimal.TryParse(plusValueDetail.Brute.FraisVoirie, out fraisVoirie);

                // The holding periods are parsed as integers, so a value such as "12.5" fails to
                // parse and gives 0.
                int nbAnnees;
                int.TryParse(plusValueDetail.NetteImposable.NombreAnneeDetention, out nbAnnees);

                decimal exonerationReductionPlusValue;
                decimal.TryParse(plusValueDetail.NetteImposable.ExonerationPlusValue, out exonerationReductionPlusValue);

                // PS
                int nbAnneesPS;
                int.TryParse(plusValueDetail.NetteImposablePS.NombreAnneeDetention, out nbAnneesPS);

                decimal exonerationReductionPlusValuePS;
                decimal.TryParse(plusValueDetail.NetteImposablePS.ExonerationPlusValue, out exonerationReductionPlusValuePS);
                // End PS

                if (index == 0)
                {
                    // Prefilling applies only to the first row, only when the option is on, only
                    // when its sale price parsed as zero and only when the sale has no exemption
                    // clause. The int casts drop any fractional part, for example 250000.75
                    // becomes "250000", and ValeurVenale is overwritten even when it already held
                    // a value. Writing into the row raises its events, which UpdateFraction
                    // ignores while the loop flag is set.
                    if (_usePrixDeVenteDansActe)
                    {
                        // only pour la fraction 1
                        if (prixCession == decimal.Zero && string.IsNullOrEmpty(_plusValuesImmo.ClauseExonerationPVI))
                        {
                            plusValueDetail.Brute.PrixCession = ((int)_plusValuesImmo.PrixDeVente).ToString();
                            decimal.TryParse(plusValueDetail.Brute.PrixCession, out prixCession);
                            plusValueDetail.Brute.ValeurVenale = ((int)_plusValuesImmo.PrixAcquisition).ToString();
                            decimal.TryParse(plusValueDetail.Brute.ValeurVenale, out prixAcquisition);
                        }
                    }
                }

                // The fraction takes the 2048 constants plus thirteen arguments in a fixed order;
                // UpdateFraction later edits these same argument objects in place.
                Math.Fraction fraction = new Math.Fraction(_plusValuesImmo.Constantes2048,
                    new PrixCession(prixCession), 
                    new ChargesCessionAcquereur(chargesCessionAcquereur), 
                    new FraisCessionVendeur(fraisCessionVendeur), 
                    new PrixAcquisition(prixAcquisition), 
                    new ChargesAcquisition(chargesAcquisition), 
                    new FraisAcquisitionATitreGratuit(fraisTitreGratuit), 
                    new FraisAcquisitionATitreOnereux(fraisTitreOnereux), 
                    new DepensesConstruction(depenseConstruction), 
                        new FraisVoirie(fraisVoirie), 
                    new NombreAnneesDetentionApresLa5emeAnnee(nbAnnees), 
                    new ExonerationPlusValue(exonerationReductionPlusValue),
                    new NombreAnneesDetentionApresLa5emeAnneePS(nbAnneesPS),
                    new ExonerationPlusValuePS(exonerationReductionPlusValuePS));

                // The fraction goes into the engine's list before the link is stored, so both hold
                // the same instance.
                _calculs.Arguments.Fractions.Add(fraction);
                _fractionLinks.Add(plusValueDetail, fraction);
                // Both fills return without effect during loading; afterwards they show the new
                // row's results and the updated totals at once.
                FillFormulaire(plusValueDetail, fraction);
                FillFormulaire();
            }

            // Cleared once the row's own writes are done, so later user edits of the row reach
            // UpdateFraction.
            _noLoop = false;
        }

        /// <summary>
        /// Re-reads every input of a row after one of its parts changed and pushes the values into
        /// the existing fraction. Returns at once while the loop flag is set. A row with no linked
        /// fraction changes nothing, and the flag is then cleared again.
        /// </summary>
        private void UpdateFraction(PlusValueFraction plusValueDetail)
        {
            if (_noLoop) return;
            _noLoop = true;

            Math.Fraction fraction = FindFraction(plusValueDetail);

            if (fraction != null)
            {
                decimal prixCession;
                decimal.TryParse(plusValueDetail.Brute.PrixCession, out prixCession);

                decimal chargesCessionAcquereur;
                decimal.TryParse(plusValueDetail.Brute.ChargesIndemnites, out chargesCessionAcquereur);

                decimal fraisCessionVendeur;
                decimal.TryParse(plusValueDetail.Brute.FraisTaxes, out fraisCessionVendeur);

                decimal prixAcquisition;
                decimal.TryParse(plusValueDetail.Brute.ValeurVenale, out prixAcquisition);

                decimal chargesAcquisition;
                decimal.TryParse(plusValueDetail.Brute.ChargesIndemnites21, out chargesAcquisition);

                decimal fraisTitreGratuit;
                decimal.TryParse(plusValueDetail.Brute.FraisTitreGratuit, out fraisTitreGratuit);

                decimal fraisTitreOnereux;
                decimal.TryParse(plusValueDetail.Brute.FraisTitreOnereux, out fraisTitreOnereux);

                decimal depenseConstruction;
                decimal.TryParse(plusValueDetail.Brute.DepenseConstruction, out depenseConstruction);

                decimal fraisVoirie;
                decimal.TryParse(plusValueDetail.Brute.FraisVoirie, out fraisVoirie);

                int nbAnnees;
                int.TryParse(plusValueDetail.NetteImposable.NombreAnneeDetention, out nbAnnees);

                decimal exonerationReductionPlusValue;
                decimal.TryParse(plusValueDetail.NetteImposable.ExonerationPlusValue, out exonerationReductionPlusValue);

                // PS
                int nbAnneesPS;
                int.TryParse(plusValueDetail.NetteImposablePS.NombreAnneeDetention, out nbAnneesPS);

                decimal exonerationReductionPlusValuePS;
                decimal.TryParse(plusValueDetail.NetteImposablePS.ExonerationPlusValue, out exonerationReductionPlusValuePS);
                // End PS

                fraction.Arguments.PrixCession.Valeur = prixCession;
                // Values go into the fraction's existing argument objects instead of a new
                // Fraction, so the engine list and the link table keep pointing at the same
                // instance.
                fraction.Arguments.ChargesCessionAcquereur.Valeur = chargesCessionAcquereur;
                fraction.Arguments.FraisCessionVendeur.Valeur = fraisCessionVendeur;
                fraction.Arguments.PrixAcquisition.Valeur = prixAcquisition;
                fraction.Arguments.ChargesAcquisition.Valeur = chargesAcquisition;
                fraction.Arguments.FraisAcquisitionATitreGratuit.Valeur = fraisTitreGratuit;
                fraction.Arguments.FraisAcquisitionATitreOnereux.Valeur = fraisTitreOnereux;
                fraction.Arguments.DepensesConstruction.Valeur = depenseConstruction;
                fraction.Arguments.FraisVoirie.Valeur = fraisVoirie;
                fraction.Arguments.NombreAnneesDetentionApresLa5emeAnnee.Valeur = nbAnnees;
                fraction.Arguments.ExonerationPlusValue.Valeur = exonerationReductionPlusValue;
                
                // PS
                fraction.Arguments.NombreAnneesDetentionApresLa5emeAnneePS.Valeur = nbAnneesPS;
                fraction.Arguments.ExonerationPlusValuePS.Valeur = exonerationReductionPlusValuePS;
                // End PS

                Calculer();
                // Writing the results into the row raises its change events again; they are
                // ignored because the loop flag is still set at this point.
                FillFormulaire(plusValueDetail, fraction);
                FillFormulaire();
            }

            _noLoop = false;
        }

        /// <summary>
        /// Copies one fraction's results into its row as strings, apart from the reduction rates,
        /// which are assigned as values. Skipped during loading; outside loading a null row or
        /// fraction throws ArgumentNullException.
        /// </summary>
        private void FillFormulaire(PlusValueFraction plusValueDetail, Math.Fraction fraction)
        {
            if (_argumentsInitializing)
                return;

            if (plusValueDetail == null)
                throw new ArgumentNullException("plusValueDetail", "l'instance de PlusvalueDetail ne peut pas etre null");

            if (fraction == null)
                throw new ArgumentNullException("fraction", "l'instance de Fraction ne peut pas etre null");

            plusValueDetail.NetteImposable.MontantReduction = fraction.Resultats.MontantReduction.Valeur.ToString();
            plusValueDetail.Brute.Brute = fraction.Resultats.PlusValueBrute.Valeur.ToString();
            plusValueDetail.NetteImposable.PlusValueImposable = fraction.Resultats.PlusValueImposable.Valeur.ToString();
            plusValueDetail.Brute.PrixAcquisitionCorrige = fraction.Resultats.PrixAcquisitionCorrige.Valeur.ToString();
            plusValueDetail.Brute.PrixCessionCorrige = fraction.Resultats.PrixCessionCorrige.Valeur.ToString();
            plusValueDetail.NetteImposable.TauxReduction = fraction.Resultats.TauxReduction.Valeur;
            plusValueDetail.NetteImposable.NetImposable = fraction.Resultats.PlusValueNetteImposable.Valeur.ToString();
            plusValueDetail.NetteImposable.AbattementExceptionnelSurNetImposable = fraction.Resultats.AbattementExceptionnelSurPlusValueNetteImposable.Valeur.ToString();//FA
            plusValueDetail.NetteImposable.NetImposableApresAbattementExceptionnel = fraction.Resultats.NetteImposableApresAbattementExceptionnel.Valeur.ToString();//FA

            #region PS

            // The social-levy part of the row is written only when the constants ask for a
            // separate social-levy base; otherwise those fields keep whatever they held.
            if (_plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux)
            {

                plusValueDetail.NetteImposablePS.MontantReduction = fraction.Resultats.MontantReductionPS.Valeur.ToString();
                plusValueDetail.NetteImposablePS.PlusValueImposable = fraction.Resultats.PlusValueImposablePS.Valeur.ToString();
                plusValueDetail.NetteImposablePS.TauxReduction = fraction.Resultats.TauxReductionPS.Valeur;
                plusValueDetail.NetteImposablePS.NetImposable = fraction.Resultats.PlusValueNetteImposablePS.Valeur.ToString();
                plusValueDetail.NetteImposablePS.AbattementExceptionnelSurNetImposable = fraction.Resultats.AbattementExceptionnelSurPlusValueNetteImposablePS.Valeur.ToString();
                plusValueDetail.NetteImposablePS.NetImposableApresAbattementExceptionnel = fraction.Resultats.NetteImposableApresAbattementExceptionnelPS.Valeur.ToString();

            }

            #endregion
        }

        /// <summary>
        /// Copies the engine's global results into the form: totals, company quote-parts and social
        /// rights, foreign-company results, liquidation lines, then the two land taxes. Skipped
        /// during loading.
        /// </summary>
        private void FillFormulaire()
        {
            if (_argumentsInitializing)
                return;

            _formulaire2048.PlusValueTotale.PlusValueImposableGlobale = _calculs.Resultats.PviGlobale.Valeur.ToString();

            // A missing exemption argument is replaced by a zero one so ToString can be called;
            // this changes the engine's arguments after the calculation, not just the form.
            if (_calculs.Arguments.ExonerationPlusValueL45Globale == null)
                _calculs.Arguments.ExonerationPlusValueL45Globale = new ExonerationPlusValueL45Globale(decimal.Zero);

            _formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale = _calculs.Arguments.ExonerationPlusValueL45Globale.ToString();

            // Missing global results are shown as "0" in these three fields.
            if (_calculs.Resultats.PlusValueNetteImposableGlobale != null)
                _formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobale = _calculs.Resultats.PlusValueNetteImposableGlobale.ToString();
            else
                _formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobale = "0";

            if (_calculs.Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobale != null)
                _formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale = _calculs.Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobale.ToString();
            else
                _formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale = "0";

            if (_calculs.Resultats.NetteImposableApresAbattementExceptionnelGlobal != null)
                _formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal = _calculs.Resultats.NetteImposableApresAbattementExceptionnelGlobal.ToString();
            else
                _formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal = "0";
            if (_calculs.Arguments.ExonerationPlusValueL49Globale == null)
                _calculs.Arguments.ExonerationPlusValueL49Globale = new ExonerationPlusValueL49Globale(decimal.Zero);
            _formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale = _calculs.Arguments.ExonerationPlusValueL49Globale.ToString();

            #region PS
            // The social-levy totals are written only when the constants ask for a separate
            // social-levy base; the two exemption arguments get the same zero default as above.
            if (_plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux)
            {
                _formulaire2048.PlusValueTotale.PlusValueImposableGlobalePS = _calculs.Resultats.PviGlobalePS.Valeur.ToString();

                if (_calculs.Arguments.ExonerationPlusValueL95GlobalePS == null)
                    _calculs.Arguments.ExonerationPlusValueL95GlobalePS = new ExonerationPlusValueL95GlobalePS(decimal.Zero);

                _formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS = _calculs.Arguments.ExonerationPlusValueL95GlobalePS.ToString();
                _formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobalePS = _calculs.Resultats.PlusValueNetteImposableGlobalePS.ToString();

                _formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS = _calculs.Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.ToString();
                _formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS = _calculs.Resultats.NetteImposableApresAbattementExceptionnelGlobalPS.ToString();

                if (_calculs.Arguments.ExonerationPlusValueL99GlobalePS == null)
                    _calculs.Arguments.ExonerationPlusValueL99GlobalePS = new ExonerationPlusValueL99GlobalePS(decimal.Zero);

                _formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS = _calculs.Arguments.ExonerationPlusValueL99GlobalePS.ToString();
            }
            #endregion



            // Remove-then-add keeps a single attachment of this handler from this method before
            // the fixed abatement is written into the totals section.
            _formulaire2048.PlusValueTotale.PropertyChanged -= PlusValueTotaleOnPropertyChanged;
            _formulaire2048.PlusValueTotale.PropertyChanged += PlusValueTotaleOnPropertyChanged;

            // The fixed abatement is written back from the engine argument, so an empty field
            // entered by the user shows the argument's text, "0" or otherwise.
            _formulaire2048.PlusValueTotale.AbattementFixe = _calculs.Arguments.AbattementFixe.ToString();
            _formulaire2048.PlusValueTotale.PlusValueNetteImposable = _calculs.Resultats.PviGlobaleNette.Valeur.ToString();
            if (_plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux)
                _formulaire2048.PlusValueTotale.PlusValueNetteImposablePS = _calculs.Resultats.PviGlobaleNettePS.Valeur.ToString();

            // For a company cedant, the quote-parts of boxes A to CA are shown, and the social
            // rights are the sale price times the sum of the shares in boxes B, C, CA, D, DA and
            // E, divided by 100 and truncated. Example: PrixDeVente 200000 with B = 30 and C = 20
            // gives 200000 × 50 / 100 = 100000. Box A is not part of that sum.
            if (_calculs.Arguments.Cedant.Nature == CedantNature.Societe)
            {
                if (_formulaire2048.CessionParSociete == null)
                    _formulaire2048.CessionParSociete = new CessionParSocieteType();

                _formulaire2048.CessionParSociete.PlusValueA = _calculs.Resultats.QuotePartCaseA.Valeur.ToString();
                _formulaire2048.CessionParSociete.PlusValueB = _calculs.Resultats.QuotePartCaseB.Valeur.ToString();
                _formulaire2048.CessionParSociete.PlusValueC = _calculs.Resultats.QuotePartCaseC.Valeur.ToString();
                _formulaire2048.CessionParSociete.PlusValueCA = _calculs.Resultats.QuotePartCaseCA.Valeur.ToString();

                // A missing total quote-part is shown as an empty string rather than "0".
                if (_calculs.Resultats.QuotePartTotale == null)
                    _formulaire2048.CessionParSociete.PlusValueTotale = string.Empty;
                else
                    _formulaire2048.CessionParSociete.PlusValueTotale = _calculs.Resultats.QuotePartTotale.Valeur.ToString();


                #region PS
                if (_plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux)
                {
                    _formulaire2048.CessionParSociete.PlusValueA_PS = _calculs.Resultats.QuotePartCaseA_PS.Valeur.ToString();
                    _formulaire2048.CessionParSociete.PlusValueB_PS = _calculs.Resultats.QuotePartCaseB_PS.Valeur.ToString();
                    _formulaire2048.CessionParSociete.PlusValueC_PS = _calculs.Resultats.QuotePartCaseC_PS.Valeur.ToString();
                    _formulaire2048.CessionParSociete.PlusValueCA_PS = _calculs.Resultats.QuotePartCaseCA_PS.Valeur.ToString();

                    if (_calculs.Resultats.QuotePartTotale_PS == null)
                        _formulaire2048.CessionParSociete.PlusValueTotale_PS = string.Empty;
                    else
                        _formulaire2048.CessionParSociete.PlusValueTotale_PS = _calculs.Resultats.QuotePartTotale_PS.Valeur.ToString();
                }
                #endregion



                decimal droitsSociaux = _plusValuesImmo.PrixDeVente * (
                    _calculs.Arguments.PartsDegageesCaseB.Valeur +
                    _calculs.Arguments.PartsDegageesCaseC.Valeur +
                    _calculs.Arguments.PartsDegageesCaseCA.Valeur +
                    _calculs.Arguments.PartsDegageesCaseD.Valeur +
                    _calculs.Arguments.PartsDegageesCaseDA.Valeur +
                    _calculs.Arguments.PartsDegageesCaseE.Valeur) / 100;
                _formulaire2048.AssociesPresents.DroitsSociaux = ((int)droitsSociaux).ToString();
            }
            else
            {
                _formulaire2048.CessionParSociete = null;
                if (_formulaire2048.AssociesPresents != null) _formulaire2048.AssociesPresents.DroitsSociaux = "0";
            }

            // Each corrected value of the foreign-company section is shown as empty when the
            // engine returned no result for it.
            if (_formulaire2048.ImpotSocieteNonResidente != null)
            {
                if (_calculs.Resultats.SocieteEtrangerePrixCessionCorrige == null)
                    _formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige = string.Empty;
                else
                    _formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige = _calculs.Resultats.SocieteEtrangerePrixCessionCorrige.Valeur.ToString();

                if (_calculs.Resultats.SocieteEtrangerePrixAcquisitionCorrige == null)
                    _formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee = string.Empty;
                else
                    _formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee = _calculs.Resultats.SocieteEtrangerePrixAcquisitionCorrige.Valeur.ToString();

                if (_calculs.Resultats.SocieteEtrangerePvi == null)
                    _formulaire2048.ImpotSocieteNonResidente.PlusValueImposable = string.Empty;
                else
                    _formulaire2048.ImpotSocieteNonResidente.PlusValueImposable = _calculs.Resultats.SocieteEtrangerePvi.Valeur.ToString();
            }

            // The four income tax lines are copied as they come from the engine.
            _formulaire2048.Liquidation.ImpotL61 = _calculs.Resultats.ImpotL61.Valeur.ToString();
            _formulaire2048.Liquidation.ImpotL62_B = _calculs.Resultats.ImpotL62_B.Valeur.ToString();
            _formulaire2048.Liquidation.ImpotL62_A = _calculs.Resultats.ImpotL62_A.Valeur.ToString();
            _formulaire2048.Liquidation.ImpotL62_C = _calculs.Resultats.ImpotL62_C.Valeur.ToString();

            // The forestry abatement is written back from its argument, so the form shows the
            // value the engine used.
            _formulaire2048.Liquidation.Abattement = _calculs.Arguments.AbattementForfaitForestier.ToString();
            _formulaire2048.Liquidation.ImpotDu = _calculs.Resultats.ImpotApresAbattement.Valeur.ToString();
            _formulaire2048.Liquidation.Csg = _calculs.Resultats.Csg.Valeur.ToString();
            _formulaire2048.Liquidation.Crds = _calculs.Resultats.Crds.Valeur.ToString();
            _formulaire2048.Liquidation.PrelevementSocial = _calculs.Resultats.PrelevementSocial.Valeur.ToString();
            _formulaire2048.Liquidation.ContributionAdditionnelle = _calculs.Resultats.ContributionAdditionnelleL73.ToString();
            _formulaire2048.Liquidation.ContributionAdditionnelleL74 = _calculs.Resultats.ContributionAdditionnelleL74.ToString();
            // Without a surtax result the surtax and both of its bases are cleared, and the next
            // UpdateSurtaxeL80BaseCalcul1 turns the empty first base back into "0". The two spouse
            // shares are written only when there is a result, and keep their previous text
            // otherwise.
            if (_calculs.Resultats.SurtaxeL80 == null)
            {
                _formulaire2048.Liquidation.SurtaxeL80 = string.Empty;
                _formulaire2048.Liquidation.SurtaxeL80BaseCalcul1 = string.Empty;
                _formulaire2048.Liquidation.SurtaxeL80BaseCalcul2 = string.Empty;
            }
            else
            {
                _formulaire2048.Liquidation.SurtaxeL80 = _calculs.Resultats.SurtaxeL80.Valeur.ToString();
                _formulaire2048.Liquidation.SurtaxeL80BaseCalcul1 = _calculs.Arguments.SurtaxeL80BaseCalcul1.ToString();
                _formulaire2048.Liquidation.SurtaxeL80BaseCalcul2 = _calculs.Resultats.SurtaxeL80BaseCalcul2.Valeur.ToString();
                _formulaire2048.Liquidation.SurtaxeL116Epoux1 = _calculs.Resultats.SurtaxeL80.SurtaxeL116Epoux1.ToString();
                _formulaire2048.Liquidation.SurtaxeL117Epoux2 = _calculs.Resultats.SurtaxeL80.SurtaxeL117Epoux2.ToString();
            }
            // The tax credit is written back from its argument, then the total to pay from the
            // engine.
            _formulaire2048.Liquidation.CreditImpot = _calculs.Arguments.CreditImpot.ToString();
            _formulaire2048.Liquidation.TotalAPayer = _calculs.Resultats.TotalAPayer.Valeur.ToString();

            // The two land taxes are filled last. They use the TFCTC and TCTNRC objects that
            // UpdateTFCTC and UpdateTCTNRC create when missing during loading.
            FillFormulaire_TFCTC();
            FillFormulaire_TCTNRC();
        }

        /// <summary>
        /// From 2011 the base amounts computed on the acquisition price and on the updated
        /// acquisition price are shown as well; earlier years show the corrected price, the taxable
        /// base and the tax only.
        /// </summary>
        private void FillFormulaire_TFCTC()
        {
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2011)
            {
                _formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige = _calculs.Resultats.TFCTCPrixCessionCorrige.Valeur.ToString();
                _formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisition = _calculs.Resultats.TFCTCBaseImposableSurPrixAcquisition.Valeur.ToString();
                _formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise = _calculs.Resultats.TFCTCBaseImposableSurPrixAcquisitionActualise.Valeur.ToString();
                _formulaire2048.TFCTC.BaseTaxable.BaseImposable = _calculs.Resultats.TFCTCBaseImposable.Valeur.ToString();
                _formulaire2048.TFCTC.Liquidation.MontantTaxe = _calculs.Resultats.TFCTCTaxeDue.Valeur.ToString();
            }
            else
            {
                _formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige = _calculs.Resultats.TFCTCPrixCessionCorrige.Valeur.ToString();
                _formulaire2048.TFCTC.BaseTaxable.BaseImposable = _calculs.Resultats.TFCTCBaseImposable.Valeur.ToString();
                _formulaire2048.TFCTC.Liquidation.MontantTaxe = _calculs.Resultats.TFCTCTaxeDue.Valeur.ToString();
            }
        }

        /// <summary>
        /// Written in the same way whatever the reference year; before 2011 the inputs come from
        /// the reset base, so these results reflect that base. The L050 to L053 results map to the
        /// base and tax at rate A and at rate B.
        /// </summary>
        private void FillFormulaire_TCTNRC()
        {
            _formulaire2048.TCTNRC.BaseTaxable.PrixCessionCorrige = _calculs.Resultats.TCTNRCPrixCessionCorrige.Valeur.ToString();
            _formulaire2048.TCTNRC.BaseTaxable.BaseTaxableBrute = _calculs.Resultats.TCTNRCBaseTaxableBrute.Valeur.ToString();
            _formulaire2048.TCTNRC.BaseTaxable.TauxReduction = _calculs.Resultats.TCTNRCTauxReduction.Valeur.ToString();
            _formulaire2048.TCTNRC.BaseTaxable.MontantReduction = _calculs.Resultats.TCTNRCMontantReduction.Valeur.ToString();
            _formulaire2048.TCTNRC.BaseTaxable.BaseImposableNette = _calculs.Resultats.TCTNRCBaseImposableNette.Valeur.ToString();
            _formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA = _calculs.Resultats.TCTNRCBaseImposableL050.Valeur.ToString();
            _formulaire2048.TCTNRC.Liquidation.TaxeTauxA = _calculs.Resultats.TCTNRCTaxeL051.Valeur.ToString();
            _formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB = _calculs.Resultats.TCTNRCBaseImposableL052.Valeur.ToString();
            _formulaire2048.TCTNRC.Liquidation.TaxeTauxB = _calculs.Resultats.TCTNRCTaxeL053.Valeur.ToString();
            _formulaire2048.TCTNRC.Liquidation.MontantTaxe = _calculs.Resultats.TCTNRCTaxeTotaleDue.Valeur.ToString();
        }
        #endregion
    }
}
