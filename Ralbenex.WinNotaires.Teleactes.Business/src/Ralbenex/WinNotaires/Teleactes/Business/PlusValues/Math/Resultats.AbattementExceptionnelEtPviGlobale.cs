/*
 * Computes a property-sale capital gain in chained steps, first per fraction of the property and
 * then over the whole sale. For each fraction, the gain minus its exemption gives a net gain, a
 * percentage allowance is taken from that net gain, and the allowance is subtracted again. For the
 * whole sale, the fractions are summed (after the allowance or not, depending on a flag), a global
 * exemption is subtracted, and a global allowance is applied. Each result object computes itself
 * in its constructor from objects passed in already built, keeps Decimal.MinValue as a
 * not-computed marker, and collects French messages in Erreurs.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class FractionResult
        {
            /// <summary>
            /// 1er calcul après PVI  Loi 75 2013.
            /// Plus-value nette imposable PS de la fraction du bien cédé (IFM).
            /// </summary>
            public partial class PlusValueNetteImposablePS : IResultat<Decimal>
            {
                /// <summary>
                /// This getter has a side effect: it empties Erreurs and then lets the static
                /// validators of the taxable gain and of the exemption append their messages. Each
                /// read therefore discards earlier messages, and Compute relies on this reset
                /// happening before anything else is added.
                /// </summary>
                public Boolean IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueImposablePS.Valider(_plusValueImposablePS, _erreurs);
                        Arguments.ExonerationPlusValuePS.Valider(_exonerationPlusValuePS, _erreurs);

                        return IsValid;
                    }
                }
                /// <summary>
                /// Callers get the figure passed through ArrondiPVI.Round, while the raw difference
                /// stays in _valeur. The static Valider methods compare this rounded value with
                /// Decimal.MinValue to detect a failed computation.
                /// </summary>
                public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                /// <summary>
                /// Validity depends only on whether any message has been collected. It does not
                /// inspect _valeur, so a computed number can coexist with IsValid being false.
                /// </summary>
                public Boolean IsValid { get { return Erreurs.Count == 0; } }
                public List<String> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Subtracts the exemption from the taxable gain and then checks itself. For
                /// example, 20000 - 5000 gives 15000. Any failure leaves Decimal.MinValue, which
                /// later results detect through their own Valider calls.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // No floor is applied here, so an exemption of 25000 against a gain of
                            // 20000 produces -5000.
                            _valeur = _plusValueImposablePS.Valeur - _exonerationPlusValuePS.Valeur;
                            // Self-validation after the assignment lets ValidItem's rules on the
                            // Valeur member add a message. The computed number is kept, but
                            // IsValid turns false.
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // The input messages are already in Erreurs from IsArgumentsValid. The
                            // marker only tells dependent results that the number is unusable.
                            _valeur = Decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception, including an OverflowException from decimal arithmetic,
                        // is appended to the messages gathered so far, so Compute itself never
                        // throws.
                        _erreurs.Add(e.Message);
                        _valeur = Decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// 2eme calcul après PVI Loi 75 2013.
            /// Abattement exceptionnel de 25% sur la plus-value nette imposable IFM de la fraction du bien cédé, étalé en 5 ans.
            /// </summary>
            public class AbattementExceptionnelSurPlusValueNetteImposable : IResultat<Decimal>
            {
                /// <summary>
                /// Decimal.MinValue means not computed. It stays in place until a Compute run
                /// assigns a real figure.
                /// </summary>
                private Decimal _valeur = Decimal.MinValue;
                /// <summary>
                /// The same list instance is returned by Erreurs, so anyone holding it sees later
                /// clears and appends.
                /// </summary>
                private readonly List<String> _erreurs = new List<String>();

                /// <summary>
                /// Formats the rounded Valeur rather than the raw field.
                /// </summary>
                public override String ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// This input is read only during Compute. It must already hold its final value,
                /// because this class computes inside its own constructor.
                /// </summary>
                private readonly PlusValueNetteImposable _plusValueNetteImposable;
                /// <summary>
                /// The rate is a percentage, so 25 means 25 percent. The value Decimal.MinValue
                /// selects the zero-allowance path instead.
                /// </summary>
                private readonly Decimal _tauxAbattement;

                /// <summary>
                /// Construction runs Compute at once, so the object is either computed or marked
                /// failed as soon as it exists. A later change to the input needs an explicit
                /// Compute call.
                /// </summary>
                public AbattementExceptionnelSurPlusValueNetteImposable(PlusValueNetteImposable plusValueNetteImposable, Decimal tauxAbattement)
                {
                    _plusValueNetteImposable = plusValueNetteImposable;
                    _tauxAbattement = tauxAbattement;

                    Compute();
                }

                /// <summary>
                /// Clears Erreurs and then checks the single input, which is the net taxable gain.
                /// </summary>
                public Boolean IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueNetteImposable.Valider(_plusValueNetteImposable, _erreurs);

                        return IsValid;
                    }
                }

                /// <summary>
                /// Follows the pattern shared by every Valider here. A null instance, or one whose
                /// Valeur is the marker, adds "non calculée" when it has no messages and "valeur
                /// incorrecte" when it already has some. Otherwise ValidItem checks the Valeur
                /// member and any message it returns through s is appended.
                /// </summary>
                public static void Valider(AbattementExceptionnelSurPlusValueNetteImposable instance, List<String> erreurs)
                {
                    var s = String.Empty;
                    // The else binds to the inner if. The outer else-if runs only for a non-null
                    // instance that holds a real value.
                    if (instance == null || instance.Valeur == Decimal.MinValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Abattement exceptionnel sur plus-value nette imposable : non calculée.");
                        else
                            erreurs.Add("Abattement exceptionnel sur plus-value nette imposable : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                        erreurs.Add(s);
                }

                public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public Boolean IsValid { get { return Erreurs.Count == 0; } }
                public List<String> Erreurs { get { return _erreurs; } }

                public void Compute()
                {
                    try
                    {
                        // This test comes before IsArgumentsValid. In this branch Erreurs is
                        // neither cleared nor filled, and an invalid or null base still yields 0.
                        if (_tauxAbattement == Decimal.MinValue)
                        {
                            // cas du bien acquis par donation ou succession
                            _valeur = 0;
                        }
                        else
                        {
                            if (IsArgumentsValid)
                            {
                                // The base is the rounded Valeur of the net gain. For example,
                                // 10000 at rate 25 gives 10000 * 25 / 100 = 2500.
                                _valeur = _plusValueNetteImposable.Valeur * _tauxAbattement / 100;
                                // The allowance is floored at zero. A base of -4000 at rate 25
                                // gives -1000, which becomes 0.
                                if (_valeur < 0)
                                    _valeur = 0;
                                // Because the value is at least 0 at this point, only ValidItem's
                                // member rules can add a message here.
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Any message from the net-gain validator is already in Erreurs,
                                // which makes Valider report "valeur incorrecte" for this
                                // instance.
                                _valeur = Decimal.MinValue;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Overflow in the multiplication, for example on a base near
                        // Decimal.MaxValue, ends here and marks the allowance as not computed.
                        _erreurs.Add(e.Message);
                        _valeur = Decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// 2eme calcul après + 10% PVI Loi 75 2013.
            /// Abattement exceptionnel de 25% sur la plus-value nette imposable PS de la fraction du bien cédé, étalé en 5 ans.
            /// </summary>
            public class AbattementExceptionnelSurPlusValueNetteImposablePS : IResultat<Decimal>
            {
                /// <summary>
                /// Starts at the not-computed marker, as in the other results.
                /// </summary>
                private Decimal _valeur = Decimal.MinValue;
                private readonly List<String> _erreurs = new List<String>();

                public override String ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// This is the input whose rounded Valeur is multiplied by the rate. It is read
                /// only when Compute runs.
                /// </summary>
                private readonly PlusValueNetteImposablePS _plusValueNetteImposablePS;
                /// <summary>
                /// A percentage such as 25. Decimal.MinValue selects the zero path.
                /// </summary>
                private readonly Decimal _tauxAbattement;

                /// <summary>
                /// Compute runs during construction, so the net-gain input must be fully built
                /// before this object is created.
                /// </summary>
                public AbattementExceptionnelSurPlusValueNetteImposablePS(PlusValueNetteImposablePS plusValueNetteImposablePS, Decimal tauxAbattement)
                {
                    _plusValueNetteImposablePS = plusValueNetteImposablePS;
                    _tauxAbattement = tauxAbattement;

                    Compute();
                }

                /// <summary>
                /// Clearing Erreurs first means each read reflects only the current state of the
                /// net-gain input.
                /// </summary>
                public Boolean IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueNetteImposablePS.Valider(_plusValueNetteImposablePS, _erreurs);

                        return IsValid;
                    }
                }

                /// <summary>
                /// Uses the same decision order as the other validators: missing or marker value
                /// first, then ValidItem's rules on Valeur.
                /// </summary>
                public static void Valider(AbattementExceptionnelSurPlusValueNetteImposablePS instance, List<String> erreurs)
                {
                    var s = String.Empty;
                    if (instance == null || instance.Valeur == Decimal.MinValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Abattement exceptionnel sur plus-value nette imposable PS : non calculée.");
                        else
                            erreurs.Add("Abattement exceptionnel sur plus-value nette imposable PS : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                        erreurs.Add(s);
                }

                public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public Boolean IsValid { get { return Erreurs.Count == 0; } }
                public List<String> Erreurs { get { return _erreurs; } }

                public void Compute()
                {
                    try
                    {
                        // Checked before any validation, so this path returns 0 with no messages
                        // even when the input is missing.
                        if (_tauxAbattement == Decimal.MinValue)
                        {
                            // cas du bien acquis par donation ou succession
                            _valeur = 0;
                        }
                        else
                        {
                            if (IsArgumentsValid)
                            {
                                // For example, 8000 at rate 25 gives 2000.
                                _valeur = _plusValueNetteImposablePS.Valeur * _tauxAbattement / 100;
                                // Keeps the allowance non-negative when the net gain is below
                                // zero.
                                if (_valeur < 0)
                                    _valeur = 0;
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Leaves the marker so that the final after-allowance result
                                // reports this allowance as not computed.
                                _valeur = Decimal.MinValue;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any message from an exception is added after the messages already
                        // gathered in this run.
                        _erreurs.Add(e.Message);
                        _valeur = Decimal.MinValue;
                    }
                }
            }
            
            
            /// <summary>
            /// 3eme et dernier calcul après PVI Loi 75 2013.
            /// Plus-value nette imposable de la fraction du bien cédé (IFM) après abattement exceptionnel de 25% étalé en 5 ans.
            /// </summary>
            public class NetteImposableApresAbattementExceptionnel : IResultat<Decimal>
            {
                /// <summary>
                /// Not-computed marker, replaced only when both inputs validate.
                /// </summary>
                private Decimal _valeur = Decimal.MinValue;
                private readonly List<String> _erreurs = new List<String>();

                public override String ToString()
                {
                    return Valeur.ToString();
                }
				
                /// <summary>
                /// Both inputs are read through their rounded Valeur.
                /// </summary>
                private readonly PlusValueNetteImposable _plusValueNetteImposable;
                private readonly AbattementExceptionnelSurPlusValueNetteImposable _abattementExceptionnel;

                /// <summary>
                /// The allowance is expected to have been computed from this same net gain, but the
                /// constructor does not check that the two match.
                /// </summary>
                public NetteImposableApresAbattementExceptionnel(PlusValueNetteImposable plusValueNetteImposable, AbattementExceptionnelSurPlusValueNetteImposable abattementExceptionnel)
                {
                    _plusValueNetteImposable = plusValueNetteImposable;
                    _abattementExceptionnel = abattementExceptionnel;

                    Compute();
                }

                /// <summary>
                /// Both validators append to the same cleared list, so one read can report problems
                /// from both inputs together.
                /// </summary>
                public Boolean IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueNetteImposable.Valider(_plusValueNetteImposable, _erreurs);
                        AbattementExceptionnelSurPlusValueNetteImposable.Valider(_abattementExceptionnel, _erreurs);

                        return IsValid;
                    }
                }

                /// <summary>
                /// Reports this result as missing, incorrect, or rejected by ValidItem, following
                /// the same order as the other Valider methods.
                /// </summary>
                public static void Valider(NetteImposableApresAbattementExceptionnel instance, List<String> erreurs)
                {
                    var s = String.Empty;
                    if (instance == null || instance.Valeur == Decimal.MinValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Nette imposable après abattement exceptionnel : non calculée.");
                        else
                            erreurs.Add("Nette imposable après abattement exceptionnel : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                        erreurs.Add(s);
                }

                public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public Boolean IsValid { get { return Erreurs.Count == 0; } }
                public List<String> Erreurs { get { return _erreurs; } }

                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // For example, 10000 - 2500 = 7500. When the allowance took its zero
                            // path, the result equals the net gain.
                            _valeur = _plusValueNetteImposable.Valeur - _abattementExceptionnel.Valeur;
                            // Only ValidItem's member rules can fail here, because the difference
                            // was just assigned.
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // The messages from the inputs explain the marker.
                            _valeur = Decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions are turned into a message, and the marker is restored.
                        _erreurs.Add(e.Message);
                        _valeur = Decimal.MinValue;
                    }
                }
            }
            
            
            /// <summary>
            /// 3eme et dernier calcul PS après PVI Loi 75 2013.
            /// Plus-value nette imposable de la fraction du bien cédé (IFM) après abattement exceptionnel de 25% étalé en 5 ans.
            /// </summary>
            public class NetteImposableApresAbattementExceptionnelPS : IResultat<Decimal>
            {
                /// <summary>
                /// Starts not computed.
                /// </summary>
                private Decimal _valeur = Decimal.MinValue;
                private readonly List<String> _erreurs = new List<String>();

                public override String ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Paired with the allowance computed from this same net gain.
                /// </summary>
                private readonly PlusValueNetteImposablePS _plusValueNetteImposablePS;
                private readonly AbattementExceptionnelSurPlusValueNetteImposablePS _abattementExceptionnelPS;

                /// <summary>
                /// Both arguments must already be computed, because Compute reads their values
                /// right away.
                /// </summary>
                public NetteImposableApresAbattementExceptionnelPS(PlusValueNetteImposablePS plusValueNetteImposablePS, AbattementExceptionnelSurPlusValueNetteImposablePS abattementExceptionnelPS)
                {
                    _plusValueNetteImposablePS = plusValueNetteImposablePS;
                    _abattementExceptionnelPS = abattementExceptionnelPS;

                    Compute();
                }

                /// <summary>
                /// Reports the failures of either input after clearing earlier messages.
                /// </summary>
                public Boolean IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueNetteImposablePS.Valider(_plusValueNetteImposablePS, _erreurs);
                        AbattementExceptionnelSurPlusValueNetteImposablePS.Valider(_abattementExceptionnelPS, _erreurs);

                        return IsValid;
                    }
                }

                /// <summary>
                /// Adds at most one message per call.
                /// </summary>
                public static void Valider(NetteImposableApresAbattementExceptionnelPS instance, List<String> erreurs)
                {
                    var s = String.Empty;
                    if (instance == null || instance.Valeur == Decimal.MinValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Nette imposable après abattement exceptionnel PS : non calculée.");
                        else
                            erreurs.Add("Nette imposable après abattement exceptionnel PS : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                        erreurs.Add(s);
                }

                public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public Boolean IsValid { get { return Erreurs.Count == 0; } }
                public List<String> Erreurs { get { return _erreurs; } }

                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // For example, 8000 - 2000 = 6000.
                            _valeur = _plusValueNetteImposablePS.Valeur - _abattementExceptionnelPS.Valeur;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // Keeps the marker so that the global result built from this fraction
                            // sees it as not computed.
                            _valeur = Decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions end up in Erreurs instead of propagating.
                        _erreurs.Add(e.Message);
                        _valeur = Decimal.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// 1er calcul après la loi de finances 2014.
        /// Plus-value imposable globale (sc PVI).
        /// </summary>
        /// <remarks>
        /// Sans Abattement Exceptionnel :
        /// Somme des plus-values nettes imposables de chaque fraction (IFM).
        /// 
        /// Avec Abattement Exceptionnel :
        /// Somme des plus-values nettes imposables de chaque fraction (IFM) après abattement exceptionnel.
        /// </remarks>
        public class PviGlobale : IPviGlobale, IResultat<Decimal>
        {
            /// <summary>
            /// Held by reference. Only each fraction's IsValid and Resultats are read from it.
            /// </summary>
            private readonly List<Fraction> _fractions;
            private Decimal _valeur = Decimal.MinValue;
            private readonly List<String> _erreurs = new List<String>();
            /// <summary>
            /// When true, each fraction contributes its value after the exceptional allowance. When
            /// false, it contributes its plain net taxable gain.
            /// </summary>
            private Boolean _abattementExceptionnelL47Enabled;


            /// <summary>
            /// Returns the raw field rather than Valeur, so the text does not go through
            /// ArrondiPVI.
            /// </summary>
            public override String ToString()
            {
                return _valeur.ToString();
            }

            /// <summary>
            /// Runs Compute at once, so every fraction must already be computed when this object is
            /// created.
            /// </summary>
            public PviGlobale(List<Fraction> fractions, Boolean abattementExeptionnelL47Enabled)
            {
                _fractions = fractions;
                _abattementExceptionnelL47Enabled = abattementExeptionnelL47Enabled;

                Compute();
            }

            /// <summary>
            /// A null or empty list stops at once with a single message. Otherwise each fraction is
            /// checked, and every invalid one adds a message with its 1-based position; for
            /// example, an invalid third fraction adds "n° 3".
            /// </summary>
            public Boolean IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();
                    if (_fractions == null || _fractions.Count == 0)
                    {
                        _erreurs.Add("Aucune fraction du bien cédé définie.");
                        return false;
                    }
                    else
                    {
                        var index = 0;
                        foreach (var fraction in _fractions)
                        {
                            index++;
                            if (!fraction.IsValid)
                                _erreurs.Add("Plus-value imposable de la fraction n° " + index + " : erreur de calcul.");
                        }
                    }

                    return IsValid;
                }
            }

            /// <summary>
            /// Same checks as the per-fraction validators, applied to the global sum.
            /// </summary>
            public static void Valider(PviGlobale instance, List<String> erreurs)
            {
                var s = String.Empty;
                if (instance == null || instance.Valeur == Decimal.MinValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Plus-value imposable globale : non calculée.");
                    else
                        erreurs.Add("Plus-value imposable globale : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                    erreurs.Add(s);
            }

            /// <summary>
            /// This is the rounded sum. Each term was already rounded by its own Valeur before it
            /// was added.
            /// </summary>
            public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
            public Boolean IsValid { get { return Erreurs.Count == 0; } }
            public List<String> Erreurs { get { return _erreurs; } }

            /// <summary>
            /// The summation runs only after every fraction has passed IsArgumentsValid.
            /// </summary>
            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        Compute_Loi2014();
                    }
                    else
                    {
                        _valeur = Decimal.MinValue;
                    }
                }
                catch (Exception e)
                {
                    _erreurs.Add(e.Message);
                    _valeur = Decimal.MinValue;
                }
            }

            /// <summary>
            /// Instance form of the static check, which lets a holder of the object append this
            /// result's messages to its own list.
            /// </summary>
            public void Valider(List<String> erreurs)
            {
                Valider(this, erreurs);
            }

            /// <summary>
            /// Sums the plain taxable gain of each fraction, using the same accumulation and error
            /// rules as the other summations.
            /// </summary>
            private void Compute_Loi2010_Loi2011()
            {
                #region ancien code
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    var plusValue = fraction.Resultats.PlusValueImposable;
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value imposable de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    // Once any message exists, the running sum becomes Decimal.MinValue on this
                    // iteration and on every later one, because nothing is removed from the list
                    // inside the loop.
                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                // On error, _valeur is not assigned here. It keeps its previous content, which is
                // the field's initial marker on the constructor run.
                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
                #endregion
            }

            /// <summary>
            /// Sums each fraction's net taxable gain with the same error handling.
            /// </summary>
            private void Compute_Loi2012()
            {
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    var plusValue = fraction.Resultats.PlusValueNetteImposable;
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value nette imposable de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
            }

            /// <summary>
            /// The flag decides which per-fraction result feeds the sum.
            /// </summary>
            private void Compute_Loi2013()
            {
                if (_abattementExceptionnelL47Enabled)
                    Compute_Loi2013_AvecAbattementExceptionnel();
                else
                    Compute_Loi2013_SansAbattementExceptionnel();
            }

            /// <summary>
            /// Adds each fraction's net taxable gain. For example, fractions of 12000 and 3000 give
            /// 15000.
            /// </summary>
            private void Compute_Loi2013_SansAbattementExceptionnel()
            {
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    var plusValue = fraction.Resultats.PlusValueNetteImposable;
                    // A fraction with no result, or with messages, adds a heading naming it,
                    // followed by that result's own messages.
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value nette imposable de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
            }

            /// <summary>
            /// Adds each fraction's value after the exceptional allowance. For example, 7500 and
            /// 2250 give 9750.
            /// </summary>
            private void Compute_Loi2013_AvecAbattementExceptionnel()
            {
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    // Reading this result assumes that each fraction has built its after-allowance
                    // chain. A null result is reported as not computed.
                    var plusValue = fraction.Resultats.NetteImposableApresAbattementExceptionnel;
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value nette imposable de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                // The sum is stored and self-validated only if no fraction reported a problem.
                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
            }

            /// <summary>
            /// Uses the same two summations as Compute_Loi2013, chosen by the same flag.
            /// </summary>
            private void Compute_Loi2014()
            {
                if (_abattementExceptionnelL47Enabled)
                    Compute_Loi2013_AvecAbattementExceptionnel();
                else
                    Compute_Loi2013_SansAbattementExceptionnel();
            }
        }

        /// <summary>
        /// 1er calcul PS après la loi de finances 2014.
        /// Plus-value imposable globale (aupres TIP).
        /// </summary>
        /// <remarks>
        /// Sans Abattement Exceptionnel :
        /// Somme des plus-values nettes imposables de chaque fraction (IFM).
        /// 
        /// Avec Abattement Exceptionnel :
        /// Somme des plus-values nettes imposables de chaque fraction (IFM) après abattement exceptionnel.
        /// </remarks>
        public class PviGlobalePS : IPviGlobale, IResultat<Decimal>
        {
            /// <summary>
            /// The same fraction list as the non-PS global result can be passed in. Here, only the
            /// PS results of each fraction are read.
            /// </summary>
            private readonly List<Fraction> _fractions;
            private Decimal _valeur = Decimal.MinValue;
            private readonly List<String> _erreurs = new List<String>();
            /// <summary>
            /// When true, the sum uses each fraction's PS value after the allowance. When false, it
            /// uses the plain PS net gain.
            /// </summary>
            private Boolean _abattementExceptionnelL97Enabled;

            /// <summary>
            /// Shows the unrounded field, including the marker after a failure.
            /// </summary>
            public override String ToString()
            {
                return _valeur.ToString();
            }

            /// <summary>
            /// Computes immediately, so each fraction's PS results must already exist.
            /// </summary>
            public PviGlobalePS(List<Fraction> fractions, Boolean abattementExeptionnelL97Enabled)
            {
                _fractions = fractions;
                _abattementExceptionnelL97Enabled = abattementExeptionnelL97Enabled;

                Compute();
            }

            /// <summary>
            /// Applies the same fraction checks as the non-PS global result, with the same 1-based
            /// numbering in the messages.
            /// </summary>
            public Boolean IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();
                    if (_fractions == null || _fractions.Count == 0)
                    {
                        _erreurs.Add("Aucune fraction du bien cédé définie.");
                        return false;
                    }
                    else
                    {
                        var index = 0;
                        foreach (var fraction in _fractions)
                        {
                            index++;
                            if (!fraction.IsValid)
                                _erreurs.Add("Plus-value imposable de la fraction n° " + index + " : erreur de calcul.");
                        }
                    }

                    return IsValid;
                }
            }

            /// <summary>
            /// Reports the PS global sum as missing, incorrect, or rejected by ValidItem.
            /// </summary>
            public static void Valider(PviGlobalePS instance, List<String> erreurs)
            {
                var s = String.Empty;
                if (instance == null || instance.Valeur == Decimal.MinValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Plus-value imposable globale PS : non calculée.");
                    else
                        erreurs.Add("Plus-value imposable globale PS : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                    erreurs.Add(s);
            }

            public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
            public Boolean IsValid { get { return Erreurs.Count == 0; } }
            public List<String> Erreurs { get { return _erreurs; } }

            /// <summary>
            /// Validates the fractions and then sums them. Any failure or exception leaves the
            /// marker.
            /// </summary>
            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        Compute_Loi2014();
                    }
                    else
                    {
                        _valeur = Decimal.MinValue;
                    }
                }
                catch (Exception e)
                {
                    _erreurs.Add(e.Message);
                    _valeur = Decimal.MinValue;
                }
            }

            /// <summary>
            /// Lets a holder of the object append this result's messages to another list.
            /// </summary>
            public void Valider(List<String> erreurs)
            {
                Valider(this, erreurs);
            }

            /// <summary>
            /// Routes to one of the two PS summations according to the flag.
            /// </summary>
            private void Compute_Loi2013()
            {
                if (_abattementExceptionnelL97Enabled)
                    Compute_Loi2013_AvecAbattementExceptionnel();
                else
                    Compute_Loi2013_SansAbattementExceptionnel();
            }

            /// <summary>
            /// Adds the PS net gains. For example, 15000 and 6000 give 21000.
            /// </summary>
            private void Compute_Loi2013_SansAbattementExceptionnel()
            {
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    var plusValue = fraction.Resultats.PlusValueNetteImposablePS;
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value nette imposable PS de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    // After the first problem, the sum is pinned to Decimal.MinValue for the rest
                    // of the loop.
                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
            }

            /// <summary>
            /// Adds each fraction's PS value after the allowance, using the same error rules.
            /// </summary>
            private void Compute_Loi2013_AvecAbattementExceptionnel()
            {
                Decimal montantPlusValue = 0;
                var index = 0;
                foreach (var fraction in _fractions)
                {
                    index++;
                    var plusValue = fraction.Resultats.NetteImposableApresAbattementExceptionnelPS;
                    if (plusValue == null || !plusValue.IsValid)
                    {
                        _erreurs.Add("Plus-value nette imposable PS de la fraction n° " + index + " non calculée :");
                        if (plusValue != null)
                            _erreurs.AddRange(plusValue.Erreurs);
                    }

                    if (_erreurs.Count == 0 && plusValue != null)
                        montantPlusValue += plusValue.Valeur;
                    else
                        montantPlusValue = Decimal.MinValue;
                }

                // The sum is stored and validated only when no message was gathered during the
                // loop.
                if (_erreurs.Count == 0)
                {
                    _valeur = montantPlusValue;
                    Valider(this, _erreurs);
                }
            }

            /// <summary>
            /// Routes to the same two PS summations as Compute_Loi2013.
            /// </summary>
            private void Compute_Loi2014()
            {
                if (_abattementExceptionnelL97Enabled)
                    Compute_Loi2013_AvecAbattementExceptionnel();
                else
                    Compute_Loi2013_SansAbattementExceptionnel();
            }
        }

        /// <summary>
        /// 2eme et dernier calul après Loi de finances 2014.
        /// Plus-value nette imposable globale.
        /// </summary>
        /// <remarks>
        /// Somme des plus-values nettes imposables de chaque fraction (PVI) diminuée du montant des plus-values exonérées.
        /// </remarks>
        public class PlusValueNetteImposableGlobale : IResultat<Decimal>
        {
            /// <summary>
            /// Stays at the marker until the subtraction succeeds.
            /// </summary>
            private Decimal _valeur = Decimal.MinValue;
            private readonly List<String> _erreurs = new List<String>();

            public override String ToString()
            {
                return Valeur.ToString();
            }

            private readonly PviGlobale _pviGlobale;
            /// <summary>
            /// The exempt amount subtracted from the global sum.
            /// </summary>
            private readonly Arguments.ExonerationPlusValueL45Globale _montantPlusValueExonere;

            public PlusValueNetteImposableGlobale(PviGlobale pviGlobale, Arguments.ExonerationPlusValueL45Globale montantPlusValueExonere)
            {
                _pviGlobale = pviGlobale;
                _montantPlusValueExonere = montantPlusValueExonere;
                // A missing exemption is replaced by one constructed from 0, so the validation and
                // the subtraction always have an object to work on.
                if (_montantPlusValueExonere == null)
                    _montantPlusValueExonere = new Arguments.ExonerationPlusValueL45Globale(0);

                // Both inputs must be final before construction, because Compute reads them here.
                Compute();
            }

            /// <summary>
            /// Validating the global sum first means its "non calculée" or "valeur incorrecte"
            /// message appears here when the summation failed.
            /// </summary>
            public Boolean IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();
                    PviGlobale.Valider(_pviGlobale, _erreurs);
                    Arguments.ExonerationPlusValueL45Globale.Valider(_montantPlusValueExonere, _erreurs);
                
                    return IsValid;
                }
            }

            /// <summary>
            /// Flags this result as missing, incorrect, or rejected by ValidItem.
            /// </summary>
            public static void Valider(PlusValueNetteImposableGlobale instance, List<String> erreurs)
            {
                var s = String.Empty;
                if (instance == null || instance.Valeur == Decimal.MinValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Plus-value nette imposable globale : non calculée.");
                    else
                        erreurs.Add("Plus-value nette imposable globale : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                    erreurs.Add(s);
            }

            public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
            public Boolean IsValid { get { return Erreurs.Count == 0; } }
            public List<String> Erreurs { get { return _erreurs; } }

            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        // For example, 15000 - 4000 = 11000. There is no floor, so a larger
                        // exemption gives a negative result.
                        _valeur = _pviGlobale.Valeur - _montantPlusValueExonere.Valeur;
                        Valider(this, _erreurs);
                    }
                    else
                    {
                        // The input messages are already in Erreurs, and the marker records the
                        // failure.
                        _valeur = Decimal.MinValue;
                    }
                }
                catch (Exception e)
                {
                    // An overflow or any other exception becomes a message, and the value is
                    // marked not computed.
                    _erreurs.Add(e.Message);
                    _valeur = Decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// 2eme et dernier calul en PS après Loi de finances.
        /// Plus-value nette imposable globale PS.
        /// </summary>
        /// <remarks>
        /// Somme des plus-values nettes imposables PS de chaque fraction (IFM) diminuée du montant des plus-values exonérées.
        /// </remarks>
        public class PlusValueNetteImposableGlobalePS : IResultat<Decimal>
        {
            /// <summary>
            /// Not-computed marker.
            /// </summary>
            private Decimal _valeur = Decimal.MinValue;
            private readonly List<String> _erreurs = new List<String>();

            public override String ToString()
            {
                return Valeur.ToString();
            }

            private readonly PviGlobalePS _pviGlobalePS;
            /// <summary>
            /// A null value is replaced by an exemption built from 0 in the constructor.
            /// </summary>
            private readonly Arguments.ExonerationPlusValueL95GlobalePS _montantPlusValuePSExonere;

            /// <summary>
            /// Computes at once from the PS global sum and the PS exemption.
            /// </summary>
            public PlusValueNetteImposableGlobalePS(PviGlobalePS pviGlobalePS, Arguments.ExonerationPlusValueL95GlobalePS montantPlusValuePSExonere)
            {
                _pviGlobalePS = pviGlobalePS;
                _montantPlusValuePSExonere = montantPlusValuePSExonere;
                if (_montantPlusValuePSExonere == null)
                    _montantPlusValuePSExonere = new Arguments.ExonerationPlusValueL95GlobalePS(0);

                Compute();
            }

            /// <summary>
            /// Clears earlier messages and validates both inputs in order.
            /// </summary>
            public Boolean IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();
                    PviGlobalePS.Valider(_pviGlobalePS, _erreurs);
                    Arguments.ExonerationPlusValueL95GlobalePS.Valider(_montantPlusValuePSExonere, _erreurs);

                    return IsValid;
                }
            }

            /// <summary>
            /// Same three-way decision as the other validators.
            /// </summary>
            public static void Valider(PlusValueNetteImposableGlobalePS instance, List<String> erreurs)
            {
                var s = String.Empty;
                if (instance == null || instance.Valeur == Decimal.MinValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Plus-value nette imposable globale PS : non calculée.");
                    else
                        erreurs.Add("Plus-value nette imposable globale PS : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                    erreurs.Add(s);
            }

            public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
            public Boolean IsValid { get { return Erreurs.Count == 0; } }
            public List<String> Erreurs { get { return _erreurs; } }

            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        // For example, 21000 - 1000 = 20000. A negative result is kept as it is.
                        _valeur = _pviGlobalePS.Valeur - _montantPlusValuePSExonere.Valeur;
                        Valider(this, _erreurs);
                    }
                    else
                    {
                        // Left at the marker because an input was invalid.
                        _valeur = Decimal.MinValue;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions become messages.
                    _erreurs.Add(e.Message);
                    _valeur = Decimal.MinValue;
                }
            }
        }

        /// <summary>
        /// Abattement exceptionnel de 25% sur la plus-value nette imposable globale, étalé en 5 ans.
        /// </summary>
        public class AbattementExceptionnelSurPlusValueNetteImposableGlobale : IResultat<Decimal>
        {
            /// <summary>
            /// Not-computed marker, replaced on every successful path, including the zero path.
            /// </summary>
            private Decimal _valeur = Decimal.MinValue;
            private readonly List<String> _erreurs = new List<String>();

            public override String ToString()
            {
                return Valeur.ToString();
            }

            /// <summary>
            /// This is the base multiplied by the rate. It is read only on the path where the
            /// allowance is active.
            /// </summary>
            private readonly PlusValueNetteImposableGlobale _plusValueNetteImposableGlobale;
            private readonly Decimal _tauxAbattement;
            /// <summary>
            /// When true, Compute takes the zero path whatever the rate or the base.
            /// </summary>
            private readonly Boolean _abattementInactif;

            /// <summary>
            /// The flag comes first in this argument order, unlike the per-fraction allowances.
            /// </summary>
            public AbattementExceptionnelSurPlusValueNetteImposableGlobale(Boolean abattementInactif, PlusValueNetteImposableGlobale plusValueNetteImposableGlobale, Decimal tauxAbattement)
            {
                _plusValueNetteImposableGlobale = plusValueNetteImposableGlobale;
                _tauxAbattement = tauxAbattement;
                _abattementInactif = abattementInactif;

                Compute();
            }

            /// <summary>
            /// Validates only the global net gain. Neither the rate nor the flag is checked here.
            /// </summary>
            public Boolean IsArgumentsValid
            {
                get
                {
                    _erreurs.Clear();
                    PlusValueNetteImposableGlobale.Valider(_plusValueNetteImposableGlobale, _erreurs);
                    
                    return IsValid;
                }
            }

            /// <summary>
            /// Reports this allowance as missing, incorrect, or rejected by ValidItem.
            /// </summary>
            public static void Valider(AbattementExceptionnelSurPlusValueNetteImposableGlobale instance, List<String> erreurs)
            {
                var s = String.Empty;
                if (instance == null || instance.Valeur == Decimal.MinValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Abattement exceptionnel sur plus-value nette imposable globale : non calculée.");
                    else
                        erreurs.Add("Abattement exceptionnel sur plus-value nette imposable globale : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref s, false))
                    erreurs.Add(s);
            }

            public Decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
            public List<String> Erreurs { get { return _erreurs; } }
            public Boolean IsValid { get { return Erreurs.Count == 0; } }

            public void Compute()
            {
                try
                {
                    // Either the marker rate or the flag yields 0 without reading the base.
                    // Erreurs is left as it is, which on a fresh instance means the result is
                    // valid.
                    if (_tauxAbattement == Decimal.MinValue || _abattementInactif)
                    {
                        // cas du bien acquis par donation ou succession, il n'y a pas d'abattement
                        _valeur = 0;
                    }
                    else
                    {
                        if (IsArgumentsValid)
                        {
                            // For example, 11000 at rate 25 gives 11000 * 25 / 100 = 2750.
                            _valeur = _plusValueNetteImposableGlobale.Valeur * _tauxAbattement / 100;
                            // Floors the allowance at zero when the global net gain is negative.
                            // For example, -2000 at rate 25 gives -500, which becomes 0.
                            if (_valeur < 0)
                                _valeur = 0;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // Marks the allowance as not computed when the global net gain failed
                            // validation.
                            _valeur = Decimal.MinValue;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are recorded, and the allowance is marked not computed.
                    _erreurs.Add(e.Message);
                    _valeur = Decimal.MinValue;
                }
            }
        }
    }
}
