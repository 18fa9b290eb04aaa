/*
 * Computes a chain of capital-gain results, each a class that validates its inputs, computes one
 * decimal in its constructor and keeps its own error list. The sale-side and acquisition-side
 * corrected prices come from argument objects, PlusValueBrute subtracts one from the other, the
 * rate classes look a percentage up in a table by years held, the reduction classes apply that
 * rate to the gross gain, the imposable classes subtract their own reduction, and the net classes
 * subtract an exemption. decimal.MinValue marks a value not produced. Each class's static Valider
 * turns that mark, or a failed member check, into a message in the caller's list, which is how
 * failures travel down the chain. Because each result computes once at construction from results
 * already built, instances must be created in that dependency order.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    [HasSelfValidation]
    public partial class Resultats
    {
        /// <summary>
        /// The value of a result that was never produced (decimal.MinValue, as the results compare).
        /// </summary>
        public const decimal Erreur = decimal.MinValue;

        /// <summary>
        /// The values the results are compared with.
        /// </summary>
        public static class DefinedValues
        {
            /// <summary>A result that could not be computed.</summary>
            public const decimal BadResultValue = Erreur;
        }

        public Resultats() { }

        public partial class FractionResult
        {
            public FractionResult() { }

            /// <summary>
            /// Corrected sale price: sale price plus charges paid by the buyer minus fees borne by
            /// the seller, computed once by the constructor.
            /// </summary>
            public class PrixCessionCorrige : IResultat<decimal>
            {
                /// <summary>
                /// Formats the rounded Valeur with the default decimal format of the current
                /// culture, so a failed result prints whatever ArrondiPVI.Round returns for
                /// decimal.MinValue.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Shared check used by this class's own Compute on itself and by dependent results
                /// on their inputs. A null instance or a sentinel Valeur gives "non calculé" when
                /// there is nothing in the instance's error list (or no instance), and "valeur
                /// incorrecte" when errors explain it. Otherwise ValidItem.IsValidMember checks the
                /// Valeur member, and its message is appended when it reports failure. The sentinel
                /// test reads the rounded Valeur, not _valeur.
                /// </summary>
                public static void Valider(PrixCessionCorrige instance, List<string> erreurs)
                {
                    // Filled through the ref parameter by IsValidMember and appended only when the
                    // member check fails.
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Prix de cession corrigé : non calculé.");
                        else
                            erreurs.Add("Prix de cession corrigé : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// The three argument objects are kept so that IsArgumentsValid and Compute can
                /// re-read them; none is copied or checked for null here.
                /// </summary>
                private readonly Arguments.PrixCession _prixCession;
                private readonly Arguments.ChargesCessionAcquereur _chargesAcquereur;
                private readonly Arguments.FraisCessionVendeur _fraisVendeur;
                /// <summary>
                /// Starts at the sentinel so that any path through Compute that never assigns still
                /// reads as "not produced".
                /// </summary>
                private decimal _valeur = decimal.MinValue;
                /// <summary>
                /// One list collects argument-validation messages, the self-check message and
                /// exception messages, and IsArgumentsValid clears it before refilling.
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Stores the arguments and computes immediately, so Valeur and Erreurs are settled
                /// once the object exists unless Compute is called again.
                /// </summary>
                public PrixCessionCorrige(Arguments.PrixCession prixCession,
                    Arguments.ChargesCessionAcquereur chargesAcquereur,
                    Arguments.FraisCessionVendeur fraisVendeur)
                {
                    _prixCession = prixCession;
                    _chargesAcquereur = chargesAcquereur;
                    _fraisVendeur = fraisVendeur;
                    Compute();
                }

                /// <summary>
                /// This getter has a side effect: it empties _erreurs and refills it with the
                /// argument validators' messages only, then reports whether none were added.
                /// Reading it after construction discards any self-check or exception message that
                /// Compute had recorded.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        Arguments.PrixCession.Valider(_prixCession, _erreurs);
                        Arguments.ChargesCessionAcquereur.Valider(_chargesAcquereur, _erreurs);
                        Arguments.FraisCessionVendeur.Valider(_fraisVendeur, _erreurs);
                        return IsValid;
                    }
                }

                /// <summary>
                /// Rounds through ArrondiPVI on every read while _valeur stays unrounded. Dependent
                /// results read this rounded value, so rounding is applied at each step of the
                /// chain.
                /// </summary>
                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                /// <summary>
                /// Looks only at the error list, not at whether _valeur holds the sentinel.
                /// </summary>
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// The order matters. The argument check runs first because it clears the list,
                /// then the formula, then Valider(this) appends a message if the result fails its
                /// own member check. Any exception thrown along the way, such as an
                /// OverflowException from decimal arithmetic, has its message recorded and the
                /// value reset to the sentinel.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // Example: 200000 + 5000 - 3000 gives 202000 before ArrondiPVI
                            // rounding is applied on read.
                            _valeur = _prixCession.Valeur + _chargesAcquereur.Valeur - _fraisVendeur.Valeur;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // The argument messages are already in _erreurs from IsArgumentsValid,
                            // so a dependent's Valider will report this result as "valeur
                            // incorrecte".
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Keeps the exception's message as a validation error instead of
                        // propagating it, so construction of a result does not throw from inside
                        // Compute.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Corrected acquisition price or market value: the plain sum of the acquisition price
            /// and five cost arguments, with no term subtracted.
            /// </summary>
            public class PrixAcquisitionCorrige : IResultat<decimal>
            {
                /// <summary>
                /// Default decimal formatting of the rounded Valeur, the same as the sale-side
                /// result.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Same rules as the sale-side Valider, with the acquisition message text, so a
                /// caller can tell from the message which side of the gain failed.
                /// </summary>
                public static void Valider(PrixAcquisitionCorrige instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Prix d'acquisition ou valeur vénale corrigé(e) : non calculé.");
                        else
                            erreurs.Add("Prix d'acquisition ou valeur vénale corrigé(e) : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// Six argument objects, each validated and summed in the order declared here.
                /// </summary>
                private readonly Arguments.PrixAcquisition _prixAcquisition;
                private readonly Arguments.ChargesAcquisition _chargesEtIndemnites;
                private readonly Arguments.FraisAcquisitionATitreGratuit _fraisAcquisitionATitreGratuit;
                private readonly Arguments.FraisAcquisitionATitreOnereux _fraisAcquisitionATitreOnereux;
                private readonly Arguments.DepensesConstruction _depensesConstructionEtAgrandissement;
                private readonly Arguments.FraisVoirie _fraisDeVoirie;
                /// <summary>
                /// Sentinel default, with the same meaning as in the sale-side result.
                /// </summary>
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Computes at construction from the six arguments stored below.
                /// </summary>
                public PrixAcquisitionCorrige(Arguments.PrixAcquisition prixAcquisition,
                    Arguments.ChargesAcquisition chargesEtIndemnites,
                    Arguments.FraisAcquisitionATitreGratuit fraisAcquisitionATitreGratuit,
                    Arguments.FraisAcquisitionATitreOnereux fraisAcquisitionATitreOnereux,
                    Arguments.DepensesConstruction depensesConstructionEtAgrandissement,
                    Arguments.FraisVoirie fraisDeVoirie)
                {
                    _prixAcquisition = prixAcquisition;
                    _chargesEtIndemnites = chargesEtIndemnites;
                    _fraisAcquisitionATitreGratuit = fraisAcquisitionATitreGratuit;
                    _fraisAcquisitionATitreOnereux = fraisAcquisitionATitreOnereux;
                    _depensesConstructionEtAgrandissement = depensesConstructionEtAgrandissement;
                    _fraisDeVoirie = fraisDeVoirie;
                    Compute();
                }

                /// <summary>
                /// Clears the list, then validates all six arguments in a fixed order. The messages
                /// appear in that order, and every argument is checked even after an earlier one
                /// fails.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        Arguments.PrixAcquisition.Valider(_prixAcquisition, _erreurs);
                        Arguments.ChargesAcquisition.Valider(_chargesEtIndemnites, _erreurs);
                        Arguments.FraisAcquisitionATitreGratuit.Valider(_fraisAcquisitionATitreGratuit, _erreurs);
                        Arguments.FraisAcquisitionATitreOnereux.Valider(_fraisAcquisitionATitreOnereux, _erreurs);
                        Arguments.DepensesConstruction.Valider(_depensesConstructionEtAgrandissement, _erreurs);
                        Arguments.FraisVoirie.Valider(_fraisDeVoirie, _erreurs);
                        return IsValid;
                    }
                }

                /// <summary>
                /// Rounded on read, so PlusValueBrute subtracts two already-rounded prices.
                /// </summary>
                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Same check, sum, self-check and exception-capture sequence as the sale-side
                /// Compute.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // Example: 150000 + 2000 + 0 + 11250 + 30000 + 500 gives 193750 before
                            // rounding.
                            _valeur = _prixAcquisition.Valeur + _chargesEtIndemnites.Valeur
                                + _fraisAcquisitionATitreGratuit.Valeur + _fraisAcquisitionATitreOnereux.Valeur
                                + _depensesConstructionEtAgrandissement.Valeur + _fraisDeVoirie.Valeur;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Gross gain: corrected sale price minus corrected acquisition price. Nothing here
            /// bounds the sign: 202000 - 193750 gives 8250, while 150000 - 193750 gives -43750.
            /// </summary>
            public class PlusValueBrute : IResultat<decimal>
            {
                /// <summary>
                /// Prints the rounded gross gain with the default decimal format.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Same null, sentinel and member-check rules as the other results, with gross-gain
                /// messages. MontantReduction and PlusValueImposable call it on their gross-gain
                /// input.
                /// </summary>
                public static void Valider(PlusValueBrute instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Plus-value brute : non calculée.");
                        else
                            erreurs.Add("Plus-value brute : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// The two price results are held by reference. Their own error lists are not
                /// copied here; only Valider on them contributes messages.
                /// </summary>
                private readonly PrixCessionCorrige _prixCessionCorrige;
                private readonly PrixAcquisitionCorrige _prixAcquisitionCorrige;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Expects both price results to be fully constructed, since their Valeur is read
                /// at once by Compute.
                /// </summary>
                public PlusValueBrute(PrixCessionCorrige prixCessionCorrige, PrixAcquisitionCorrige prixAcquisitionCorrige)
                {
                    _prixCessionCorrige = prixCessionCorrige;
                    _prixAcquisitionCorrige = prixAcquisitionCorrige;
                    Compute();
                }

                /// <summary>
                /// Checks the inputs through their static Valider, which looks at sentinel values
                /// and member validation, not at the inputs' IsValid flags.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PrixCessionCorrige.Valider(_prixCessionCorrige, _erreurs);
                        PrixAcquisitionCorrige.Valider(_prixAcquisitionCorrige, _erreurs);
                        return IsValid;
                    }
                }

                /// <summary>
                /// Rounded on read, and this rounded figure is what the reduction and imposable
                /// results multiply and subtract.
                /// </summary>
                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Same check, compute, self-check and capture sequence as the price results.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // Example: 202000 - 193750 gives 8250. If either input were the
                            // sentinel, IsArgumentsValid would already have failed, so the
                            // sentinel never enters this subtraction.
                            _valeur = _prixCessionCorrige.Valeur - _prixAcquisitionCorrige.Valeur;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Reduction rate as a percentage: the number of years held after the fifth is turned
            /// back into total years, which are looked up in a rate table. A missing key gives 100,
            /// and any rate is capped at 100.
            /// </summary>
            public class TauxReduction : IResultat<decimal>
            {
                public override string ToString()
                {
                    // "N2" formats with two decimals and the current culture's separators. Valeur
                    // is unrounded here, so the format decides what is shown.
                    return Valeur.ToString("N2");
                }

                /// <summary>
                /// Same null, sentinel and member-check rules. Here IsValidMember applies the
                /// RangeValidatorTaux attribute declared on Valeur.
                /// </summary>
                public static void Valider(TauxReduction instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Taux de la réduction : non calculé.");
                        else
                            erreurs.Add("Taux de la réduction : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// The years-held argument, whose Valeur counts only the years beyond the fifth.
                /// </summary>
                private readonly Arguments.NombreAnneesDetentionApresLa5emeAnnee _nbAnneesDetentionApresLa5emeAnnee;
                /// <summary>
                /// Rate table keyed by total years held, with percentages as values. It may be
                /// null, and it is read but never validated.
                /// </summary>
                private readonly Dictionary<int, decimal> _tauxMultiplicateur;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Stores the years argument and the rate table, then computes the rate at once.
                /// </summary>
                public TauxReduction(Arguments.NombreAnneesDetentionApresLa5emeAnnee nbAnneesDetentionApresLa5emeAnnee, Dictionary<int, decimal> tauxMultiplicateur)
                {
                    _nbAnneesDetentionApresLa5emeAnnee = nbAnneesDetentionApresLa5emeAnnee;
                    _tauxMultiplicateur = tauxMultiplicateur;
                    Compute();
                }

                /// <summary>
                /// Only the years argument is validated; a null or incomplete table does not add a
                /// message here.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        Arguments.NombreAnneesDetentionApresLa5emeAnnee.Valider(_nbAnneesDetentionApresLa5emeAnnee, _erreurs);
                        return IsValid;
                    }
                }
                /// <summary>
                /// The range attribute is what makes Valider reject a rate outside 0 to 100. Valeur
                /// returns _valeur without ArrondiPVI, so the rate keeps its decimals when it feeds
                /// the reduction amount.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Taux de réduction : résultat invalide. Valeur comprise entre 0 et 100 attendue.")]
                public decimal Valeur { get { return _valeur; } }
                /// <summary>
                /// True when no message was recorded, which stays true for a null table even though
                /// Valeur is then the sentinel.
                /// </summary>
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Same overall sequence as the other results, with a table lookup instead of
                /// arithmetic between arguments.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            decimal taux;
                            // Example: 3 years beyond the fifth gives key 8.
                            var noUtileEnAnneesEffectivesGeree = _nbAnneesDetentionApresLa5emeAnnee.Valeur + 5;
                            // With a null table the value becomes the sentinel without any
                            // message, so IsValid is true. Dependents calling Valider see the
                            // sentinel with an empty list and report "non calculé".
                            if (_tauxMultiplicateur != null)
                            {
                                if (_tauxMultiplicateur.ContainsKey(noUtileEnAnneesEffectivesGeree))
                                {
                                    // Runs only after ContainsKey found the key. A false result
                                    // throws, and the catch below records the message.
                                    var res = _tauxMultiplicateur.TryGetValue(noUtileEnAnneesEffectivesGeree, out taux);

                                    if (!res)
                                        throw new Exception("Erreur de paramétrage Constantes2048.AbattementTauxMultiplicateur + (annees détention = " + noUtileEnAnneesEffectivesGeree);
                                }
                                else
                                {
                                    // No entry for the holding period means a full rate. For
                                    // example, key 30 absent from the table gives 100.
                                    taux = new decimal(100);
                                }
                                // Caps at 100 (an entry of 120 becomes 100, 60 stays 60). Values
                                // below zero are not raised here and are left to the range check
                                // in Valider.
                                _valeur = taux >= new decimal(100) ? new decimal(100) : taux;
                                // The self-check applies the 0 to 100 range attribute to the
                                // capped rate.
                                Valider(this, _erreurs);
                            }
                            else _valeur = decimal.MinValue;
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed lookup's message lands here together with the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Same rate algorithm as TauxReduction, fed by the PS years argument and its own
            /// table, with PS-specific messages.
            /// </summary>
            public class TauxReductionPS : IResultat<decimal>
            {
                /// <summary>
                /// Two-decimal, culture-dependent formatting of the unrounded PS rate.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString("N2");
                }

                /// <summary>
                /// PS-labelled messages; otherwise the same rules as TauxReduction.Valider.
                /// </summary>
                public static void Valider(TauxReductionPS instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Taux de la réduction PS : non calculé.");
                        else
                            erreurs.Add("Taux de la réduction PS : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// PS years-held argument, again counting only the years beyond the fifth.
                /// </summary>
                private readonly Arguments.NombreAnneesDetentionApresLa5emeAnneePS _nbAnneesDetentionApresLa5emeAnneePS;
                /// <summary>
                /// PS rate table keyed by total years held; null is tolerated, as in TauxReduction.
                /// </summary>
                private readonly Dictionary<int, decimal> _tauxMultiplicateur;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Computes the PS rate at construction.
                /// </summary>
                public TauxReductionPS(Arguments.NombreAnneesDetentionApresLa5emeAnneePS nbAnneesDetentionApresLa5emeAnneePS, Dictionary<int, decimal> tauxMultiplicateur)
                {
                    _nbAnneesDetentionApresLa5emeAnneePS = nbAnneesDetentionApresLa5emeAnneePS;
                    _tauxMultiplicateur = tauxMultiplicateur;
                    Compute();
                }

                /// <summary>
                /// Validates only the PS years argument after clearing the list.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        Arguments.NombreAnneesDetentionApresLa5emeAnneePS.Valider(_nbAnneesDetentionApresLa5emeAnneePS, _erreurs);
                        return IsValid;
                    }
                }
                /// <summary>
                /// Range attribute consulted by IsValidMember when Valider checks Valeur. The value
                /// is returned unrounded.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Taux de réduction PS : résultat invalide. Valeur comprise entre 0 et 100 attendue.")]
                public decimal Valeur { get { return _valeur; } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Mirrors TauxReduction.Compute step for step.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            decimal taux;
                            // Example: 10 years beyond the fifth gives key 15.
                            var noUtileEnAnneesEffectivesGeree = _nbAnneesDetentionApresLa5emeAnneePS.Valeur + 5;
                            // A null table again yields the sentinel with an empty error list.
                            if (_tauxMultiplicateur != null)
                            {
                                if (_tauxMultiplicateur.ContainsKey(noUtileEnAnneesEffectivesGeree))
                                {
                                    // The throw after a failed TryGetValue is caught below and
                                    // recorded.
                                    var res = _tauxMultiplicateur.TryGetValue(noUtileEnAnneesEffectivesGeree, out taux);

                                    if (!res)
                                        throw new Exception("Erreur de paramétrage Constantes2048.AbattementTauxMultiplicateur + (annees détention = " + noUtileEnAnneesEffectivesGeree);
                                }
                                else
                                {
                                    // A missing key gives a full 100 rate.
                                    taux = new decimal(100);
                                }
                                // Caps at 100, so an entry of 150 becomes 100.
                                _valeur = taux >= new decimal(100) ? new decimal(100) : taux;
                                Valider(this, _erreurs);
                            }
                            else _valeur = decimal.MinValue;
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the exception's message and resets to the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Reduction amount: gross gain times rate, divided by 100. Example: 8250 × 60 / 100
            /// gives 4950 before rounding.
            /// </summary>
            public class MontantReduction : IResultat<decimal>
            {
                /// <summary>
                /// Default decimal formatting of the rounded amount.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Reduction-amount messages; the same null, sentinel and member-check rules.
                /// </summary>
                public static void Valider(MontantReduction instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la réduction : non calculé.");
                        else
                            erreurs.Add("Montant de la réduction : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                /// <summary>
                /// Both inputs are held by reference and re-read on each Compute.
                /// </summary>
                private readonly PlusValueBrute _plusValueBrute;
                private readonly TauxReduction _tauxReduction;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Computes the amount at construction from a gross gain and a rate that were built
                /// earlier.
                /// </summary>
                public MontantReduction(PlusValueBrute plusValueBrute, TauxReduction tauxReduction)
                {
                    _plusValueBrute = plusValueBrute;
                    _tauxReduction = tauxReduction;
                    Compute();
                }

                /// <summary>
                /// Clears the list, then applies the static Valider of the gross gain and of the
                /// rate.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueBrute.Valider(_plusValueBrute, _erreurs);
                        TauxReduction.Valider(_tauxReduction, _erreurs);
                        return IsValid;
                    }
                }

                /// <summary>
                /// The product is stored unrounded and rounded on read.
                /// </summary>
                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Validates twice. IsArgumentsValid rejects sentinel or out-of-range inputs, and
                /// the inner test also rejects inputs whose own error lists are non-empty.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // An input can carry errors while its value is not the sentinel, for
                            // example when its self-check failed, and this test stops the
                            // calculation in that case.
                            if (_plusValueBrute.IsValid && _tauxReduction.IsValid)
                            {
                                // Multiplies before dividing. With a rate of 100 the amount equals
                                // the gross gain, and with 0 it is 0.
                                _valeur = _plusValueBrute.Valeur * _tauxReduction.Valeur / 100;
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // A header message followed by the failing inputs' own messages.
                                // _valeur is left as it was, which is the sentinel when Compute
                                // was called by the constructor.
                                _erreurs.Add("Montant de la réduction non calculé : ");
                                if (!_plusValueBrute.IsValid) _erreurs.AddRange(_plusValueBrute.Erreurs);
                                if (!_tauxReduction.IsValid) _erreurs.AddRange(_tauxReduction.Erreurs);
                            }
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the exception's message and resets to the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// PS reduction amount: gross gain times the PS rate, divided by 100.
            /// </summary>
            public class MontantReductionPS : IResultat<decimal>
            {
                /// <summary>
                /// Default decimal formatting of the rounded PS amount.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// PS-labelled messages; the same rules as the other results.
                /// </summary>
                public static void Valider(MontantReductionPS instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la réduction PS : non calculé.");
                        else
                            erreurs.Add("Montant de la réduction PS : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                private readonly PlusValueBrute _plusValueBrute;
                private readonly TauxReductionPS _tauxReductionPS;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Computes the PS amount at construction.
                /// </summary>
                public MontantReductionPS(PlusValueBrute plusValueBrute, TauxReductionPS tauxReductionPS)
                {
                    _plusValueBrute = plusValueBrute;
                    _tauxReductionPS = tauxReductionPS;
                    Compute();
                }

                /// <summary>
                /// Applies the static Valider of the gross gain and of the PS rate after clearing
                /// the list.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueBrute.Valider(_plusValueBrute, _erreurs);
                        TauxReductionPS.Valider(_tauxReductionPS, _erreurs);
                        return IsValid;
                    }
                }

                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Same double validation as MontantReduction.Compute.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            if (_plusValueBrute.IsValid && _tauxReductionPS.IsValid)
                            {
                                // Example: 8250 × 20 / 100 gives 1650 before rounding.
                                _valeur = _plusValueBrute.Valeur * _tauxReductionPS.Valeur / 100;
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Copies the failing inputs' messages after the header and leaves
                                // _valeur unchanged.
                                _erreurs.Add("Montant de la réduction non calculé : ");
                                if (!_plusValueBrute.IsValid) _erreurs.AddRange(_plusValueBrute.Erreurs);
                                if (!_tauxReductionPS.IsValid) _erreurs.AddRange(_tauxReductionPS.Erreurs);
                            }
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the exception's message and resets to the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Taxable gain: the gross gain minus a reduction amount this class builds itself from
            /// the same gross gain and rate, rather than receiving one.
            /// </summary>
            public class PlusValueImposable : IResultat<decimal>
            {

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Taxable-gain messages, read by PlusValueNetteImposable when it checks its input.
                /// </summary>
                public static void Valider(PlusValueImposable instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Plus-value imposable : non calculée.");
                        else
                            erreurs.Add("Plus-value imposable : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                private readonly PlusValueBrute _plusValueBrute;
                private readonly TauxReduction _tauxReduction;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Takes only the gross gain and the rate. The reduction amount is derived inside
                /// Compute.
                /// </summary>
                public PlusValueImposable(PlusValueBrute plusValueBrute, TauxReduction tauxReduction)
                {
                    _plusValueBrute = plusValueBrute;
                    _tauxReduction = tauxReduction;
                    Compute();
                }

                /// <summary>
                /// Checks the same two inputs that the internal MontantReduction will check again.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueBrute.Valider(_plusValueBrute, _erreurs);
                        TauxReduction.Valider(_tauxReduction, _erreurs);
                        return IsValid;
                    }
                }

                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// A new MontantReduction is created on every Compute call, so the reduction always
                /// reflects the current inputs.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            var montantReduction = new MontantReduction(_plusValueBrute, _tauxReduction);

                            // The reduction's messages, including its header, are copied into this
                            // list so the caller sees why no taxable gain was produced.
                            if (!montantReduction.IsValid)
                            {
                                _valeur = decimal.MinValue;
                                _erreurs.AddRange(montantReduction.Erreurs);
                            }
                            else
                            {
                                // Example: 8250 - 4950 gives 3300. A rate of 100 gives a reduction
                                // equal to the gross gain and a taxable gain of 0.
                                _valeur = _plusValueBrute.Valeur - montantReduction.Valeur;
                                Valider(this, _erreurs);
                            }
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// PS taxable gain: the gross gain minus a PS reduction amount built internally from
            /// the same inputs.
            /// </summary>
            public class PlusValueImposablePS : IResultat<decimal>
            {

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// PS taxable-gain messages, with the same rules as the other results.
                /// </summary>
                public static void Valider(PlusValueImposablePS instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Plus-value imposable PS : non calculée.");
                        else
                            erreurs.Add("Plus-value imposable PS : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                private readonly PlusValueBrute _plusValueBrute;
                private readonly TauxReductionPS _tauxReductionPS;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Takes the gross gain and the PS rate. The PS reduction amount is derived inside
                /// Compute.
                /// </summary>
                public PlusValueImposablePS(PlusValueBrute plusValueBrute, TauxReductionPS tauxReductionPS)
                {
                    _plusValueBrute = plusValueBrute;
                    _tauxReductionPS = tauxReductionPS;
                    Compute();
                }

                public bool IsArgumentsValid
                {
                    get
                    {
                        _erreurs.Clear();
                        PlusValueBrute.Valider(_plusValueBrute, _erreurs);
                        TauxReductionPS.Valider(_tauxReductionPS, _erreurs);
                        return IsValid;
                    }
                }

                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                /// <summary>
                /// Same flow as PlusValueImposable.Compute, using MontantReductionPS.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // Rebuilt on each Compute, from the gross gain and the PS rate held
                            // here.
                            var montantReductionPS = new MontantReductionPS(_plusValueBrute, _tauxReductionPS);

                            if (!montantReductionPS.IsValid)
                            {
                                _valeur = decimal.MinValue;
                                _erreurs.AddRange(montantReductionPS.Erreurs);
                            }
                            else
                            {
                                // Example: 8250 - 1650 gives 6600 before rounding.
                                _valeur = _plusValueBrute.Valeur - montantReductionPS.Valeur;
                                Valider(this, _erreurs);
                            }
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the exception's message and resets to the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            /// <summary>
            /// Net taxable gain: the taxable gain minus an exemption argument. The exemption
            /// applies only when the constructor's flag allows it.
            /// </summary>
            public class PlusValueNetteImposable : IResultat<decimal>
            {
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Net-gain messages; the same null, sentinel and member-check rules.
                /// </summary>
                public static void Valider(PlusValueNetteImposable instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Plus-value nette imposable : non calculée.");
                        else
                            erreurs.Add("Plus-value nette imposable : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                private readonly PlusValueImposable _plusValueImposable;
                /// <summary>
                /// Holds either the caller's exemption or a zero-valued one put in place by the
                /// constructor.
                /// </summary>
                private readonly Arguments.ExonerationPlusValue _exonerationPlusValue;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                public PlusValueNetteImposable(PlusValueImposable plusValueImposable,
                    Arguments.ExonerationPlusValue exonerationPlusValue,
                    Boolean exonerationPlusValueL45Enabled)
                {
                    _plusValueImposable = plusValueImposable;
                    // With the flag off, the caller's exemption object is ignored entirely,
                    // including its validation, and a new zero-valued argument takes its place.
                    // The result then equals the taxable gain.
                    _exonerationPlusValue = exonerationPlusValueL45Enabled ? exonerationPlusValue : new Arguments.ExonerationPlusValue(decimal.Zero);
                    Compute();
                }

                public bool IsArgumentsValid
                {
                    get
                    {
                        // Validates the taxable-gain result and whichever exemption was kept.
                        _erreurs.Clear();
                        PlusValueImposable.Valider(_plusValueImposable, _erreurs);
                        Arguments.ExonerationPlusValue.Valider(_exonerationPlusValue, _erreurs);
                        return IsValid;
                    }
                }

                public decimal Valeur { get { return ArrondiPVI.Round(_valeur); } }
                public bool IsValid { get { return Erreurs.Count == 0; } }
                public List<string> Erreurs { get { return _erreurs; } }

                public void Compute()
                {
                    try
                    {
                        if (IsArgumentsValid)
                        {
                            // Example: 3300 - 1000 gives 2300 with the flag on, and 3300 - 0 gives
                            // 3300 with it off.
                            _valeur = _plusValueImposable.Valeur - _exonerationPlusValue.Valeur;
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            _valeur = decimal.MinValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the exception's message and resets to the sentinel.
                        _erreurs.Add(e.Message);
                        _valeur = decimal.MinValue;
                    }
                }
            }

            public partial class PlusValueNetteImposablePS : IResultat<decimal>
            {
                /// <summary>
                /// Default decimal formatting of Valeur.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// PS net-gain messages; the same null, sentinel and member-check rules as the
                /// other results.
                /// </summary>
                public static void Valider(PlusValueNetteImposablePS instance, List<string> erreurs)
                {
                    string messageValidation = string.Empty;
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Plus-value nette imposable PS : non calculée.");
                        else
                            erreurs.Add("Plus-value nette imposable PS : valeur incorrecte.");
                    }
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageValidation, false))
                        erreurs.Add(messageValidation);
                }

                private readonly PlusValueImposablePS _plusValueImposablePS;
                /// <summary>
                /// Either the caller's PS exemption or the zero-valued one put in place by the
                /// constructor.
                /// </summary>
                private readonly Arguments.ExonerationPlusValuePS _exonerationPlusValuePS;
                private decimal _valeur = decimal.MinValue;
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Stores the PS taxable gain, then computes at once like every other result.
                /// </summary>
                public PlusValueNetteImposablePS(PlusValueImposablePS plusValueImposablePS,
                    Arguments.ExonerationPlusValuePS exonerationPlusValuePS,
                    Boolean exonerationPlusValueL95Enabled)
                {
                    _plusValueImposablePS = plusValueImposablePS;
                    // With the flag off, a new ExonerationPlusValuePS of zero replaces the
                    // caller's object, which is then not used.
                    _exonerationPlusValuePS = exonerationPlusValueL95Enabled ? exonerationPlusValuePS : new Arguments.ExonerationPlusValuePS(decimal.Zero);
                    Compute();
                }
            }
        }
    }
}
