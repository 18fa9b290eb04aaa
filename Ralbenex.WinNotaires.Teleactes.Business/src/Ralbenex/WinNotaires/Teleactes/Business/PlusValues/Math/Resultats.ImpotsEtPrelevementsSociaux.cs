/*
 * Computes tax and social-levy amounts for a capital-gains declaration. Each amount is a result
 * object that checks its inputs, computes once, and exposes a rounded Valeur along with an Erreurs
 * list. The constructors store their inputs and call Compute at once. Compute runs
 * IsArgumentsValid, which clears Erreurs, checks the seller, and then checks only the inputs the
 * case will use. It then applies a percentage rate to a base, floors negatives at 0 and checks its
 * own result. The value -1 marks a result that could not be computed, and the static Valider
 * methods turn it into a "non calculé" or "valeur incorrecte" message in a caller's list.
 * MontantImpotsApresAbattement consumes four tax results this way, summing them and subtracting an
 * optional forest allowance.
 */
using System;
using System.Collections.Generic;

using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {


        public partial class MontantImpotsL62_C : IResultat<decimal>
        {
            private bool ShouldCompute()
            {
                if (_cedant.Nature == CedantNature.PersonnePhysique)
                {
                    if (_constantes.PersonnePhysique_ForceL61L62 == LiquidationDroitsType.ForcePersonnePhysiqueL61L62.L62C)
                        return true;
                    else if (_constantes.PersonnePhysique_ForceL61L62 != default(LiquidationDroitsType.ForcePersonnePhysiqueL61L62))
                        return false;
                    //Dispense ? ne pas calculer les L61 L62
                    else if (_constantes.PersonnesPhysiquesNonSurtaxees)
                        return false;
                    else
                        return _cedant.IsEtatsNonCooperatifs(_constantes);
                }
                else
                {
                    // The value -1 is the "not computed" marker used by the result objects in this
                    // file, so an amount holding it counts as absent, just like null or zero.
                    if ((_quotePartCaseCA != null && _quotePartCaseCA.Valeur != -1 && _quotePartCaseCA.Valeur != 0) ||
                        (_pviSocieteEtrangere != null && _pviSocieteEtrangere.Valeur != -1 && _pviSocieteEtrangere.Valeur != 0) ||
                        (_pviSocieteEtrangereCaseD != null && _pviSocieteEtrangereCaseD.Valeur != -1 && _pviSocieteEtrangereCaseD.Valeur != 0)
                        )
                        return true;
                    else
                        return false;
                }
            }


            /// <summary>
            /// Rebuilds Erreurs from scratch on every read, so reading this property both validates
            /// and discards earlier messages, including those from a previous Compute. Inputs are
            /// checked only when the seller is valid and ShouldCompute agrees, so a case that
            /// yields 0 never fails on inputs it does not use.
            /// </summary>
            public bool IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();

                    Arguments.Cedant.Valider(_cedant, _erreurs);

                    // IsValid is true here only when the seller check added no message; an invalid
                    // seller skips every later check, because ShouldCompute reads the seller's
                    // nature.
                    if (IsValid)
                    {
                        if (ShouldCompute())
                        {
                            if (_cedant.Nature == CedantNature.Societe)
                            {
                                // The CA share is checked in every company case, even when Compute
                                // later takes the case D path instead; the two foreign-company
                                // amounts are optional and are checked only when supplied.
                                QuotePartAssociesCaseCA.Valider(_quotePartCaseCA, _erreurs);
                                if (_pviSocieteEtrangere != null)
                                    SocieteEtrangere.PlusValueImposable.Valider(_pviSocieteEtrangere, _erreurs);
                                if (_pviSocieteEtrangereCaseD != null)
                                    SocieteEtrangere.PlusValueImposable.Valider(_pviSocieteEtrangereCaseD, _erreurs);
                            }
                            else
                                PviGlobaleNette.Valider(_pviNette, _erreurs);


                            // Compute reads this same rate again; a rate outside 0 to 100 adds a
                            // message, which makes IsValid false and stops the computation.
                            decimal txImposition = _constantes.TauxLigne62C;
                            if (txImposition < 0 || txImposition > 100)
                                _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
                        }
                    }

                    return IsValid;
                }
            }

            /// <summary>
            /// Rounding happens only on read, through ArrondiPVI.Round; _valeur itself keeps the
            /// unrounded product.
            /// </summary>
            public decimal Valeur
            {
                get { return ArrondiPVI.Round(_valeur); }
            }

            #region IResultat<decimal> Membres

            /// <summary>
            /// True when Erreurs is empty; after Compute this covers both the input checks and the
            /// final check of the result.
            /// </summary>
            public bool IsValid
            {
                get { return Erreurs.Count == 0; }
            }

            public List<string> Erreurs
            {
                get { return _erreurs; }
            }

            /// <summary>
            /// Any exception, including one thrown while reading an input's Valeur, becomes an
            /// error message plus the -1 marker instead of escaping to the caller.
            /// </summary>
            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        if (ShouldCompute())
                        {
                            // Rates are percentages. For example, with the CA share at 10000 and
                            // TauxLigne62C at 19, the amount is 10000 * 19 / 100 = 1900.
                            decimal txImposition = _constantes.TauxLigne62C;

                            if (_cedant.Nature == CedantNature.Societe)
                            {
                                if (!_constantes.ligne61_2Vide)
                                {
                                    _valeur = _quotePartCaseCA.Valeur * txImposition / 100;
                                    if (_pviSocieteEtrangere != null)
                                        _valeur += _pviSocieteEtrangere.Valeur * _constantes.TauxCaseE / 100;//Anomalie 22990
                                }
                                else
                                {
                                    if (_pviSocieteEtrangereCaseD != null)
                                        _valeur = _pviSocieteEtrangereCaseD.Valeur * txImposition / 100;
                                }
                            }
                            else
                            {
                                _valeur = _pviNette.Valeur * txImposition / 100;
                            }
                        }
                        else
                            _valeur = 0;

                        // A negative base cannot yield a negative tax: the result is floored at 0,
                        // which also keeps it distinct from the -1 marker.
                        if (_valeur < 0)
                            _valeur = 0;

                        // Runs the type's static Valider on the finished result and appends any
                        // message to this instance's own Erreurs, so a result that fails keeps its
                        // value but IsValid turns false.
                        Valider(this, _erreurs);
                    }
                    else
                    {
                        // Invalid inputs leave the -1 marker, which dependent results such as
                        // MontantImpotsApresAbattement detect through Valider.
                        _valeur = -1;
                    }
                }
                catch (Exception exp)
                {
                    _erreurs.Add(exp.Message);
                    _valeur = -1;
                }
            }

            #endregion
        }

        /// <summary>
        /// Total of the four tax lines L61, L62 A, L62 B and L62 C, reduced by the forest flat-rate
        /// allowance when one is given and computed, and floored at 0.
        /// </summary>
        public class MontantImpotsApresAbattement : IResultat<decimal>
        {
            /// <summary>
            /// These are finished result objects, and their Valeur is read already rounded, so the
            /// total adds rounded amounts.
            /// </summary>
            private readonly MontantImpotsL61 _impotL61;
            private readonly MontantImpotsL62_A _impotL62a;
            private readonly MontantImpotsL62_B _impotL62b;
            private readonly MontantImpotsL62_C _impotL62c;
            private readonly Arguments.AbattementForfaitForestier _abattement;

            /// <summary>
            /// Shows the same rounded figure that callers get from Valeur.
            /// </summary>
            public override string ToString()
            {
                return Valeur.ToString();
            }

            /// <summary>
            /// Reports on a result held by another calculation. A null instance or the -1 marker
            /// gives "non calculé" when the instance recorded no errors of its own, and "valeur
            /// incorrecte" when it did. A computed value is passed to ValidItem.IsValidMember for
            /// the Valeur member, and the message it fills is added on failure.
            /// </summary>
            public static void Valider(MontantImpotsApresAbattement instance, List<string> erreurs)
            {
                string message = string.Empty;
                if (instance == null || instance.Valeur == -1)
                {
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Montant de l'impôt après abattement forestier : non calculé.");
                    else
                        erreurs.Add("Montant de l'impôt après abattement forestier : valeur incorrecte.");
                }
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                    erreurs.Add(message);
            }

            /// <summary>
            /// Stays -1 until Compute succeeds; this is the marker that Valider and dependent
            /// results test for.
            /// </summary>
            private decimal _valeur = -1;

            /// <summary>
            /// Owned by this instance and cleared on every IsArgumentsValid read; Erreurs returns
            /// this same list object.
            /// </summary>
            private readonly List<string> _erreurs = new List<string>();


            /// <summary>
            /// Computes immediately, so the object is ready once built; the inputs must already
            /// hold their final values, because Compute reads them only here unless it is called
            /// again.
            /// </summary>
            public MontantImpotsApresAbattement(MontantImpotsL61 impotL61, MontantImpotsL62_A impotL62a, MontantImpotsL62_B impotL62b, MontantImpotsL62_C impotL62c, Arguments.AbattementForfaitForestier abattement)
            {
                _impotL61 = impotL61;
                _impotL62a = impotL62a;
                _impotL62b = impotL62b;
                _impotL62c = impotL62c;
                _abattement = abattement;

                Compute();
            }

            /// <summary>
            /// Same as the other constructor but with no forest allowance, so Compute always takes
            /// the plain sum.
            /// </summary>
            public MontantImpotsApresAbattement(MontantImpotsL61 impotL61, MontantImpotsL62_A impotL62a, MontantImpotsL62_B impotL62b, MontantImpotsL62_C impotL62c)
            {
                _impotL61 = impotL61;
                _impotL62a = impotL62a;
                _impotL62b = impotL62b;
                _impotL62c = impotL62c;
                _abattement = null;

                Compute();
            }

            /// <summary>
            /// Each of the four tax results must be present and computed, and the allowance goes
            /// through its own Valider as well; any message makes IsValid false, and Compute then
            /// yields -1.
            /// </summary>
            public bool IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();

                    MontantImpotsL61.Valider(_impotL61, _erreurs);
                    MontantImpotsL62_A.Valider(_impotL62a, _erreurs);
                    MontantImpotsL62_B.Valider(_impotL62b, _erreurs);
                    MontantImpotsL62_C.Valider(_impotL62c, _erreurs);
                    Arguments.AbattementForfaitForestier.Valider(_abattement, _erreurs);

                    return IsValid;
                }
            }
            public decimal Valeur
            {
                get { return ArrondiPVI.Round(_valeur); }
            }
            #region IResultat<decimal> Membres
            public bool IsValid
            {
                get { return Erreurs.Count == 0; }
            }
            public List<string> Erreurs
            {
                get { return _erreurs; }
            }
            /// <summary>
            /// Runs under a try block, so a failure while reading an input becomes an error message
            /// and the -1 marker.
            /// </summary>
            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        // An allowance whose Valeur is -1 is ignored rather than subtracted. For
                        // example, 1000 + 200 + 0 + 300 - 1600 = -100, which the floor below turns
                        // into 0.
                        if (_abattement != null && _abattement.Valeur != -1)
                            _valeur = _impotL61.Valeur + _impotL62a.Valeur + _impotL62b.Valeur + _impotL62c.Valeur - _abattement.Valeur;
                        else
                            _valeur = _impotL61.Valeur + _impotL62a.Valeur + _impotL62b.Valeur + _impotL62c.Valeur;

                        if (_valeur < 0)
                            _valeur = 0;

                        // Checks the finished total with the static Valider above, so the rules
                        // attached to the Valeur member are applied to this instance too.
                        Valider(this, _erreurs);
                    }
                    else
                    {
                        // Invalid inputs give the -1 marker rather than a partial sum.
                        _valeur = -1;
                    }
                }
                catch (Exception exp)
                {
                    _erreurs.Add(exp.Message);
                    _valeur = -1;
                }
            }

            #endregion


        }

        public partial class PrelevementsSociaux
        {

            /// <summary>
            /// CSG amount: the rate, as a percentage, applied to the net gain for a natural person,
            /// or to the associates' case shares for a company, unless the CSG exemption applies.
            /// </summary>
            public class MontantCSG : IResultat<decimal>
            {
                private readonly Arguments.Cedant _cedant;
                private readonly IPviGlobaleNette _assietteCalcul;
                private readonly IQuotePartAssociesCaseA _quotePartCaseA;
                private readonly IQuotePartAssociesCaseB _quotePartCaseB;
                private readonly IQuotePartAssociesCaseC _quotePartCaseC;
                private readonly IQuotePartAssociesCaseCA _quotePartCaseCA;
                /// <summary>
                /// When true, the levy is due whatever the seller's residence or case A share, and
                /// for a company the base widens from case A alone to cases A, B, C and CA.
                /// </summary>
                private readonly bool _everyBody_paye_Ligne70_74;
                /// <summary>
                /// When true, ShouldCompute returns false before any other test, so the amount is 0
                /// even if _everyBody_paye_Ligne70_74 is also set.
                /// </summary>
                private readonly bool _exonerationCSG;

                /// <summary>
                /// Percentage given to the constructor; the -1 initializer is always overwritten
                /// there.
                /// </summary>
                private readonly decimal _taux = -1;
                private decimal _valeur = -1;

                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Follows the same reporting pattern as the other Valider methods in this file,
                /// with CSG wording in its messages.
                /// </summary>
                public static void Valider(MontantCSG instance, List<string> erreurs)
                {
                    string message = string.Empty;
                    if (instance == null || instance.Valeur == -1)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la CSG : non calculé.");
                        else
                            erreurs.Add("Montant de la CSG : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                        erreurs.Add(message);
                }

                /// <summary>
                /// The order matters: the exemption comes first, then the flag that makes everybody
                /// pay, then the per-seller rule. A natural person pays only when resident in
                /// France, and a company pays only when its case A share is present, computed and
                /// non-zero.
                /// </summary>
                private bool ShouldCompute()
                {
                    if (_exonerationCSG)
                        return false;

                    if (_everyBody_paye_Ligne70_74)
                        return true;

                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                        return _cedant.Residence == CedantResidence.France;
                    else
                        return _quotePartCaseA != null && _quotePartCaseA.Valeur != -1 && _quotePartCaseA.Valeur != 0;
                }

                /// <summary>
                /// Validates exactly the inputs Compute will read: the net-gain base for a natural
                /// person, all four case shares for a company under the everybody flag, otherwise
                /// case A only. Compute calls this inside its try block, so anything thrown here
                /// ends as an error message with the -1 marker.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();

                        Arguments.Cedant.Valider(_cedant, _erreurs);

                        if (IsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _assietteCalcul.Valider(_erreurs);
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                        _quotePartCaseB.Valider(_erreurs);
                                        _quotePartCaseC.Valider(_erreurs);
                                        _quotePartCaseCA.Valider(_erreurs);
                                    }
                                    else
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                    }
                                }
                            }
                        }

                        return IsValid;
                    }
                }

                /// <summary>
                /// Stores the inputs and computes at once; taux is a percentage, so 10 means 10 %.
                /// </summary>
                public MontantCSG(Arguments.Cedant cedant, IPviGlobaleNette assietteCalcul, IQuotePartAssociesCaseA quotePartCaseA, IQuotePartAssociesCaseB quotePartCaseB, IQuotePartAssociesCaseC quotePartCaseC, IQuotePartAssociesCaseCA quotePartCaseCA, decimal taux, bool everyBody_paye_Ligne70_74, bool exonerationCSG)
                {
                    _cedant = cedant;
                    _taux = taux;
                    _assietteCalcul = assietteCalcul;
                    _quotePartCaseA = quotePartCaseA;
                    _quotePartCaseB = quotePartCaseB;
                    _quotePartCaseC = quotePartCaseC;
                    _quotePartCaseCA = quotePartCaseCA;
                    _everyBody_paye_Ligne70_74 = everyBody_paye_Ligne70_74;
                    _exonerationCSG = exonerationCSG;

                    Compute();
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                public decimal Valeur
                {
                    get { return ArrondiPVI.Round(_valeur); }
                }

                #region IResultat<decimal> Membres

                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                public List<string> Erreurs
                {
                    get { return _erreurs; }
                }

                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    // A natural person is taxed on the net gain whether they
                                    // qualify through French residence or through the everybody
                                    // flag.
                                    _valeur = _assietteCalcul.Valeur * _taux / 100;
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        // Example: cases A = 1000, B = 2000, C = 0 and CA = 500 at
                                        // a rate of 10 give 3500 * 10 / 100 = 350.
                                        _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur + _quotePartCaseC.Valeur + _quotePartCaseCA.Valeur) * _taux / 100;
                                    }
                                    else
                                    {
                                        // Without the everybody flag, only case A is taxed, and
                                        // ShouldCompute has already required it to be non-zero.
                                        _valeur = _quotePartCaseA.Valeur * _taux / 100;
                                    }                                    
                                }
                            }
                            else
                                _valeur = 0;

                            // Negative bases such as losses are floored to 0, so the levy is never
                            // negative.
                            if (_valeur < 0)
                                _valeur = 0;

                            // Appends any failure of the finished value to this instance's
                            // Erreurs, so IsValid reflects the result check as well.
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = -1;
                        }
                    }
                    catch (Exception exp)
                    {
                        // An exception keeps its message in Erreurs and sets the -1 marker, so
                        // Valider reports "valeur incorrecte" for this instance.
                        _erreurs.Add(exp.Message);
                        _valeur = -1;
                    }
                }


                #endregion
            }

            /// <summary>
            /// CRDS amount with the same structure and rules as MontantCSG, but with its own
            /// exemption flag and CRDS messages; a change to one class usually needs the same
            /// change in the other.
            /// </summary>
            public class MontantCRDS : IResultat<decimal>
            {
                private readonly Arguments.Cedant _cedant;
                private readonly IPviGlobaleNette _assietteCalcul;
                private readonly IQuotePartAssociesCaseA _quotePartCaseA;
                private readonly IQuotePartAssociesCaseB _quotePartCaseB;
                private readonly IQuotePartAssociesCaseC _quotePartCaseC;
                private readonly IQuotePartAssociesCaseCA _quotePartCaseCA;
                private readonly bool _everyBody_paye_Ligne70_74;
                /// <summary>
                /// When true, the CRDS amount is 0 whatever the other flags say.
                /// </summary>
                private readonly bool _exonerationCRDS;

                private readonly decimal _taux = -1;
                private decimal _valeur = -1;

                private readonly List<string> _erreurs = new List<string>();

                public static void Valider(MontantCRDS instance, List<string> erreurs)
                {
                    string message = string.Empty;
                    if (instance == null || instance.Valeur == -1)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la CRDS : non calculé.");
                        else
                            erreurs.Add("Montant de la CRDS : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                        erreurs.Add(message);
                }

                /// <summary>
                /// Uses the same decision order as in MontantCSG, testing the CRDS exemption first.
                /// </summary>
                private bool ShouldCompute()
                {
                    if (_exonerationCRDS)
                        return false;

                    if (_everyBody_paye_Ligne70_74)
                        return true;

                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                        return _cedant.Residence == CedantResidence.France;
                    else
                        return _quotePartCaseA != null && _quotePartCaseA.Valeur != -1 && _quotePartCaseA.Valeur != 0;
                }

                /// <summary>
                /// Keep these checks aligned with Compute: a share read there but not checked here
                /// would enter the sum unvalidated.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();

                        Arguments.Cedant.Valider(_cedant, _erreurs);

                        if (IsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _assietteCalcul.Valider(_erreurs);
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                        _quotePartCaseB.Valider(_erreurs);
                                        _quotePartCaseC.Valider(_erreurs);
                                        _quotePartCaseCA.Valider(_erreurs);
                                    }
                                    else
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                    }
                                }
                            }
                        }

                        return IsValid;
                    }
                }
                /// <summary>
                /// Computes at once, so Valeur and Erreurs describe the inputs as they stood at
                /// construction.
                /// </summary>
                public MontantCRDS(Arguments.Cedant cedant, IPviGlobaleNette assietteCalcul, IQuotePartAssociesCaseA quotePartCaseA, IQuotePartAssociesCaseB quotePartCaseB, IQuotePartAssociesCaseC quotePartCaseC, IQuotePartAssociesCaseCA quotePartCaseCA, decimal taux, bool everyBody_paye_Ligne70_74, bool exonerationCRDS)
                {
                    _cedant = cedant;
                    _assietteCalcul = assietteCalcul;
                    _quotePartCaseA = quotePartCaseA;
                    _quotePartCaseB = quotePartCaseB;
                    _quotePartCaseC = quotePartCaseC;
                    _quotePartCaseCA = quotePartCaseCA;
                    _taux = taux;
                    _everyBody_paye_Ligne70_74 = everyBody_paye_Ligne70_74;
                    _exonerationCRDS = exonerationCRDS;

                    Compute();
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                public decimal Valeur
                {
                    get { return ArrondiPVI.Round(_valeur); }
                }

                #region IResultat<decimal> Membres

                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                public List<string> Erreurs
                {
                    get { return _erreurs; }
                }

                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    // Example: a net gain of 50000 at a rate of 0.5 gives 50000 *
                                    // 0.5 / 100 = 250.
                                    _valeur = _assietteCalcul.Valeur * _taux / 100;
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        // The four case shares are added before the rate is
                                        // applied, so rounding happens once, on read, rather than
                                        // per share.
                                        _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur + _quotePartCaseC.Valeur + _quotePartCaseCA.Valeur) * _taux / 100;
                                    }
                                    else
                                    {
                                        _valeur = _quotePartCaseA.Valeur * _taux / 100;
                                    }
                                }
                            }
                            else
                                _valeur = 0;

                            // Flooring at 0 also keeps a computed result distinct from the -1
                            // marker.
                            if (_valeur < 0)
                                _valeur = 0;

                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // Invalid inputs leave -1, which Valider reports as "non calculé" or
                            // "valeur incorrecte" depending on whether errors were recorded.
                            _valeur = -1;
                        }
                    }
                    catch (Exception exp)
                    {
                        _erreurs.Add(exp.Message);
                        _valeur = -1;
                    }
                }


                #endregion
            }

            /// <summary>
            /// Social levy computed like MontantCSG but without any exemption flag, so
            /// ShouldCompute depends only on the everybody flag and the seller.
            /// </summary>
            public class PrelevementSocial : IResultat<decimal>
            {
                private readonly Arguments.Cedant _cedant;
                private readonly IPviGlobaleNette _assietteCalcul;
                private readonly IQuotePartAssociesCaseA _quotePartCaseA;
                private readonly IQuotePartAssociesCaseB _quotePartCaseB;
                private readonly IQuotePartAssociesCaseC _quotePartCaseC;
                private readonly IQuotePartAssociesCaseCA _quotePartCaseCA;
                private readonly bool _everyBody_paye_Ligne70_74;

                private readonly decimal _taux = -1;
                private decimal _valeur = -1;

                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Same reporting pattern as the other Valider methods in this file, with wording
                /// for the social levy.
                /// </summary>
                public static void Valider(PrelevementSocial instance, List<string> erreurs)
                {
                    string message = string.Empty;
                    if (instance == null || instance.Valeur == -1)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant du prélèvement social : non calculé.");
                        else
                            erreurs.Add("Montant du prélèvement social : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                        erreurs.Add(message);
                }

                /// <summary>
                /// With no exemption test, this levy applies whenever the everybody flag is set, or
                /// else to a French resident or a company with a non-zero case A share.
                /// </summary>
                private bool ShouldCompute()
                {
                    if (_everyBody_paye_Ligne70_74)
                        return true;

                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                        return _cedant.Residence == CedantResidence.France;
                    else
                        return _quotePartCaseA != null && _quotePartCaseA.Valeur != -1 && _quotePartCaseA.Valeur != 0;
                }

                /// <summary>
                /// Checks the same inputs as in MontantCSG; any message added here makes Compute
                /// skip the calculation and set -1.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();

                        Arguments.Cedant.Valider(_cedant, _erreurs);

                        if (IsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _assietteCalcul.Valider(_erreurs);
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                        _quotePartCaseB.Valider(_erreurs);
                                        _quotePartCaseC.Valider(_erreurs);
                                        _quotePartCaseCA.Valider(_erreurs);
                                    }
                                    else
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                    }
                                }
                            }
                        }

                        return IsValid;
                    }
                }

                /// <summary>
                /// Computes at once; unlike MontantCSG and MontantCRDS, this constructor takes no
                /// exemption flag.
                /// </summary>
                public PrelevementSocial(Arguments.Cedant cedant, IPviGlobaleNette assietteCalcul, IQuotePartAssociesCaseA quotePartCaseA, IQuotePartAssociesCaseB quotePartCaseB, IQuotePartAssociesCaseC quotePartCaseC, IQuotePartAssociesCaseCA quotePartCaseCA, decimal taux, bool everyBody_paye_Ligne70_74)
                {
                    _cedant = cedant;
                    _assietteCalcul = assietteCalcul;
                    _quotePartCaseA = quotePartCaseA;
                    _quotePartCaseB = quotePartCaseB;
                    _quotePartCaseC = quotePartCaseC;
                    _quotePartCaseCA = quotePartCaseCA;
                    _taux = taux;
                    _everyBody_paye_Ligne70_74 = everyBody_paye_Ligne70_74;

                    Compute();
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                public decimal Valeur
                {
                    get { return ArrondiPVI.Round(_valeur); }
                }

                #region IResultat<decimal> Membres

                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                public List<string> Erreurs
                {
                    get { return _erreurs; }
                }

                /// <summary>
                /// Uses the same validate, compute, floor and self-check sequence as
                /// MontantCSG.Compute, inside one try block.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _valeur = _assietteCalcul.Valeur * _taux / 100;
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        // With the everybody flag, a company's base is the sum of
                                        // cases A, B, C and CA.
                                        _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur + _quotePartCaseC.Valeur + _quotePartCaseCA.Valeur) * _taux / 100;
                                    }
                                    else
                                    {
                                        _valeur = _quotePartCaseA.Valeur * _taux / 100;
                                    }
                                } 
                            }
                            else
                                _valeur = 0;

                            // A negative base yields 0 rather than a negative levy.
                            if (_valeur < 0)
                                _valeur = 0;

                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = -1;
                        }
                    }
                    catch (Exception exp)
                    {
                        // The exception message becomes the only trace of the failure; the value
                        // becomes the -1 marker.
                        _erreurs.Add(exp.Message);
                        _valeur = -1;
                    }
                }


                #endregion
            }

            public class ContributionAdditionnelleL73 : IResultat<decimal>
            {
                private readonly Arguments.Cedant _cedant;
                private readonly IPviGlobaleNette _assietteCalcul;
                private readonly IQuotePartAssociesCaseA _quotePartCaseA;
                private readonly IQuotePartAssociesCaseB _quotePartCaseB;
                private readonly IQuotePartAssociesCaseC _quotePartCaseC;
                private readonly IQuotePartAssociesCaseCA _quotePartCaseCA;
                private readonly bool _everyBody_paye_Ligne70_74;

                private readonly decimal _taux = -1;
                private decimal _valeur = -1;

                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Reports "non calculé" for a missing or uncomputed result without errors, and
                /// "valeur incorrecte" when the instance recorded errors.
                /// </summary>
                public static void Valider(ContributionAdditionnelleL73 instance, List<string> erreurs)
                {
                    string message = string.Empty;
                    if (instance == null || instance.Valeur == -1)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la contribution additionnelle (ligne 73) : non calculé.");
                        else
                            erreurs.Add("Montant de la contribution additionnelle (ligne 73) : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                        erreurs.Add(message);
                }

                /// <summary>
                /// Same liability rule as PrelevementSocial: the everybody flag, then French
                /// residence for a natural person or a non-zero case A share for a company.
                /// </summary>
                private bool ShouldCompute()
                {
                    if (_everyBody_paye_Ligne70_74)
                        return true;

                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                        return _cedant.Residence == CedantResidence.France;
                    else
                        return _quotePartCaseA != null && _quotePartCaseA.Valeur != -1 && _quotePartCaseA.Valeur != 0;
                }

                /// <summary>
                /// Clears and refills Erreurs; the result can be computed only when this returns
                /// true.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();

                        Arguments.Cedant.Valider(_cedant, _erreurs);

                        if (IsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _assietteCalcul.Valider(_erreurs);
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                        _quotePartCaseB.Valider(_erreurs);
                                        _quotePartCaseC.Valider(_erreurs);
                                        _quotePartCaseCA.Valider(_erreurs);
                                    }
                                    else
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                    }
                                }
                            }
                        }

                        return IsValid;
                    }
                }

                /// <summary>
                /// Computes at once with the given percentage rate.
                /// </summary>
                public ContributionAdditionnelleL73(Arguments.Cedant cedant, IPviGlobaleNette assietteCalcul, IQuotePartAssociesCaseA quotePartCaseA, IQuotePartAssociesCaseB quotePartCaseB, IQuotePartAssociesCaseC quotePartCaseC, IQuotePartAssociesCaseCA quotePartCaseCA, decimal taux, bool everyBody_paye_Ligne70_74)
                {
                    _cedant = cedant;
                    _assietteCalcul = assietteCalcul;
                    _quotePartCaseA = quotePartCaseA;
                    _quotePartCaseB = quotePartCaseB;
                    _quotePartCaseC = quotePartCaseC;
                    _quotePartCaseCA = quotePartCaseCA;
                    _taux = taux;
                    _everyBody_paye_Ligne70_74 = everyBody_paye_Ligne70_74;

                    Compute();
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                public decimal Valeur
                {
                    get { return ArrondiPVI.Round(_valeur); }
                }

                #region IResultat<decimal> Membres

                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                public List<string> Erreurs
                {
                    get { return _erreurs; }
                }

                /// <summary>
                /// Like the other levies, this stores 0 when the contribution does not apply and -1
                /// when the inputs are invalid or an exception occurs.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _valeur = _assietteCalcul.Valeur * _taux / 100;
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        // Example: cases summing to 3500 at a rate of 2 give 3500
                                        // * 2 / 100 = 70.
                                        _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur + _quotePartCaseC.Valeur + _quotePartCaseCA.Valeur) * _taux / 100;
                                    }
                                    else
                                    {
                                        _valeur = _quotePartCaseA.Valeur * _taux / 100;
                                    }
                                }
                            }
                            else
                                _valeur = 0;

                            // Floors negative results at 0.
                            if (_valeur < 0)
                                _valeur = 0;

                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = -1;
                        }
                    }
                    catch (Exception exp)
                    {
                        _erreurs.Add(exp.Message);
                        _valeur = -1;
                    }
                }


                #endregion
            }

            public partial class ContributionAdditionnelleL74 : IResultat<decimal>
            {
                private readonly Arguments.Cedant _cedant;
                private readonly IPviGlobaleNette _assietteCalcul;
                private readonly IQuotePartAssociesCaseA _quotePartCaseA;
                private readonly IQuotePartAssociesCaseB _quotePartCaseB;
                private readonly IQuotePartAssociesCaseC _quotePartCaseC;
                private readonly IQuotePartAssociesCaseCA _quotePartCaseCA;
                private readonly bool _hasLigne74;
                private readonly bool _isExonere;
                private readonly bool _everyBody_paye_Ligne70_74;

                private readonly decimal _taux = -1;
                private decimal _valeur = -1;

                private readonly List<string> _erreurs = new List<string>();

                public static void Valider(ContributionAdditionnelleL74 instance, List<string> erreurs)
                {
                    string message = string.Empty;
                    if (instance == null || instance.Valeur == -1)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la contribution additionnelle (ligne 74) : non calculé.");
                        else
                            erreurs.Add("Montant de la contribution additionnelle (ligne 74) : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref message, false))
                        erreurs.Add(message);
                }

                private bool ShouldCompute()
                {
                    if (_everyBody_paye_Ligne70_74)
                        return true;

                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                        return _cedant.Residence == CedantResidence.France;
                    else
                        return _quotePartCaseA != null && _quotePartCaseA.Valeur != -1 && _quotePartCaseA.Valeur != 0;
                }

                /// <summary>
                /// Validates the seller first; the other inputs are checked only when the seller is
                /// valid and the contribution applies.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();

                        Arguments.Cedant.Valider(_cedant, _erreurs);

                        if (IsValid)
                        {
                            if (ShouldCompute())
                            {
                                if (_cedant.Nature == CedantNature.PersonnePhysique)
                                {
                                    _assietteCalcul.Valider(_erreurs);
                                }
                                else
                                {
                                    if (_everyBody_paye_Ligne70_74)
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                        _quotePartCaseB.Valider(_erreurs);
                                        _quotePartCaseC.Valider(_erreurs);
                                        _quotePartCaseCA.Valider(_erreurs);
                                    }
                                    else
                                    {
                                        _quotePartCaseA.Valider(_erreurs);
                                    }
                                }
                            }
                        }

                        return IsValid;
                    }
                }

                public ContributionAdditionnelleL74(Arguments.Cedant cedant, IPviGlobaleNette assietteCalcul, IQuotePartAssociesCaseA quotePartCaseA, IQuotePartAssociesCaseB quotePartCaseB, IQuotePartAssociesCaseC quotePartCaseC, IQuotePartAssociesCaseCA quotePartCaseCA, decimal taux, bool hasLigne74, bool isExonere, bool everyBody_paye_Ligne70_74)
                {
                    _cedant = cedant;
                    _assietteCalcul = assietteCalcul;
                    _quotePartCaseA = quotePartCaseA;
                    _quotePartCaseB = quotePartCaseB;
                    _quotePartCaseC = quotePartCaseC;
                    _quotePartCaseCA = quotePartCaseCA;
                    _taux = taux;
                    _hasLigne74 = hasLigne74;
                    _isExonere = isExonere;
                    _everyBody_paye_Ligne70_74 = everyBody_paye_Ligne70_74;

                    Compute();
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Returns the rounded amount; _valeur stays -1 until a computation assigns it.
                /// </summary>
                public decimal Valeur
                {
                    get { return ArrondiPVI.Round(_valeur); }
                }

                #region IResultat<decimal> Membres

                /// <summary>
                /// True only while Erreurs holds no message.
                /// </summary>
                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                public List<string> Erreurs
                {
                    get { return _erreurs; }
                }

                #endregion
            }

        }
    }
}
