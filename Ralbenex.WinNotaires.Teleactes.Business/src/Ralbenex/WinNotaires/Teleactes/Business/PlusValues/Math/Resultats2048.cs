/*
 * Computes the result lines of a plus-value declaration from one Arguments2048 input and one
 * IConstantes2048 set, plus the TFCTC and TCTNRC taxes, and stores each intermediate result in a
 * public property with a private setter. Each public Compute method builds result objects from the
 * inputs and from properties set by earlier Compute calls, so the caller must run them in
 * dependency order: fractions, net gains (general and PS), foreign-company gains, associate
 * shares, tax liquidation, social levies, surtax, then total. Most steps append the Erreurs of an
 * invalid result to the shared error list and carry on rather than stopping. The TFCTC and TCTNRC
 * methods read only arguments and constants and can run on their own.
 */
using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Arguments;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.SocieteEtrangere;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.PrelevementsSociaux;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.TFCTC;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.TCTNRC;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Classe qui calcul pour les infobulles
    /// </summary>
    public class Resultats2048
    {

        /// <summary>
        /// Input values read by every Compute method; the forestry abatement inside it is also
        /// written back by ComputeLiquidationDesDroits, so this object is changed by the
        /// computation.
        /// </summary>
        private readonly Arguments2048 _arguments;
        /// <summary>
        /// Caller-supplied list that collects the errors of every invalid intermediate result; it
        /// is appended to and never cleared here.
        /// </summary>
        private readonly List<string> _erreurs;
        /// <summary>
        /// Rates, flags and sentinels that select which branches run; several rates use
        /// decimal.MinValue to mean that no value is configured.
        /// </summary>
        private readonly IConstantes2048 _constantes;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="arguments">Valeurs d'entrée</param>
        /// <param name="erreurs">List des erreurs</param>
        public Resultats2048(
            Arguments2048 arguments,
            IConstantes2048 constantes,
            List<string> erreurs)
        {
            // The list is kept by reference, so errors added later show up in the caller's own
            // list without any return value.
            _arguments = arguments;
            _erreurs = erreurs;
            _constantes = constantes;
        }

        /// <summary>
        /// Plus Value Imposable
        /// </summary>
        public PviGlobale PviGlobale { get; private set; }

        /// <summary>
        /// Plus Value Imposable for prelevements sociaux
        /// </summary>
        public PviGlobalePS PviGlobalePS { get; private set; }

        /// <summary>
        /// Plus value nette imposable
        /// </summary>
        public PlusValueNetteImposableGlobale PlusValueNetteImposableGlobale { get; private set; }

        /// <summary>
        /// Plus value nette imposable
        /// </summary>
        public PlusValueNetteImposableGlobalePS PlusValueNetteImposableGlobalePS { get; private set; }

        /// <summary>
        /// Abattement exceptionel
        /// </summary>
        public AbattementExceptionnelSurPlusValueNetteImposableGlobale AbattementExceptionnelSurPlusValueNetteImposableGlobale { get; private set; }

        /// <summary>
        /// Abattement exceptionel for prelevements sociaux
        /// </summary>
        public AbattementExceptionnelSurPlusValueNetteImposableGlobalePS AbattementExceptionnelSurPlusValueNetteImposableGlobalePS { get; private set; }

        /// <summary>
        /// Net imposable apres exceptionel
        /// </summary>
        public NetteImposableApresAbattementExceptionnelGlobal NetteImposableApresAbattementExceptionnelGlobal { get; private set; }

        /// <summary>
        /// Net imposable apres exceptionel for prelevements sociaux
        /// </summary>
        public NetteImposableApresAbattementExceptionnelGlobalPS NetteImposableApresAbattementExceptionnelGlobalPS { get; private set; }

        /// <summary>
        /// Plus Value globale nette
        /// </summary>
        public PviGlobaleNette PviGlobaleNette { get; private set; }

        /// <summary>
        /// Plus Value globale nette for prelevements sociaux
        /// </summary>
        public PviGlobaleNette PviGlobaleNettePS { get; private set; }

        /// <summary>
        /// Quote part
        /// </summary>
        public QuotePartAssociesCaseA QuotePartCaseA { get; private set; }

        /// <summary>
        /// Quote part
        /// </summary>
        public QuotePartAssociesCaseB QuotePartCaseB { get; private set; }

        /// <summary>
        /// Quote part
        /// </summary>
        public QuotePartAssociesCaseC QuotePartCaseC { get; private set; }

        /// <summary>
        /// Quote part
        /// </summary>
        public QuotePartAssociesCaseCA QuotePartCaseCA { get; private set; }

        /// <summary>
        /// Quote part
        /// </summary>
        public QuotePartAssociesTotale QuotePartTotale { get; private set; }

        /// <summary>
        /// Quote part for PS
        /// </summary>
        public QuotePartAssociesCaseA QuotePartCaseA_PS { get; private set; }

        /// <summary>
        /// Quote part for PS
        /// </summary>
        public QuotePartAssociesCaseB QuotePartCaseB_PS { get; private set; }

        /// <summary>
        /// Quote part for PS
        /// </summary>
        public QuotePartAssociesCaseC QuotePartCaseC_PS { get; private set; }

        /// <summary>
        /// Quote part for PS
        /// </summary>
        public QuotePartAssociesCaseCA QuotePartCaseCA_PS { get; private set; }

        /// <summary>
        /// Quote part for PS
        /// </summary>
        public QuotePartAssociesTotale QuotePartTotale_PS { get; private set; }

        /// <summary>
        /// Prix de cession corrigé pour les sociétés étrangères
        /// </summary>
        public Resultats.SocieteEtrangere.PrixCessionCorrige SocieteEtrangerePrixCessionCorrige { get; private set; }

        /// <summary>
        /// Prix d'acquisition corrigé pour les sociétés étrangères
        /// </summary>
        public PrixAcquisitionCorrige SocieteEtrangerePrixAcquisitionCorrige { get; private set; }

        /// <summary>
        /// Plus value imposable des sociétés étrangères
        /// </summary>
        public PlusValueImposable SocieteEtrangerePvi { get; private set; }

        /// <summary>
        /// Plus value imposable des sociétés étrangères
        /// </summary>
        public PlusValueImposable SocieteEtrangerePvi_CaseDA { get; private set; }

        /// <summary>
        /// Plus value imposable des sociétés étrangères
        /// </summary>
        public PlusValueImposable SocieteEtrangerePvi_CaseD { get; private set; }

        /// <summary>
        /// Plus value imposable des sociétés étrangères
        /// </summary>
        public PlusValueImposable SocieteEtrangerePvi_CaseE { get; private set; }

        /// <summary>
        /// Plus value imposable des sociétés étrangères
        /// </summary>
        public PlusValueImposable SocieteEtrangerePvi_CaseC { get; private set; }

        /// <summary>
        /// Montant imposé sur la ligne impot 61
        /// </summary>
        public MontantImpotsL61 ImpotL61 { get; private set; }

        /// <summary>
        /// Montant imposé sur la ligne impot 62
        /// </summary>
        public MontantImpotsL62_A ImpotL62_A { get; private set; }

        /// <summary>
        /// Montant imposé sur la ligne impot 62B
        /// </summary>
        public MontantImpotsL62_B ImpotL62_B { get; private set; }

        /// <summary>
        /// Montant imposé sur la ligne impot 62C
        /// </summary>
        public MontantImpotsL62_C ImpotL62_C { get; private set; }

        /// <summary>
        /// Montant impot après abattement forestier
        /// </summary>
        public MontantImpotsApresAbattement ImpotApresAbattement { get; private set; }

        /// <summary>
        /// Montant CSG L.69
        /// </summary>
        public MontantCSG Csg { get; private set; }

        /// <summary>
        /// Montant CRDS L.68
        /// </summary>
        public MontantCRDS Crds { get; private set; }

        /// <summary>
        /// Prélèvement social L.72
        /// </summary>
        public PrelevementSocial PrelevementSocial { get; private set; }

        /// <summary>
        /// ContributionAdditionnelleL.73
        /// </summary>
        public ContributionAdditionnelleL73 ContributionAdditionnelleL73 { get; private set; }

        /// <summary>
        /// ContributionAdditionnelleL.74
        /// </summary>
        public ContributionAdditionnelleL74 ContributionAdditionnelleL74 { get; private set; }

        /// <summary>
        /// Surtaxe 2011
        /// </summary>
        public SurtaxeL80 SurtaxeL80 { get; private set; }

        /// <summary>
        /// Surtaxe 2011
        /// </summary>
        public SurtaxeL80BaseCalcul2 SurtaxeL80BaseCalcul2 { get; private set; }

        /// <summary>
        /// Total à payer L.81
        /// </summary>
        public TotalAPayer TotalAPayer { get; private set; }

        /// <summary>
        /// Base imposable TFCTC L.003
        /// </summary>
        public BaseImposable TFCTCBaseImposable { get; private set; }

        /// <summary>
        /// Prix cession corrigé TFCTC L.004
        /// </summary>
        public Resultats.TFCTC.PrixCessionCorrige TFCTCPrixCessionCorrige { get; private set; }

        /// <summary>
        /// Prix cession corrigé TFCTC L.009
        /// </summary>
        public BaseImposableSurPrixAcquisition TFCTCBaseImposableSurPrixAcquisition { get; private set; }

        /// <summary>
        /// Prix cession corrigé TFCTC L.022
        /// </summary>
        public BaseImposableSurPrixAcquisitionActualise TFCTCBaseImposableSurPrixAcquisitionActualise { get; private set; }

        /// <summary>
        /// Taxe Due L.005
        /// </summary>
        public TaxeDue TFCTCTaxeDue { get; private set; }

        /// <summary>
        /// Ligne 050
        /// </summary>
        public BaseImposableL050 TCTNRCBaseImposableL050 { get; private set; }

        /// <summary>
        /// Second TCTNRC base, built from the net base and the L050 base in ComputeTCTNRC.
        /// </summary>
        public BaseImposableL052 TCTNRCBaseImposableL052 { get; private set; }

        /// <summary>
        /// TCTNRC net base, built from the gross base and the reduction amount; it feeds both L050
        /// and L052.
        /// </summary>
        public BaseImposableNette TCTNRCBaseImposableNette { get; private set; }

        /// <summary>
        /// TCTNRC gross base, built from the updated land acquisition price and the corrected sale
        /// price.
        /// </summary>
        public BaseTaxableBrute TCTNRCBaseTaxableBrute { get; private set; }

        /// <summary>
        /// TCTNRC reduction amount, built from the gross base and the reduction rate.
        /// </summary>
        public MontantReduction TCTNRCMontantReduction { get; private set; }

        /// <summary>
        /// TCTNRC corrected sale price, the first link of the TCTNRC chain.
        /// </summary>
        public Resultats.TCTNRC.PrixCessionCorrige TCTNRCPrixCessionCorrige { get; private set; }

        /// <summary>
        /// TCTNRC reduction rate, built from the number of elapsed years and a multiplier constant.
        /// </summary>
        public TauxReduction TCTNRCTauxReduction { get; private set; }

        /// <summary>
        /// TCTNRC tax on the L050 base at the tranche A rate.
        /// </summary>
        public TaxeL051 TCTNRCTaxeL051 { get; private set; }

        /// <summary>
        /// TCTNRC tax on the L052 base at the tranche B rate.
        /// </summary>
        public TaxeL053 TCTNRCTaxeL053 { get; private set; }

        /// <summary>
        /// TCTNRC total tax, built from the two tranche taxes L051 and L053.
        /// </summary>
        public TaxeTotaleDue TCTNRCTaxeTotaleDue { get; private set; }

        /// <summary>
        /// Calcul des fractions globales
        /// </summary>
        /// <param name="constantes"></param>
        public void ComputeFractions(IConstantes2048 constantes)
        {
            // Each fraction computes itself in place; the same fraction objects are later passed
            // to PviGlobale and PviGlobalePS, so this method has to run before the net-gain steps.
            foreach (var fraction in _arguments.Fractions)
            {
                // Uses the constants passed to this method, not the set held by the constructor;
                // the two can differ if the caller passes another instance.
                fraction.Calculer(constantes);
                // An invalid fraction does not stop the loop; its errors are added and the next
                // fraction is still computed.
                if (!fraction.IsValid)
                    _erreurs.AddRange(fraction.Erreurs);
            }
        }

        /// <summary>
        /// Calcul de la plus-value imposable
        /// </summary>
        public void ComputePlusValueNetteImposable()
        {
            // Exonération sur la plus-value globale
            if (_constantes.ExonerationPlusValueGlobaleEnabled)
            {
                // The second argument is a flag, true only when the L47 exceptional abatement rate
                // is configured, i.e. different from the decimal.MinValue sentinel.
                PviGlobale = new PviGlobale(_arguments.Fractions, _constantes.TauxAbattementExceptionnelL47 != decimal.MinValue);
                // Errors are collected but the chain goes on, so later results may be built on an
                // invalid PviGlobale.
                if (!PviGlobale.IsValid)
                    _erreurs.AddRange(PviGlobale.Erreurs);

                // First reduction step of the chain: the gross gain and the L45 exemption argument
                // give the net taxable gain.
                PlusValueNetteImposableGlobale = new PlusValueNetteImposableGlobale(PviGlobale, _arguments.ExonerationPlusValueL45Globale);
                if (!PlusValueNetteImposableGlobale.IsValid)
                    _erreurs.AddRange(PlusValueNetteImposableGlobale.Erreurs);

                // Picks the configured global rate unless it holds the sentinel. Example: constant
                // decimal.MinValue and argument 0.10 gives 0.10; constant 0.25 gives 0.25 whatever
                // the argument says.
                var tauxAbattementExceptionnelGlobal = _constantes.TauxAbattementExceptionnelGlobal != decimal.MinValue
                    ? _constantes.TauxAbattementExceptionnelGlobal
                    : _arguments.TauxAbattementExceptionnel;

                // The inactive flag from the arguments travels with the net gain and the chosen
                // rate, so this result receives everything it needs to decide whether an
                // exceptional abatement applies.
                AbattementExceptionnelSurPlusValueNetteImposableGlobale = new AbattementExceptionnelSurPlusValueNetteImposableGlobale(
                    _arguments.AbattementExceptionnelSurPlusValueNetteImposableInactif, PlusValueNetteImposableGlobale, tauxAbattementExceptionnelGlobal);
                if (!AbattementExceptionnelSurPlusValueNetteImposableGlobale.IsValid)
                    _erreurs.AddRange(AbattementExceptionnelSurPlusValueNetteImposableGlobale.Erreurs);

                // Combines the net taxable gain with the abatement just computed; both must be
                // built first, which fixes the order of these statements.
                NetteImposableApresAbattementExceptionnelGlobal = new NetteImposableApresAbattementExceptionnelGlobal(
                    PlusValueNetteImposableGlobale, AbattementExceptionnelSurPlusValueNetteImposableGlobale);
                if (!NetteImposableApresAbattementExceptionnelGlobal.IsValid)
                    _erreurs.AddRange(NetteImposableApresAbattementExceptionnelGlobal.Erreurs);

                // Last step of the exempted path: the L49 exemption is applied to the
                // post-abatement amount, and the result is the PviGlobaleNette read by the
                // quote-part, tax, levy and surtax methods.
                PviGlobaleNette = new PviGlobaleNette(NetteImposableApresAbattementExceptionnelGlobal, _arguments.ExonerationPlusValueL49Globale);
                if (!PviGlobaleNette.IsValid)
                    _erreurs.AddRange(PviGlobaleNette.Erreurs);
            }
            // sans exonération sur la plus-value global
            else
            {
                // Same gross gain as in the exempted path; in this branch the intermediate net,
                // abatement and post-abatement properties are left unassigned, null on a fresh
                // instance.
                PviGlobale = new PviGlobale(_arguments.Fractions, _constantes.TauxAbattementExceptionnelL47 != decimal.MinValue);
                if (!PviGlobale.IsValid)
                    _erreurs.AddRange(PviGlobale.Erreurs);

                // Without the global exemption the fixed abatement argument is applied straight to
                // the gross gain, using a second PviGlobaleNette constructor that takes
                // PviGlobale.
                PviGlobaleNette = new PviGlobaleNette(PviGlobale, _arguments.AbattementFixe);
                if (!PviGlobaleNette.IsValid)
                    _erreurs.AddRange(PviGlobaleNette.Erreurs);
            }
        }
        /// <summary>
        /// Calcul de la plus-value imposable pour la quote-part des prelevements sociaux
        /// </summary>
        public void ComputePlusValueNetteImposablePS()
        {
            // Built before the branch because both the exempted and the plain path start from it;
            // the flag tracks whether the L97 rate is configured rather than the L47 one.
            PviGlobalePS = new PviGlobalePS(_arguments.Fractions, _constantes.TauxAbattementExceptionnelL97 != decimal.MinValue);
            if (!PviGlobalePS.IsValid)
                _erreurs.AddRange(PviGlobalePS.Erreurs);

            // Exonération sur la plus-value globale
            if (_constantes.ExonerationPlusValueGlobalePSEnabled)
            {
                // Mirrors the general chain, but with the PS gross gain and the L95 exemption
                // argument.
                PlusValueNetteImposableGlobalePS = new PlusValueNetteImposableGlobalePS(PviGlobalePS, _arguments.ExonerationPlusValueL95GlobalePS);
                if (!PlusValueNetteImposableGlobalePS.IsValid)
                    _erreurs.AddRange(PlusValueNetteImposableGlobalePS.Erreurs);

                // Same sentinel fallback as the general path, but on the PS global rate; both
                // paths fall back to the same argument rate TauxAbattementExceptionnel.
                var tauxAbattementExceptionnelGlobalPS = _constantes.TauxAbattementExceptionnelGlobalPS != decimal.MinValue
                    ? _constantes.TauxAbattementExceptionnelGlobalPS
                    : _arguments.TauxAbattementExceptionnel;

                // The inactive flag shared with the general path also decides the PS abatement, so
                // one argument controls both chains.
                AbattementExceptionnelSurPlusValueNetteImposableGlobalePS = new AbattementExceptionnelSurPlusValueNetteImposableGlobalePS(
                    _arguments.AbattementExceptionnelSurPlusValueNetteImposableInactif, PlusValueNetteImposableGlobalePS, tauxAbattementExceptionnelGlobalPS);
                if (!AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.IsValid)
                    _erreurs.AddRange(AbattementExceptionnelSurPlusValueNetteImposableGlobalePS.Erreurs);

                // Needs the PS net gain and PS abatement built just above.
                NetteImposableApresAbattementExceptionnelGlobalPS = new NetteImposableApresAbattementExceptionnelGlobalPS(
                    PlusValueNetteImposableGlobalePS, AbattementExceptionnelSurPlusValueNetteImposableGlobalePS);
                if (!NetteImposableApresAbattementExceptionnelGlobalPS.IsValid)
                    _erreurs.AddRange(NetteImposableApresAbattementExceptionnelGlobalPS.Erreurs);

                // Stored as the general PviGlobaleNette type, built from the PS post-abatement
                // amount and the L99 exemption; ComputeQuoteParts and ComputePrelevementsSociaux
                // read it only when UseAssiettePSForPrelevementsSociaux is set.
                PviGlobaleNettePS = new PviGlobaleNette(NetteImposableApresAbattementExceptionnelGlobalPS, _arguments.ExonerationPlusValueL99GlobalePS);
                if (!PviGlobaleNettePS.IsValid)
                    _erreurs.AddRange(PviGlobaleNettePS.Erreurs);
            }
            // sans exonération sur la plus-value globale
            else
            {
                // With no PS exemption the same fixed abatement as the general path is applied to
                // the PS gross gain.
                PviGlobaleNettePS = new PviGlobaleNette(PviGlobalePS, _arguments.AbattementFixe);
                if (!PviGlobaleNettePS.IsValid)
                    _erreurs.AddRange(PviGlobaleNettePS.Erreurs);
            }
        }
        /// <summary>
        /// Calcul de la plus-value imposable des sociétés étrangères
        /// </summary>
        public void ComputePVISocieteEtrangere()
        {
            // Corrected sale price from the price and the buyer and seller costs; it is shared by
            // all five taxable-gain results below.
            SocieteEtrangerePrixCessionCorrige = new Resultats.SocieteEtrangere.PrixCessionCorrige(
                _arguments.SocietePrixCession, _arguments.SocieteFraisCessionAcquereur, _arguments.SocieteFraisCessionVendeur);
            if (!SocieteEtrangerePrixCessionCorrige.IsValid)
                _erreurs.AddRange(SocieteEtrangerePrixCessionCorrige.Erreurs);

            // Corrected acquisition price from the price, acquisition costs, construction spending
            // and price correction, also shared by the five results below.
            SocieteEtrangerePrixAcquisitionCorrige = new PrixAcquisitionCorrige(
                _arguments.SocietePrixAcquisition, _arguments.SocieteFraisAcquisition,
                _arguments.SocieteDepensesConstruction, _arguments.SocieteCorrectionPrixAcquisition);
            if (!SocieteEtrangerePrixAcquisitionCorrige.IsValid)
                _erreurs.AddRange(SocieteEtrangerePrixAcquisitionCorrige.Erreurs);

            // Full taxable gain with the shares of all four cases D, DA, E and C passed together.
            SocieteEtrangerePvi = new PlusValueImposable(
                SocieteEtrangerePrixCessionCorrige, SocieteEtrangerePrixAcquisitionCorrige,
                _arguments.PartsDegageesCaseD, _arguments.PartsDegageesCaseDA, _arguments.PartsDegageesCaseE, _arguments.PartsDegageesCaseC,
                _constantes.ligne61_2Vide);
            if (!SocieteEtrangerePvi.IsValid)
                _erreurs.AddRange(SocieteEtrangerePvi.Erreurs);

            // Single-case variants pass null for the other three cases, so each gives the part
            // tied to one case. This DA result feeds the L62_A and L62_B taxes.
            SocieteEtrangerePvi_CaseDA = new PlusValueImposable(
                SocieteEtrangerePrixCessionCorrige, SocieteEtrangerePrixAcquisitionCorrige,
                null, _arguments.PartsDegageesCaseDA, null, null,
                _constantes.ligne61_2Vide);
            if (!SocieteEtrangerePvi_CaseDA.IsValid)
                _erreurs.AddRange(SocieteEtrangerePvi_CaseDA.Erreurs);

            // Case D only; feeds the L62_B and L62_C taxes.
            SocieteEtrangerePvi_CaseD = new PlusValueImposable(
                SocieteEtrangerePrixCessionCorrige, SocieteEtrangerePrixAcquisitionCorrige,
                _arguments.PartsDegageesCaseD, null, null, null,
                _constantes.ligne61_2Vide);
            if (!SocieteEtrangerePvi_CaseD.IsValid)
                _erreurs.AddRange(SocieteEtrangerePvi_CaseD.Erreurs);

            // Case E only; feeds the L62_C tax.
            SocieteEtrangerePvi_CaseE = new PlusValueImposable(
                SocieteEtrangerePrixCessionCorrige, SocieteEtrangerePrixAcquisitionCorrige,
                null, null, _arguments.PartsDegageesCaseE, null,
                _constantes.ligne61_2Vide);
            if (!SocieteEtrangerePvi_CaseE.IsValid)
                _erreurs.AddRange(SocieteEtrangerePvi_CaseE.Erreurs);

            // Case C only; feeds the L62_A tax.
            SocieteEtrangerePvi_CaseC = new PlusValueImposable(
                SocieteEtrangerePrixCessionCorrige, SocieteEtrangerePrixAcquisitionCorrige,
                null, null, null, _arguments.PartsDegageesCaseC,
                _constantes.ligne61_2Vide);
            if (!SocieteEtrangerePvi_CaseC.IsValid)
                _erreurs.AddRange(SocieteEtrangerePvi_CaseC.Erreurs);
        }

        /// <summary>
        /// Calcul des quotes-parts des associées
        /// </summary>
        public void ComputeQuoteParts()
        {
            // Each case share applies that case's share argument to the net gain for the same
            // seller; PviGlobaleNette must already be set by ComputePlusValueNetteImposable.
            QuotePartCaseA = new QuotePartAssociesCaseA(_arguments.Cedant, PviGlobaleNette, _arguments.PartsDegageesCaseA);
            if (!QuotePartCaseA.IsValid)
                _erreurs.AddRange(QuotePartCaseA.Erreurs);

            // Case B share, read later by the L61 tax and the social levies.
            QuotePartCaseB = new QuotePartAssociesCaseB(_arguments.Cedant, PviGlobaleNette, _arguments.PartsDegageesCaseB);
            if (!QuotePartCaseB.IsValid)
                _erreurs.AddRange(QuotePartCaseB.Erreurs);

            // Case C share, read later by the L62_A tax and the social levies.
            QuotePartCaseC = new QuotePartAssociesCaseC(_arguments.Cedant, PviGlobaleNette, _arguments.PartsDegageesCaseC);
            if (!QuotePartCaseC.IsValid)
                _erreurs.AddRange(QuotePartCaseC.Erreurs);

            // Case CA share, read later by the L62_C tax and the social levies.
            QuotePartCaseCA = new QuotePartAssociesCaseCA(_arguments.Cedant, PviGlobaleNette, _arguments.PartsDegageesCaseCA);
            if (!QuotePartCaseCA.IsValid)
                _erreurs.AddRange(QuotePartCaseCA.Erreurs);

            // The total takes the four case shares built above, so it must come after them; it is
            // the share used by the surtax.
            QuotePartTotale = new QuotePartAssociesTotale(
                QuotePartCaseA, QuotePartCaseB, QuotePartCaseC, QuotePartCaseCA, _constantes.ligne61_2Vide);
            if (!QuotePartTotale.IsValid)
                _erreurs.AddRange(QuotePartTotale.Erreurs);

            // Computes QP for prelevements sociaux
            if (_constantes.UseAssiettePSForPrelevementsSociaux)
            {
                // Same four shares rebuilt on the PS net gain. Requires
                // ComputePlusValueNetteImposablePS to have run; when the flag is off, the _PS
                // properties stay unset.
                QuotePartCaseA_PS = new QuotePartAssociesCaseA(_arguments.Cedant, PviGlobaleNettePS, _arguments.PartsDegageesCaseA);
                if (!QuotePartCaseA_PS.IsValid)
                    _erreurs.AddRange(QuotePartCaseA_PS.Erreurs);

                // PS counterpart of the case B share, read by the levies when the PS base is in
                // use.
                QuotePartCaseB_PS = new QuotePartAssociesCaseB(_arguments.Cedant, PviGlobaleNettePS, _arguments.PartsDegageesCaseB);
                if (!QuotePartCaseB_PS.IsValid)
                    _erreurs.AddRange(QuotePartCaseB_PS.Erreurs);

                // PS counterpart of the case C share.
                QuotePartCaseC_PS = new QuotePartAssociesCaseC(_arguments.Cedant, PviGlobaleNettePS, _arguments.PartsDegageesCaseC);
                if (!QuotePartCaseC_PS.IsValid)
                    _erreurs.AddRange(QuotePartCaseC_PS.Erreurs);

                // PS counterpart of the case CA share.
                QuotePartCaseCA_PS = new QuotePartAssociesCaseCA(_arguments.Cedant, PviGlobaleNettePS, _arguments.PartsDegageesCaseCA);
                if (!QuotePartCaseCA_PS.IsValid)
                    _erreurs.AddRange(QuotePartCaseCA_PS.Erreurs);

                // PS total share, built from the four PS case shares in the same way as the
                // general total.
                QuotePartTotale_PS = new QuotePartAssociesTotale(
                    QuotePartCaseA_PS, QuotePartCaseB_PS, QuotePartCaseC_PS, QuotePartCaseCA_PS, _constantes.ligne61_2Vide);
                // Same flag as in ComputePrelevementsSociaux, so the PS shares exist exactly when
                // that method looks for them.
                if (!QuotePartTotale_PS.IsValid)
                    _erreurs.AddRange(QuotePartTotale_PS.Erreurs);
            }
        }

        /// <summary>
        /// Calcul de la liquidation des droits
        /// </summary>
        public void ComputeLiquidationDesDroits()
        {
            ImpotL61 = new MontantImpotsL61(_arguments.Cedant, PviGlobaleNette, QuotePartCaseA, QuotePartCaseB, _constantes);
            if (!ImpotL61.IsValid)
                _erreurs.AddRange(ImpotL61.Erreurs);

            ImpotL62_A = new MontantImpotsL62_A(
                _arguments.Cedant, PviGlobaleNette, QuotePartCaseC,
                _constantes, SocieteEtrangerePvi_CaseDA, _constantes.TauxCaseDA, _constantes.CaseDASurLigne62_1, SocieteEtrangerePvi_CaseC);
            if (!ImpotL62_A.IsValid)
                _erreurs.AddRange(ImpotL62_A.Erreurs);

            // L62_B is built only when the constants enable it; otherwise the property is not
            // reassigned and the checks below treat it as zero.
            if (_constantes.HasLigne62B)
            {
                ImpotL62_B = new MontantImpotsL62_B(
                    _arguments.Cedant, SocieteEtrangerePvi_CaseD, _constantes.TauxLigne62B, SocieteEtrangerePvi_CaseDA, _constantes.TauxCaseDA, _constantes.CaseDASurLigne62_1,
                    _constantes.ligne61_2Vide);
                if (!ImpotL62_B.IsValid)
                    _erreurs.AddRange(ImpotL62_B.Erreurs);
            }

            // L62_C is optional in the same way as L62_B.
            if (_constantes.HasLigne62C)
            {
                ImpotL62_C = new MontantImpotsL62_C(
                    _arguments.Cedant, PviGlobaleNette, SocieteEtrangerePvi_CaseE, QuotePartCaseCA, _constantes, SocieteEtrangerePvi_CaseD);
                if (!ImpotL62_C.IsValid)
                    _erreurs.AddRange(ImpotL62_C.Erreurs);
            }

            // L.87 maj 21.51502.1092 - 26/06/2012 pour ne pas coincer cette case lorsque tous les impôts sont à 0
            if (_arguments.AbattementForfaitForestier != null &&
                _arguments.AbattementForfaitForestier.Valeur > 0 &&
                ImpotL61.Valeur <= 0 &&
                ImpotL62_A.Valeur + (ImpotL62_B != null ? ImpotL62_B.Valeur : 0) + (ImpotL62_C != null ? ImpotL62_C.Valeur : 0) <= 0)
                _arguments.AbattementForfaitForestier.Valeur = 0;

            ImpotApresAbattement = new MontantImpotsApresAbattement(ImpotL61, ImpotL62_A, ImpotL62_B, ImpotL62_C, _arguments.AbattementForfaitForestier);
            if (!ImpotApresAbattement.IsValid)
                _erreurs.AddRange(ImpotApresAbattement.Erreurs);
        }

        /// <summary>
        /// Calcul des prélèvements sociaux
        /// </summary>
        public void ComputePrelevementsSociaux()
        {
            // Each base is typed by its interface so the general and PS results can be swapped in
            // by one flag.
            IPviGlobaleNette pviGlobaleNette;
            IQuotePartAssociesCaseA quotePartCaseA;
            IQuotePartAssociesCaseB quotePartCaseB;
            IQuotePartAssociesCaseC quotePartCaseC;
            IQuotePartAssociesCaseCA quotePartCaseCA;

            // When set, the levies use the PS net gain and PS shares; otherwise they reuse the
            // general ones built for income tax.
            if (_constantes.UseAssiettePSForPrelevementsSociaux)
            {
                pviGlobaleNette = PviGlobaleNettePS;
                quotePartCaseA = QuotePartCaseA_PS;
                quotePartCaseB = QuotePartCaseB_PS;
                quotePartCaseC = QuotePartCaseC_PS;
                quotePartCaseCA = QuotePartCaseCA_PS;
            }
            else
            {
                pviGlobaleNette = PviGlobaleNette;
                quotePartCaseA = QuotePartCaseA;
                quotePartCaseB = QuotePartCaseB;
                quotePartCaseC = QuotePartCaseC;
                quotePartCaseCA = QuotePartCaseCA;
            }

            // CSG, CRDS, social levy and the two additional contributions receive the same seller,
            // base and four shares, and differ by rate and flags; only CSG and CRDS receive the
            // CSG/CRDS exemption.
            Csg = new MontantCSG(_arguments.Cedant, pviGlobaleNette, quotePartCaseA, quotePartCaseB, quotePartCaseC, quotePartCaseCA,
                _constantes.TauxCSG, _constantes.EveryBody_paye_Ligne70_74, _arguments.ExonerationCSG_CRDS);
            // CRDS mirrors CSG with its own rate.
            Crds = new MontantCRDS(_arguments.Cedant, pviGlobaleNette, quotePartCaseA, quotePartCaseB, quotePartCaseC, quotePartCaseCA, 
                _constantes.TauxCRDS, _constantes.EveryBody_paye_Ligne70_74, _arguments.ExonerationCSG_CRDS);
            PrelevementSocial = new PrelevementSocial(_arguments.Cedant, pviGlobaleNette, quotePartCaseA, quotePartCaseB, quotePartCaseC, quotePartCaseCA, 
                _constantes.TauxPrelevementSocial, _constantes.EveryBody_paye_Ligne70_74);
            ContributionAdditionnelleL73 = new ContributionAdditionnelleL73(_arguments.Cedant, pviGlobaleNette, quotePartCaseA, quotePartCaseB, quotePartCaseC, quotePartCaseCA, 
                _constantes.TauxContributionAdditionnelleAuPrelevementSocialLigne73, _constantes.EveryBody_paye_Ligne70_74);
            ContributionAdditionnelleL74 = new ContributionAdditionnelleL74(_arguments.Cedant, pviGlobaleNette, quotePartCaseA, quotePartCaseB, quotePartCaseC, quotePartCaseCA,
                _constantes.TauxContributionAdditionnelleAuPrelevementSocialLigne74, _constantes.HasLigne74, _arguments.IsExonereRSA, _constantes.EveryBody_paye_Ligne70_74);

            // All five levies are built before any check, so errors are appended in a fixed order:
            // CSG, CRDS, social levy, L73, L74.
            if (!Csg.IsValid)
                _erreurs.AddRange(Csg.Erreurs);
            if (!Crds.IsValid)
                _erreurs.AddRange(Crds.Erreurs);
            if (!PrelevementSocial.IsValid)
                _erreurs.AddRange(PrelevementSocial.Erreurs);
            if (!ContributionAdditionnelleL73.IsValid)
                _erreurs.AddRange(ContributionAdditionnelleL73.Erreurs);
            if (!ContributionAdditionnelleL74.IsValid)
                _erreurs.AddRange(ContributionAdditionnelleL74.Erreurs);
        }

        /// <summary>
        /// Calcul de la surtaxe
        /// </summary>
        public void ComputeSurtaxe()
        {
            // The second calculation base receives the spouses flag, the exemption, net gain,
            // total share and the first base, and is then passed into the surtax itself.
            SurtaxeL80BaseCalcul2 = new SurtaxeL80BaseCalcul2(
                _arguments.CessionParDesConjoints, _arguments.SurtaxeL80Exoneree, _arguments.Cedant, PviGlobaleNette, QuotePartTotale, _arguments.SurtaxeL80BaseCalcul1);
            // Needs QuotePartTotale from ComputeQuoteParts and the general net gain; the
            // calculation mode comes from the constants.
            SurtaxeL80 = new SurtaxeL80(
                _arguments.SurtaxeL80Exoneree, _arguments.Cedant, _constantes.SurtaxeL80ModalitesCalcul, PviGlobaleNette, QuotePartTotale, _arguments.SurtaxeL80BaseCalcul1,
                SurtaxeL80BaseCalcul2);
            if (!SurtaxeL80.IsValid)
                _erreurs.AddRange(SurtaxeL80.Erreurs);
        }

        /// <summary>
        /// Calcul du total à payer
        /// </summary>
        public void ComputeTotalAPayer()
        {
            // Gathers the tax after abatement, the five levies and the surtax, plus the tax credit
            // argument, so every earlier liquidation, levy and surtax method must have run first.
            TotalAPayer = new TotalAPayer(
                ImpotApresAbattement, Csg, Crds, PrelevementSocial, ContributionAdditionnelleL73, ContributionAdditionnelleL74, SurtaxeL80,
                _arguments.CreditImpot);
            if (!TotalAPayer.IsValid)
                _erreurs.AddRange(TotalAPayer.Erreurs);
        }

        /// <summary>
        /// Calcul de la TFCTC
        /// </summary>
        public void ComputeTFCTC()
        {
            // The constants pick the calculation format; both paths write TFCTCPrixCessionCorrige,
            // TFCTCBaseImposable and TFCTCTaxeDue.
            if (_constantes.IsTFCTC_Format2009)
            {
                ComputeTFCTC_Oct2009();
            }
            else
            {
                ComputeTFCTC_Defaut();
            }
        }

        /// <summary>
        /// Default format: the base is taken from the corrected sale price only, and the two
        /// acquisition-based properties are not assigned.
        /// </summary>
        private void ComputeTFCTC_Defaut()
        {
            // Corrected sale price from the land price, buyer charges and seller costs.
            TFCTCPrixCessionCorrige = new Resultats.TFCTC.PrixCessionCorrige(_arguments.TFCTCPrixCessionTerrain, _arguments.TFCTCChargesAcquereur, _arguments.TFCTCFraisVendeur);
            if (!TFCTCPrixCessionCorrige.IsValid)
                _erreurs.AddRange(TFCTCPrixCessionCorrige.Erreurs);

            // This overload of BaseImposable takes only the corrected price.
            TFCTCBaseImposable = new BaseImposable(TFCTCPrixCessionCorrige);
            if (!TFCTCBaseImposable.IsValid)
                _erreurs.AddRange(TFCTCBaseImposable.Erreurs);

            // The tax due is derived only from the base just built.
            TFCTCTaxeDue = new TaxeDue(TFCTCBaseImposable);
            if (!TFCTCTaxeDue.IsValid)
                _erreurs.AddRange(TFCTCTaxeDue.Erreurs);
        }

        /// <summary>
        /// 2009 format: the base is built from two bases that relate the corrected price to the
        /// updated acquisition price, minus any partial exemption amount.
        /// </summary>
        private void ComputeTFCTC_Oct2009()
        {
            // Same corrected sale price as in the default path.
            TFCTCPrixCessionCorrige = new Resultats.TFCTC.PrixCessionCorrige(_arguments.TFCTCPrixCessionTerrain, _arguments.TFCTCChargesAcquereur, _arguments.TFCTCFraisVendeur);
            if (!TFCTCPrixCessionCorrige.IsValid)
                _erreurs.AddRange(TFCTCPrixCessionCorrige.Erreurs);

            // Both acquisition-based bases receive the same updated acquisition price, corrected
            // price and partial-exemption amount.
            TFCTCBaseImposableSurPrixAcquisitionActualise = new BaseImposableSurPrixAcquisitionActualise(
                _arguments.TFCTCPrixAcquisitionTerrainActualise, TFCTCPrixCessionCorrige, _arguments.TFCTCMontantExoPartielle);
            if (!TFCTCBaseImposableSurPrixAcquisitionActualise.IsValid)
                _erreurs.AddRange(TFCTCBaseImposableSurPrixAcquisitionActualise.Erreurs);

            // Second base built with the same three inputs as the one above, under its own class.
            TFCTCBaseImposableSurPrixAcquisition = new BaseImposableSurPrixAcquisition(
                _arguments.TFCTCPrixAcquisitionTerrainActualise, TFCTCPrixCessionCorrige, _arguments.TFCTCMontantExoPartielle);
            if (!TFCTCBaseImposableSurPrixAcquisition.IsValid)
                _erreurs.AddRange(TFCTCBaseImposableSurPrixAcquisition.Erreurs);

            // This overload combines the two acquisition-based bases, so both must exist before
            // this line.
            TFCTCBaseImposable = new BaseImposable(TFCTCBaseImposableSurPrixAcquisition, TFCTCBaseImposableSurPrixAcquisitionActualise);
            if (!TFCTCBaseImposable.IsValid)
                _erreurs.AddRange(TFCTCBaseImposable.Erreurs);

            // Tax due is derived from the base in the same way as the default path.
            TFCTCTaxeDue = new TaxeDue(TFCTCBaseImposable);
            if (!TFCTCTaxeDue.IsValid)
                _erreurs.AddRange(TFCTCTaxeDue.Erreurs);
        }

        /// <summary>
        /// Calcul de la TCNRC
        /// </summary>
        public void ComputeTCTNRC()
        {
            // Start of a strictly ordered chain where each result feeds the next; errors do not
            // interrupt it.
            TCTNRCPrixCessionCorrige = new Resultats.TCTNRC.PrixCessionCorrige(
                _arguments.TCTNRCPrixCessionTerrain, _arguments.TCTNRCChargesAcquereur, _arguments.TCTNRCFraisVendeur);
            if (!TCTNRCPrixCessionCorrige.IsValid)
                _erreurs.AddRange(TCTNRCPrixCessionCorrige.Erreurs);

            // Gross base compares the updated acquisition price with the corrected sale price.
            TCTNRCBaseTaxableBrute = new BaseTaxableBrute(_arguments.TCTNRCPrixAcquisitionTerrainActualise, TCTNRCPrixCessionCorrige);
            if (!TCTNRCBaseTaxableBrute.IsValid)
                _erreurs.AddRange(TCTNRCBaseTaxableBrute.Erreurs);

            // Rate depends only on the years elapsed and a multiplier constant, not on any price.
            TCTNRCTauxReduction = new TauxReduction(_arguments.TCTNRCNombreAnneesEcoulees, _constantes.TCTNRC_AbattementTauxMultiplicateur);
            if (!TCTNRCTauxReduction.IsValid)
                _erreurs.AddRange(TCTNRCTauxReduction.Erreurs);

            // Reduction amount combines the gross base with the rate just computed.
            TCTNRCMontantReduction = new MontantReduction(TCTNRCBaseTaxableBrute, TCTNRCTauxReduction);
            if (!TCTNRCMontantReduction.IsValid)
                _erreurs.AddRange(TCTNRCMontantReduction.Erreurs);

            // Net base is built from the gross base and the reduction; it feeds both tranches.
            TCTNRCBaseImposableNette = new BaseImposableNette(TCTNRCBaseTaxableBrute, TCTNRCMontantReduction);
            if (!TCTNRCBaseImposableNette.IsValid)
                _erreurs.AddRange(TCTNRCBaseImposableNette.Erreurs);

            // Tranche A base takes the net base together with the corrected price, the updated
            // acquisition price and the tranche A floor and ceiling.
            TCTNRCBaseImposableL050 = new BaseImposableL050(
                TCTNRCPrixCessionCorrige, TCTNRCBaseImposableNette, _arguments.TCTNRCPrixAcquisitionTerrainActualise,
                _constantes.TCTNRC_PlancherTrancheA, _constantes.TCTNRC_PlafondTrancheA);
            if (!TCTNRCBaseImposableL050.IsValid)
                _erreurs.AddRange(TCTNRCBaseImposableL050.Erreurs);

            // Tax on tranche A at its own rate.
            TCTNRCTaxeL051 = new TaxeL051(TCTNRCBaseImposableL050, _constantes.TCTNRC_TauxTrancheA);
            if (!TCTNRCTaxeL051.IsValid)
                _erreurs.AddRange(TCTNRCTaxeL051.Erreurs);

            // Tranche B base is built from the net base and the tranche A base, so L050 must be
            // computed first.
            TCTNRCBaseImposableL052 = new BaseImposableL052(TCTNRCBaseImposableNette, TCTNRCBaseImposableL050);
            if (!TCTNRCBaseImposableL052.IsValid)
                _erreurs.AddRange(TCTNRCBaseImposableL052.Erreurs);

            // Tax on tranche B at its own rate.
            TCTNRCTaxeL053 = new TaxeL053(TCTNRCBaseImposableL052, _constantes.TCTNRC_TauxTrancheB);
            if (!TCTNRCTaxeL053.IsValid)
                _erreurs.AddRange(TCTNRCTaxeL053.Erreurs);

            // Total tax due combines the two tranche taxes.
            TCTNRCTaxeTotaleDue = new TaxeTotaleDue(TCTNRCTaxeL051, TCTNRCTaxeL053);
            if (!TCTNRCTaxeTotaleDue.IsValid)
                _erreurs.AddRange(TCTNRCTaxeTotaleDue.Erreurs);
        }
    }
}
