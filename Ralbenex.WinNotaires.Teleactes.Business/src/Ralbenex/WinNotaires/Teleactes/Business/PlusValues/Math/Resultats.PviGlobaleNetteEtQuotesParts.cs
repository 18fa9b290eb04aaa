/*
 * Computes a chain of capital-gain figures, where each class takes other results or arguments
 * through its constructor and computes its value right away. The chain covers the exceptional
 * allowance on the social-levy total, the net amounts left after that allowance, the net
 * plus-value, the shares of that net plus-value for boxes A, B, C and CA, and their total. Every
 * result class follows the same protocol. IsArgumentsValid clears the shared error list and
 * refills it from the inputs' static Valider methods, and Compute either stores the figure or
 * stores decimal.MinValue as a "not computed" sentinel. Compute then validates its own output into
 * the same list. Results that feed later ones must be built first, because a consumer reads only
 * their Valeur and Erreurs.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
	public partial class Resultats
	{
		/// <summary>
		/// Allowance on the social-levy global net taxable plus-value: the input's Valeur times a
		/// percentage rate, floored at zero, or forced to zero when the rate is missing or the
		/// allowance is switched off.
		/// </summary>
		public class AbattementExceptionnelSurPlusValueNetteImposableGlobalePS : IResultat<decimal>
		{
			/// <summary>
			/// decimal.MinValue is the sentinel for "not computed or failed"; every failure path in
			/// Compute resets the value to it.
			/// </summary>
			private decimal _valeur = decimal.MinValue;
			/// <summary>
			/// One list holds both the input-validation errors and this result's own validation
			/// errors, because IsArgumentsValid and Valider write into the same instance.
			/// </summary>
			private readonly List<string> _erreurs = new List<string>();
			private readonly Resultats.PlusValueNetteImposableGlobalePS _plusValueNetteImposableGlobalePS;
			/// <summary>
			/// Rate given as a percentage, so it is divided by 100 in Compute; decimal.MinValue
			/// here means no rate was supplied.
			/// </summary>
			private readonly decimal _tauxAbattement;
			/// <summary>
			/// When true, Compute stores zero without reading or validating the plus-value input.
			/// </summary>
			private readonly bool _abattementInactif;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			/// <summary>
			/// Checks a result from outside. A null instance, or a sentinel value with an empty
			/// error list, reports "not computed". A sentinel value with recorded errors reports
			/// "incorrect value". Otherwise ValidItem checks the Valeur member and returns its
			/// message through erreur.
			/// </summary>
			public static void Valider(Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				// The comparison uses the rounded Valeur property and not the raw field.
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					// An empty error list means no failure was recorded, so the value was simply
					// never produced; any recorded error means computing it failed.
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Abattement exceptionnel sur plus-value nette imposable globale PS : non calculée.");
					else
						erreurs.Add(@"Abattement exceptionnel sur plus-value nette imposable globale PS : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			/// <summary>
			/// All dependencies are captured before Compute runs, so the object is fully evaluated
			/// by the end of construction.
			/// </summary>
			public AbattementExceptionnelSurPlusValueNetteImposableGlobalePS(bool abattementInactif, Resultats.PlusValueNetteImposableGlobalePS plusValueNetteImposableGlobalePS, decimal tauxAbattement)
			{
				_plusValueNetteImposableGlobalePS = plusValueNetteImposableGlobalePS;
				_tauxAbattement = tauxAbattement;
				_abattementInactif = abattementInactif;
				Compute();
			}
			/// <summary>
			/// Reading this property has a side effect: it empties Erreurs before re-validating the
			/// input, so errors recorded earlier are lost.
			/// </summary>
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Resultats.PlusValueNetteImposableGlobalePS.Valider(_plusValueNetteImposableGlobalePS, _erreurs);
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					// This test runs before the input is validated, so a missing rate or an
					// inactive allowance gives zero even when the plus-value input is null or
					// invalid.
					if ((_tauxAbattement == decimal.MinValue) || _abattementInactif)
					{
						_valeur = 0M;
					}
					else
					{
						if (IsArgumentsValid)
						{
							// The computation uses the input's rounded Valeur. Example: 10000 at a
							// rate of 30 gives 10000 * 30 / 100 = 3000.
							_valeur = _plusValueNetteImposableGlobalePS.Valeur * _tauxAbattement / 100;
							// A negative plus-value would give a negative allowance. Example:
							// -5000 at a rate of 30 gives -1500, which is stored as 0.
							if (_valeur < 0M) _valeur = 0M;
							// The object validates itself into its own list, so a value rejected
							// by ValidItem leaves IsValid false even though _valeur is set.
							Valider(this, _erreurs);
						}
						else
						{
							// Input errors are already in _erreurs, so Valider later reports this
							// sentinel as "incorrect value" and not "not computed".
							_valeur = decimal.MinValue;
						}
					}
				}
				catch (Exception ex)
				{
					// Any exception, such as decimal overflow in the multiplication, is turned
					// into an error message plus the sentinel, so construction itself does not
					// throw from here.
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
		}
		/// <summary>
		/// Global net taxable amount after the exceptional allowance: the plus-value minus the
		/// allowance, both taken as rounded Valeur.
		/// </summary>
		public class NetteImposableApresAbattementExceptionnelGlobal : IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly Resultats.PlusValueNetteImposableGlobale _plusValueNetteImposableGlobale;
			private readonly Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobale _abattementExceptionnelGlobal;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.NetteImposableApresAbattementExceptionnelGlobal instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Nette imposable après abattement exceptionnel global : non calculée.");
					else
						erreurs.Add(@"Nette imposable après abattement exceptionnel global : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public NetteImposableApresAbattementExceptionnelGlobal(Resultats.PlusValueNetteImposableGlobale plusValueNetteImposableGlobale, Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobale abattementExceptionnelGlobal)
			{
				_plusValueNetteImposableGlobale = plusValueNetteImposableGlobale;
				_abattementExceptionnelGlobal = abattementExceptionnelGlobal;
				Compute();
			}
			/// <summary>
			/// Both inputs are validated into the same list after clearing it, so messages from
			/// either input are reported together.
			/// </summary>
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Resultats.PlusValueNetteImposableGlobale.Valider(_plusValueNetteImposableGlobale, _erreurs);
					Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobale.Valider(_abattementExceptionnelGlobal, _erreurs);
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// The difference is not floored, so an allowance larger than the
						// plus-value gives a negative result. Example: 10000 - 3000 = 7000.
						_valeur = _plusValueNetteImposableGlobale.Valeur - _abattementExceptionnelGlobal.Valeur;
						// A successful subtraction can still leave IsValid false if ValidItem
						// rejects the resulting Valeur.
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
		}
		/// <summary>
		/// Same subtraction as the non-social-levy class, applied to the social-levy plus-value and
		/// the allowance computed by AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.
		/// </summary>
		public class NetteImposableApresAbattementExceptionnelGlobalPS : IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly Resultats.PlusValueNetteImposableGlobalePS _plusValueNetteImposableGlobalePS;
			private readonly Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS _abattementExceptionnelGlobalPS;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.NetteImposableApresAbattementExceptionnelGlobalPS instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Nette imposable après abattement exceptionnel global PS : non calculée.");
					else
						erreurs.Add(@"Nette imposable après abattement exceptionnel global PS : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public NetteImposableApresAbattementExceptionnelGlobalPS(Resultats.PlusValueNetteImposableGlobalePS plusValueNetteImposableGlobalePS, Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS abattementExceptionnelGlobalPS)
			{
				_plusValueNetteImposableGlobalePS = plusValueNetteImposableGlobalePS;
				_abattementExceptionnelGlobalPS = abattementExceptionnelGlobalPS;
				Compute();
			}
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Resultats.PlusValueNetteImposableGlobalePS.Valider(_plusValueNetteImposableGlobalePS, _erreurs);
					Resultats.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.Valider(_abattementExceptionnelGlobalPS, _erreurs);
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Example: a social-levy plus-value of 10000 with a 3000 allowance gives
						// 7000; a negative difference is kept as is.
						_valeur = _plusValueNetteImposableGlobalePS.Valeur - _abattementExceptionnelGlobalPS.Valeur;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
		}
		/// <summary>
		/// Net plus-value result with three independent ways to compute it, and each constructor
		/// selects one. The first subtracts a fixed allowance from a global plus-value, the second
		/// subtracts the L49 exoneration from the global net amount, and the third subtracts the
		/// L99 social-levy exoneration from the social-levy net amount.
		/// </summary>
		public class PviGlobaleNette : IPviGlobaleNette, IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			/// <summary>
			/// Each constructor fills only the fields of its own path, and the fields of the other
			/// two paths stay null.
			/// </summary>
			private readonly IPviGlobale _pviGlobale;
			private readonly Arguments.AbattementFixe _abattementFixe;
			private readonly Resultats.NetteImposableApresAbattementExceptionnelGlobal _netGlobal;
			private readonly Arguments.ExonerationPlusValueL49Globale _exonerationL49;
			private readonly Resultats.NetteImposableApresAbattementExceptionnelGlobalPS _netGlobalPS;
			private readonly Arguments.ExonerationPlusValueL99GlobalePS _exonerationL99PS;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.PviGlobaleNette instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Plus-value nette imposable : non calculée.");
					else
						erreurs.Add(@"Plus-value nette imposable : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			/// <summary>
			/// Path 1: uses _pviGlobale and _abattementFixe, then runs Compute.
			/// </summary>
			public PviGlobaleNette(IPviGlobale pviGlobale, Arguments.AbattementFixe abattementFixe)
			{
				_pviGlobale = pviGlobale;
				_abattementFixe = abattementFixe;
				Compute();
			}
			/// <summary>
			/// Path 2: uses _netGlobal and _exonerationL49, then runs Compute2.
			/// </summary>
			public PviGlobaleNette(Resultats.NetteImposableApresAbattementExceptionnelGlobal netGlobal, Arguments.ExonerationPlusValueL49Globale exonerationL49)
			{
				_netGlobal = netGlobal;
				_exonerationL49 = exonerationL49;
				// A null exoneration is replaced by one built from 0M, so validation and
				// subtraction work on an object and do not fail on null.
				if (_exonerationL49 == null) _exonerationL49 = new Arguments.ExonerationPlusValueL49Globale(0M);
				Compute2();
			}
			/// <summary>
			/// Path 3: uses _netGlobalPS and _exonerationL99PS, then runs Compute3.
			/// </summary>
			public PviGlobaleNette(Resultats.NetteImposableApresAbattementExceptionnelGlobalPS netGlobalPS, Arguments.ExonerationPlusValueL99GlobalePS exonerationL99PS)
			{
				_netGlobalPS = netGlobalPS;
				_exonerationL99PS = exonerationL99PS;
				// Same null substitution as path 2, applied to the L99 exoneration.
				if (_exonerationL99PS == null) _exonerationL99PS = new Arguments.ExonerationPlusValueL99GlobalePS(0M);
				Compute3();
			}
			/// <summary>
			/// Validates only the global plus-value through its interface method. The fixed
			/// allowance is not validated here and is used as is in Compute.
			/// </summary>
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					_pviGlobale.Valider(_erreurs);
					return IsValid;
				}
			}
			/// <summary>
			/// Validates both path-2 inputs; like the other variants, it clears Erreurs first.
			/// </summary>
			public bool IsArgumentsValid2
			{
				get
				{
					_erreurs.Clear();
					Resultats.NetteImposableApresAbattementExceptionnelGlobal.Valider(_netGlobal, _erreurs);
					Arguments.ExonerationPlusValueL49Globale.Valider(_exonerationL49, _erreurs);
					return IsValid;
				}
			}
			/// <summary>
			/// Validates both path-3 inputs after clearing Erreurs.
			/// </summary>
			public bool IsArgumentsValid3
			{
				get
				{
					_erreurs.Clear();
					Resultats.NetteImposableApresAbattementExceptionnelGlobalPS.Valider(_netGlobalPS, _erreurs);
					Arguments.ExonerationPlusValueL99GlobalePS.Valider(_exonerationL99PS, _erreurs);
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Example: a global plus-value of 12000 minus a fixed allowance of 1000
						// gives 11000; the result is not floored at zero.
						_valeur = _pviGlobale.Valeur - _abattementFixe.Valeur;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Compute2()
			{
				try
				{
					if (IsArgumentsValid2)
					{
						// Example: a net amount of 7000 minus an L49 exoneration of 2000 gives
						// 5000; a substituted zero exoneration leaves 7000.
						_valeur = _netGlobal.Valeur - _exonerationL49.Valeur;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Compute3()
			{
				try
				{
					if (IsArgumentsValid3)
					{
						// Example: a social-levy net amount of 7000 minus an L99 exoneration of
						// 7000 gives 0.
						_valeur = _netGlobalPS.Valeur - _exonerationL99PS.Valeur;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			/// <summary>
			/// Instance form of Valider, which the box quote-part classes call through
			/// IPviGlobaleNette to check this result before using it.
			/// </summary>
			public void Valider(List<string> erreurs)
			{
				Valider(this, erreurs);
			}
		}
		/// <summary>
		/// Share of the net plus-value for box A. It is the net plus-value times a percentage share
		/// when the transferor is a company, and zero for every other transferor nature.
		/// </summary>
		public class QuotePartAssociesCaseA : IQuotePartAssociesCaseA, IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly IPviGlobaleNette _plusValueImposableNette;
			private readonly Arguments.PartsDroitsSociaux.PartDegageesCaseA _partDroitSociauxCaseA;
			private readonly Arguments.Cedant _cedant;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.QuotePartAssociesCaseA instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Quote-part Case A : non calculée.");
					else
						erreurs.Add(@"Quote-part Case A : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			/// <summary>
			/// The net plus-value is taken through IPviGlobaleNette, so any implementation of that
			/// interface can be passed here.
			/// </summary>
			public QuotePartAssociesCaseA(Arguments.Cedant cedant, IPviGlobaleNette plusValueImposableNette, Arguments.PartsDroitsSociaux.PartDegageesCaseA partDroitSociauxCaseA)
			{
				_cedant = cedant;
				_plusValueImposableNette = plusValueImposableNette;
				_partDroitSociauxCaseA = partDroitSociauxCaseA;
				Compute();
			}
			/// <summary>
			/// The transferor is validated first. The plus-value and the box share are validated
			/// only when that passes and the nature is Societe, so a non-company transferor needs
			/// no valid plus-value.
			/// </summary>
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Arguments.Cedant.Valider(_cedant, _erreurs);
					// IsValid is tested first; when Cedant.Valider has recorded an error, the &&
					// stops before _cedant.Nature is read.
					if (IsValid && _cedant.Nature == CedantNature.Societe)
					{
						_plusValueImposableNette.Valider(_erreurs);
						Arguments.PartsDroitsSociaux.PartDegageesCaseA.Valider(_partDroitSociauxCaseA, _erreurs);
					}
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Example: a net plus-value of 20000 with a box-A share of 25 gives 20000
						// * 25 / 100 = 5000.
						if (_cedant.Nature == CedantNature.Societe)
							_valeur = _plusValueImposableNette.Valeur * _partDroitSociauxCaseA.Valeur / 100;
						else
							_valeur = 0M;
						// The zero stored for a non-company transferor also goes through Valider,
						// so it must pass ValidItem too.
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Valider(List<string> erreurs)
			{
				Valider(this, erreurs);
			}
		}
		/// <summary>
		/// Box B version of the company-only quote-part. The logic matches box A; only the share
		/// argument type and the message label differ.
		/// </summary>
		public class QuotePartAssociesCaseB : IQuotePartAssociesCaseB, IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly IPviGlobaleNette _plusValueImposableNette;
			private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseB _partDroitSociauxCaseB;
			private readonly Arguments.Cedant _cedant;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.QuotePartAssociesCaseB instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Quote-part Case B : non calculée.");
					else
						erreurs.Add(@"Quote-part Case B : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public QuotePartAssociesCaseB(Arguments.Cedant cedant, IPviGlobaleNette plusValueImposableNette, Arguments.PartsDroitsSociaux.PartsDegageesCaseB partDroitSociauxCaseB)
			{
				_cedant = cedant;
				_plusValueImposableNette = plusValueImposableNette;
				_partDroitSociauxCaseB = partDroitSociauxCaseB;
				Compute();
			}
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Arguments.Cedant.Valider(_cedant, _erreurs);
					// As in box A, the dependent inputs are validated only for a validated company
					// transferor.
					if (IsValid && _cedant.Nature == CedantNature.Societe)
					{
						_plusValueImposableNette.Valider(_erreurs);
						Arguments.PartsDroitsSociaux.PartsDegageesCaseB.Valider(_partDroitSociauxCaseB, _erreurs);
					}
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Example: 20000 * 10 / 100 = 2000 for a company transferor; zero
						// otherwise.
						if (_cedant.Nature == CedantNature.Societe)
							_valeur = _plusValueImposableNette.Valeur * _partDroitSociauxCaseB.Valeur / 100;
						else
							_valeur = 0M;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Valider(List<string> erreurs)
			{
				Valider(this, erreurs);
			}
		}
		/// <summary>
		/// Box C version of the company-only quote-part, computed the same way as boxes A and B.
		/// </summary>
		public class QuotePartAssociesCaseC : IQuotePartAssociesCaseC, IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly IPviGlobaleNette _plusValueImposableNette;
			private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseC _partDroitSociauxCaseC;
			private readonly Arguments.Cedant _cedant;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.QuotePartAssociesCaseC instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Quote-part Case C : non calculée.");
					else
						erreurs.Add(@"Quote-part Case C : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public QuotePartAssociesCaseC(Arguments.Cedant cedant, IPviGlobaleNette plusValueImposableNette, Arguments.PartsDroitsSociaux.PartsDegageesCaseC partDroitSociauxCaseC)
			{
				_cedant = cedant;
				_plusValueImposableNette = plusValueImposableNette;
				_partDroitSociauxCaseC = partDroitSociauxCaseC;
				Compute();
			}
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Arguments.Cedant.Valider(_cedant, _erreurs);
					if (IsValid && _cedant.Nature == CedantNature.Societe)
					{
						_plusValueImposableNette.Valider(_erreurs);
						Arguments.PartsDroitsSociaux.PartsDegageesCaseC.Valider(_partDroitSociauxCaseC, _erreurs);
					}
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						if (_cedant.Nature == CedantNature.Societe)
						{
							// The rounded net plus-value is read once into a local and then
							// multiplied by the box-C percentage. Example: 20000 * 5 / 100 = 1000.
							decimal plusValueNetteImposable =
								_plusValueImposableNette.Valeur;
							_valeur = plusValueNetteImposable * _partDroitSociauxCaseC.Valeur / 100;
						}
						else
						{
							_valeur = 0M;
						}
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Valider(List<string> erreurs)
			{
				Valider(this, erreurs);
			}
		}
		/// <summary>
		/// Box CA version of the company-only quote-part, built from the box-CA share argument.
		/// </summary>
		public class QuotePartAssociesCaseCA : IQuotePartAssociesCaseCA, IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly IPviGlobaleNette _plusValueImposableNette;
			private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseCA _partDroitSociauxCaseCA;
			private readonly Arguments.Cedant _cedant;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.QuotePartAssociesCaseCA instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Quote-part Case CA : non calculée.");
					else
						erreurs.Add(@"Quote-part Case CA : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public QuotePartAssociesCaseCA(Arguments.Cedant cedant, IPviGlobaleNette plusValueImposableNette, Arguments.PartsDroitsSociaux.PartsDegageesCaseCA partDroitSociauxCaseCA)
			{
				_cedant = cedant;
				_plusValueImposableNette = plusValueImposableNette;
				_partDroitSociauxCaseCA = partDroitSociauxCaseCA;
				Compute();
			}
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Arguments.Cedant.Valider(_cedant, _erreurs);
					// Non-company transferors skip the plus-value and share checks here and get
					// zero in Compute.
					if (IsValid && _cedant.Nature == CedantNature.Societe)
					{
						_plusValueImposableNette.Valider(_erreurs);
						Arguments.PartsDroitsSociaux.PartsDegageesCaseCA.Valider(_partDroitSociauxCaseCA, _erreurs);
					}
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Example: 20000 * 2.5 / 100 = 500 for a company transferor.
						if (_cedant.Nature == CedantNature.Societe)
							_valeur = _plusValueImposableNette.Valeur * _partDroitSociauxCaseCA.Valeur / 100;
						else
							_valeur = 0M;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
			public void Valider(List<string> erreurs)
			{
				Valider(this, erreurs);
			}
		}
		/// <summary>
		/// Sum of the box quote-parts. A and B are always included, while C and CA are added only
		/// when the flag passed to the constructor is false.
		/// </summary>
		public class QuotePartAssociesTotale : IResultat<decimal>
		{
			private decimal _valeur = decimal.MinValue;
			private readonly List<string> _erreurs = new List<string>();
			private readonly Resultats.QuotePartAssociesCaseA _quotePart_CaseA;
			private readonly Resultats.QuotePartAssociesCaseB _quotePart_CaseB;
			private readonly Resultats.QuotePartAssociesCaseC _quotePart_CaseC;
			private readonly Resultats.QuotePartAssociesCaseCA _quotePart_CaseCA;
			/// <summary>
			/// When true, boxes C and CA are left out of the sum, and box C is also not validated.
			/// </summary>
			private readonly bool _ligne61_2Vide;
			public override string ToString()
			{
				return Valeur.ToString();
			}
			public static void Valider(Resultats.QuotePartAssociesTotale instance, List<string> erreurs)
			{
				string erreur = string.Empty;
				if ((instance == null) || (instance.Valeur == decimal.MinValue))
				{
					if ((instance == null) || (instance.Erreurs.Count == 0))
						erreurs.Add(@"Total Ligne 51 à 54 : non calculée.");
					else
						erreurs.Add(@"Total Ligne 51 à 54 : valeur incorrecte.");
				}
				else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
					erreurs.Add(erreur);
			}
			public QuotePartAssociesTotale(Resultats.QuotePartAssociesCaseA quotePart_CaseA, Resultats.QuotePartAssociesCaseB quotePart_CaseB, Resultats.QuotePartAssociesCaseC quotePart_CaseC, Resultats.QuotePartAssociesCaseCA quotePart_CaseCA, bool ligne61_2Vide)
			{
				_quotePart_CaseA = quotePart_CaseA;
				_quotePart_CaseB = quotePart_CaseB;
				_quotePart_CaseC = quotePart_CaseC;
				_quotePart_CaseCA = quotePart_CaseCA;
				_ligne61_2Vide = ligne61_2Vide;
				Compute();
			}
			public bool IsArgumentsValid
			{
				get
				{
					_erreurs.Clear();
					Resultats.QuotePartAssociesCaseA.Valider(_quotePart_CaseA, _erreurs);
					Resultats.QuotePartAssociesCaseB.Valider(_quotePart_CaseB, _erreurs);
					// Box C is validated only when it will be summed, so a null or failed box C is
					// tolerated when the flag is true.
					if (!_ligne61_2Vide)
						Resultats.QuotePartAssociesCaseC.Valider(_quotePart_CaseC,
																	 _erreurs);
					// Box CA is validated whatever the flag's value, even though it is summed only
					// when the flag is false, so an invalid box CA blocks the total either way.
					Resultats.QuotePartAssociesCaseCA.Valider(_quotePart_CaseCA, _erreurs);
					return IsValid;
				}
			}
			public decimal Valeur
			{
				get
				{
					return ArrondiPVI.Round(_valeur);
				}
			}
			public bool IsValid
			{
				get
				{
					return (Erreurs.Count == 0);
				}
			}
			public List<string> Erreurs
			{
				get
				{
					return _erreurs;
				}
			}
			public void Compute()
			{
				try
				{
					if (IsArgumentsValid)
					{
						// Rounded values are added. Example: A = 5000 and B = 2000 give 7000.
						_valeur = _quotePart_CaseA.Valeur + _quotePart_CaseB.Valeur;
						// Continuing the example with C = 1000 and CA = 500 and the flag false:
						// 7000 + 1500 = 8500; with the flag true the total stays 7000.
						if (!_ligne61_2Vide)
							_valeur += _quotePart_CaseC.Valeur +
									   _quotePart_CaseCA.Valeur;
						Valider(this, _erreurs);
					}
					else
					{
						_valeur = decimal.MinValue;
					}
				}
				catch (Exception ex)
				{
					_erreurs.Add(ex.Message);
					_valeur = decimal.MinValue;
				}
			}
		}
		public partial class SocieteEtrangere
		{
			public partial class PrixCessionCorrige : IResultat<decimal>
			{
				#region Fields

				/// <summary>
				/// Holds decimal.MinValue until a computation stores a result, matching the
				/// sentinel convention of the other results.
				/// </summary>
				private decimal _valeur = decimal.MinValue;
				private readonly List<string> _erreurs = new List<string>();
				private readonly Arguments.SocieteEtrangere.PrixCession _prixCession;
				private readonly Arguments.SocieteEtrangere.FraisCessionAcquereur _fraisAcquereur;
				private readonly Arguments.SocieteEtrangere.FraisCessionVendeur _fraisVendeur;

				#endregion Fields

				#region Constructors

				/// <summary>
				/// Takes the sale price and the buyer's and seller's costs for the foreign-company
				/// case, and evaluates the result during construction by calling Compute.
				/// </summary>
				public PrixCessionCorrige(Arguments.SocieteEtrangere.PrixCession prixCession,
					Arguments.SocieteEtrangere.FraisCessionAcquereur fraisAcquereur,
					Arguments.SocieteEtrangere.FraisCessionVendeur fraisVendeur)
				{
					_prixCession = prixCession;
					_fraisAcquereur = fraisAcquereur;
					_fraisVendeur = fraisVendeur;
					Compute();
				}

				#endregion Constructors

				#region Properties

				/// <summary>
				/// Clears Erreurs and then validates the three inputs.
				/// </summary>
				public bool IsArgumentsValid
				{
					get
					{
						_erreurs.Clear();
						// When all three inputs are null, the arguments count as valid without any
						// validation. When only some are null, each one is still passed to its
						// Valider.
						if (_prixCession == null && _fraisAcquereur == null && _fraisVendeur == null) return true;
						Arguments.SocieteEtrangere.PrixCession.Valider(_prixCession, _erreurs);
						Arguments.SocieteEtrangere.FraisCessionAcquereur.Valider(_fraisAcquereur, _erreurs);
						Arguments.SocieteEtrangere.FraisCessionVendeur.Valider(_fraisVendeur, _erreurs);
						return IsValid;
					}
				}

				public decimal Valeur
				{
					get
					{
						return ArrondiPVI.Round(_valeur);
					}
				}

				public bool IsValid
				{
					get
					{
						return (Erreurs.Count == 0);
					}
				}

				public List<string> Erreurs
				{
					get
					{
						return _erreurs;
					}
				}

				#endregion Properties

				#region Methods

				public override string ToString()
				{
					return Valeur.ToString();
				}

				/// <summary>
				/// Same two-message sentinel check as the other results, here for the corrected
				/// sale price or expropriation compensation of a foreign company.
				/// </summary>
				public static void Valider(Resultats.SocieteEtrangere.PrixCessionCorrige instance,
					List<string> erreurs)
				{
					string erreur = string.Empty;
					if ((instance == null) || (instance.Valeur == decimal.MinValue))
					{
						if ((instance == null) || (instance.Erreurs.Count == 0))
							erreurs.Add(
								@"Prix de cession ou indemnité d'expropriation corrigé (société étrangère) : non calculé.");
						else
							erreurs.Add(
								@"Prix de cession ou indemnité d'expropriation corrigé (société étrangère) : valeur incorrecte.");
					}
					else if (!ValidItem.IsValidMember(instance, @"Valeur", @"", ref erreur, false))
						erreurs.Add(erreur);
				}

				#endregion Methods
			}
		}
	}
}
