/*
 * Computes the results for one fraction of a 2048 plus-value declaration as a chain of steps, each
 * kept in its own result object. The tax chain runs from corrected sale and purchase prices to the
 * gross plus-value, then the holding reduction, the taxable amount, the exemption, the exceptional
 * abatement and the final net figure. A parallel PS chain starts from the same gross plus-value.
 * Each Compute method builds its step from the fraction arguments, the constants and earlier
 * results, appends that step's errors to the shared list when invalid, and returns its validity.
 * Nothing enforces the order: a step run early reads null predecessors.
 */
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.FractionResult;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Every result property is null until its Compute method runs. Running a method again replaces
    /// the result and appends any errors a second time.
    /// </summary>
    public class FractionResultats2048
    {
        /// <summary>
        /// This field, the error list and the constants are stored as given, with no null checks,
        /// and reused by every step.
        /// </summary>
        private readonly FractionArguments2048 _arguments;
        /// <summary>
        /// This is the caller's list object, so errors appended here are visible to the caller and
        /// shared with anything else writing to it.
        /// </summary>
        private readonly List<string> _erreurs;
        private readonly IConstantes2048 _constantes;

        public FractionResultats2048(FractionArguments2048 arguments, IConstantes2048 constantes, List<string> erreurs)
        {
            _arguments = arguments;
            _erreurs = erreurs;
            _constantes = constantes;
        }

        /// <summary>
        /// The result properties have private setters and are assigned only by the matching Compute
        /// method below.
        /// </summary>
        public PrixCessionCorrige PrixCessionCorrige{ get; private set; }
        public PrixAcquisitionCorrige PrixAcquisitionCorrige { get; private set; }
        public PlusValueBrute PlusValueBrute { get; private set; }
        public TauxReduction TauxReduction { get; private set; }
        public MontantReduction MontantReduction { get; private set; }
        public PlusValueImposable PlusValueImposable { get; private set; }
        public PlusValueNetteImposable PlusValueNetteImposable { get; private set; }
        public AbattementExceptionnelSurPlusValueNetteImposable AbattementExceptionnelSurPlusValueNetteImposable { get; private set; }
        public NetteImposableApresAbattementExceptionnel NetteImposableApresAbattementExceptionnel { get; private set; }
        /// <summary>
        /// The PS results mirror the tax chain but use the PS holding years, the PS table, the PS
        /// exemption and the L95 and L97 constants.
        /// </summary>
        public TauxReductionPS TauxReductionPS { get; private set; }
        public MontantReductionPS MontantReductionPS { get; private set; }
        public PlusValueImposablePS PlusValueImposablePS { get; private set; }
        public PlusValueNetteImposablePS PlusValueNetteImposablePS { get; private set; }
        public AbattementExceptionnelSurPlusValueNetteImposablePS AbattementExceptionnelSurPlusValueNetteImposablePS { get; private set; }        
        public NetteImposableApresAbattementExceptionnelPS NetteImposableApresAbattementExceptionnelPS { get; private set; }

        /// <summary>
        /// Has no predecessor and reads only the sale price, the buyer's extra charges and the
        /// seller's costs, so it can run first.
        /// </summary>
        public bool ComputePrixCessionCorrige()
        {
            PrixCessionCorrige = new PrixCessionCorrige(this._arguments.PrixCession, this._arguments.ChargesCessionAcquereur, this._arguments.FraisCessionVendeur);
            if (!PrixCessionCorrige.IsValid) _erreurs.AddRange(PrixCessionCorrige.Erreurs);
            return PrixCessionCorrige.IsValid;
        }

        /// <summary>
        /// Independent of the sale side. It combines the purchase price, charges, free and paid
        /// acquisition costs, construction costs and road costs.
        /// </summary>
        public bool ComputePrixAcquisitionCorrige()
        {
            PrixAcquisitionCorrige = new PrixAcquisitionCorrige(_arguments.PrixAcquisition, _arguments.ChargesAcquisition,
                                                                _arguments.FraisAcquisitionATitreGratuit, _arguments.FraisAcquisitionATitreOnereux, 
                                                                _arguments.DepensesConstruction, _arguments.FraisVoirie);
            if (!PrixAcquisitionCorrige.IsValid) _erreurs.AddRange(PrixAcquisitionCorrige.Erreurs);
            return PrixAcquisitionCorrige.IsValid;
        }

        /// <summary>
        /// Both corrected prices must be computed first. Otherwise null is passed for the missing
        /// one.
        /// </summary>
        public bool ComputePlusValueBrute()
        {
            PlusValueBrute = new PlusValueBrute(PrixCessionCorrige, PrixAcquisitionCorrige);
            if (!PlusValueBrute.IsValid) _erreurs.AddRange(PlusValueBrute.Erreurs);
            return PlusValueBrute.IsValid;
        }
        
        /// <summary>
        /// Uses the fraction's years held beyond the fifth and the constants' table. Under
        /// Constantes2008, for example, 8 years reads 30 from the table.
        /// </summary>
        public bool ComputeTauxReduction()
        {
            TauxReduction = new TauxReduction(_arguments.NombreAnneesDetentionApresLa5emeAnnee, _constantes.AbattementTauxMultiplicateur);
            if (!TauxReduction.IsValid) _erreurs.AddRange(TauxReduction.Erreurs);
            return TauxReduction.IsValid;
        }

        /// <summary>
        /// Takes the PS table from the constants, which Constantes2007 and Constantes2008 both
        /// return as null.
        /// </summary>
        public bool ComputeTauxReductionPS()
        {
            TauxReductionPS = new TauxReductionPS(_arguments.NombreAnneesDetentionApresLa5emeAnneePS, _constantes.AbattementTauxMultiplicateurPS);
            if (!TauxReductionPS.IsValid) _erreurs.AddRange(TauxReductionPS.Erreurs);
            return TauxReductionPS.IsValid;
        }

        /// <summary>
        /// Needs both PlusValueBrute and TauxReduction. Its result is not read by any other step in
        /// this class.
        /// </summary>
        public bool ComputeMontantReduction()
        {
            MontantReduction = new MontantReduction(PlusValueBrute, TauxReduction);
            if (!MontantReduction.IsValid) _erreurs.AddRange(MontantReduction.Erreurs);
            return MontantReduction.IsValid;
        }

        /// <summary>
        /// The PS counterpart of the step above, needing PlusValueBrute and TauxReductionPS.
        /// </summary>
        public bool ComputeMontantReductionPS()
        {
            MontantReductionPS = new MontantReductionPS(PlusValueBrute, TauxReductionPS);
            if (!MontantReductionPS.IsValid) _erreurs.AddRange(MontantReductionPS.Erreurs);
            return MontantReductionPS.IsValid;
        }
        
        /// <summary>
        /// Built directly from PlusValueBrute and TauxReduction rather than from MontantReduction,
        /// so it does not depend on ComputeMontantReduction having run.
        /// </summary>
        public bool ComputePlusValueImposable()
        {
            PlusValueImposable = new PlusValueImposable(PlusValueBrute, TauxReduction);
            if (!PlusValueImposable.IsValid) _erreurs.AddRange(PlusValueImposable.Erreurs);
            return PlusValueImposable.IsValid;
        }

        /// <summary>
        /// Needs PlusValueBrute and TauxReductionPS. It does not read MontantReductionPS.
        /// </summary>
        public bool ComputePlusValueImposablePS()
        {
            PlusValueImposablePS = new PlusValueImposablePS(PlusValueBrute, TauxReductionPS);
            if (!PlusValueImposablePS.IsValid) _erreurs.AddRange(PlusValueImposablePS.Erreurs);
            return PlusValueImposablePS.IsValid;
        }

        /// <summary>
        /// Requires PlusValueImposable. The exemption argument and the L45 switch from the
        /// constants are passed together.
        /// </summary>
        public bool ComputePlusValueNetteImposable()
        {
            PlusValueNetteImposable = new PlusValueNetteImposable(PlusValueImposable,
                                                                  _arguments.ExonerationPlusValue, 
                                                                  _constantes.ExonerationPlusValueL45Enabled);
            if (!PlusValueNetteImposable.IsValid) _erreurs.AddRange(PlusValueNetteImposable.Erreurs);
            return PlusValueNetteImposable.IsValid;
        }

        /// <summary>
        /// Requires PlusValueImposablePS, and combines it with the PS exemption and the L95 switch.
        /// </summary>
        public bool ComputePlusValueNetteImposablePS()
        {
            PlusValueNetteImposablePS = new PlusValueNetteImposablePS(PlusValueImposablePS,
                                                                      _arguments.ExonerationPlusValuePS,
                                                                      _constantes.ExonerationPlusValueL95Enabled);
            if (!PlusValueNetteImposablePS.IsValid) _erreurs.AddRange(PlusValueNetteImposablePS.Erreurs);
            return PlusValueNetteImposablePS.IsValid;
        }

        /// <summary>
        /// Requires PlusValueNetteImposable. The L47 rate comes from the constants, and both
        /// Constantes classes return decimal.MinValue for it.
        /// </summary>
        public bool ComputeAbattementExceptionnelSurPlusValueNetteImposable()
        {
            AbattementExceptionnelSurPlusValueNetteImposable = new AbattementExceptionnelSurPlusValueNetteImposable(PlusValueNetteImposable, _constantes.TauxAbattementExceptionnelL47);
            if (!AbattementExceptionnelSurPlusValueNetteImposable.IsValid) _erreurs.AddRange(AbattementExceptionnelSurPlusValueNetteImposable.Erreurs);
            return AbattementExceptionnelSurPlusValueNetteImposable.IsValid;
        }

        /// <summary>
        /// Requires PlusValueNetteImposablePS and uses the L97 rate from the constants.
        /// </summary>
        public bool ComputeAbattementExceptionnelSurPlusValueNetteImposablePS()
        {
            AbattementExceptionnelSurPlusValueNetteImposablePS = new AbattementExceptionnelSurPlusValueNetteImposablePS(PlusValueNetteImposablePS, _constantes.TauxAbattementExceptionnelL97);
            if (!AbattementExceptionnelSurPlusValueNetteImposablePS.IsValid) _erreurs.AddRange(AbattementExceptionnelSurPlusValueNetteImposablePS.Erreurs);
            return AbattementExceptionnelSurPlusValueNetteImposablePS.IsValid;
        }

        /// <summary>
        /// The last tax step. It needs both PlusValueNetteImposable and the exceptional abatement
        /// result, so it must follow both.
        /// </summary>
        public bool ComputeNetteImposableApresAbattementExceptionnel()
        {
            NetteImposableApresAbattementExceptionnel = new NetteImposableApresAbattementExceptionnel(PlusValueNetteImposable, AbattementExceptionnelSurPlusValueNetteImposable);
            if (!NetteImposableApresAbattementExceptionnel.IsValid) _erreurs.AddRange(NetteImposableApresAbattementExceptionnel.Erreurs);
            return NetteImposableApresAbattementExceptionnel.IsValid;
        }

        /// <summary>
        /// The last PS step. It needs PlusValueNetteImposablePS and the PS exceptional abatement
        /// result.
        /// </summary>
        public bool ComputeNetteImposableApresAbattementExceptionnelPS()
        {
            NetteImposableApresAbattementExceptionnelPS = new NetteImposableApresAbattementExceptionnelPS(PlusValueNetteImposablePS, AbattementExceptionnelSurPlusValueNetteImposablePS);
            if (!NetteImposableApresAbattementExceptionnelPS.IsValid) _erreurs.AddRange(NetteImposableApresAbattementExceptionnelPS.Erreurs);
            return NetteImposableApresAbattementExceptionnelPS.IsValid;
        }
    }
}
