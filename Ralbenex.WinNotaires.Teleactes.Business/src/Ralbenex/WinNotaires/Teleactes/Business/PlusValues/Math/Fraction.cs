/*
 * Builds the result figures of a plus-value calculation from the sale and purchase amounts,
 * charges, costs and holding-period inputs given to the constructor. The constructor bundles these
 * into a FractionArguments2048 and calls Calculer at once. Calculer builds a fresh
 * FractionResultats2048 from the arguments, the constants and the shared error list, then runs its
 * Compute steps in a fixed order. A second series of PS steps runs only when the constants enable
 * it.
 */
using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Arguments;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public class Fraction
    {
        public FractionArguments2048 Arguments { get; set; }
        public FractionResultats2048 Resultats { get; private set; }

        /// <summary>
        /// Handed by reference to the results object on each Calculer run; replacing it through the
        /// setter means the next run passes the new list instead.
        /// </summary>
        public List<string> Erreurs { get; set; }

        /// <summary>
        /// Reads Count directly, so assigning null to Erreurs makes this property throw.
        /// </summary>
        public bool IsValid { get { return Erreurs.Count == 0; } }

        public Fraction(IConstantes2048 constantes, PrixCession prixCession, ChargesCessionAcquereur chargesCessionAcquereur,
            FraisCessionVendeur fraisCessionVendeur, PrixAcquisition prixAcquisition, ChargesAcquisition chargesAcquisition,
            FraisAcquisitionATitreGratuit fraisATitreGratuit, FraisAcquisitionATitreOnereux fraisATitreOnereux,
            DepensesConstruction depensesConstruction, FraisVoirie fraisVoirie,
            NombreAnneesDetentionApresLa5emeAnnee nombreAnneesDetention, ExonerationPlusValue exonerationPlusValue,
            NombreAnneesDetentionApresLa5emeAnneePS nombreAnneesDetentionPS, ExonerationPlusValuePS exonerationPlusValuePS)
        {
            Erreurs = new List<string>();
            Arguments = new FractionArguments2048
                         {
                             PrixCession = prixCession,
                             ChargesCessionAcquereur = chargesCessionAcquereur,
                             FraisCessionVendeur = fraisCessionVendeur,
                             PrixAcquisition = prixAcquisition,
                             ChargesAcquisition = chargesAcquisition,
                             FraisAcquisitionATitreGratuit = fraisATitreGratuit,
                             FraisAcquisitionATitreOnereux = fraisATitreOnereux,
                             DepensesConstruction = depensesConstruction,
                             FraisVoirie = fraisVoirie,
                             NombreAnneesDetentionApresLa5emeAnnee = nombreAnneesDetention,
                             ExonerationPlusValue = exonerationPlusValue,
                             NombreAnneesDetentionApresLa5emeAnneePS = nombreAnneesDetentionPS,
                             ExonerationPlusValuePS = exonerationPlusValuePS
                         };

            // A new Fraction therefore already holds results and errors without a separate call.
            Calculer(constantes);
        }

        /// <summary>
        /// Can be called again after changing Arguments or with other constants; each call replaces
        /// Resultats with a new object rather than updating the old one.
        /// </summary>
        public void Calculer(IConstantes2048 constantes)
        {
            Resultats = new FractionResultats2048(Arguments, constantes, this.Erreurs);
            // Drops entries left by an earlier run; since the same list instance was just handed
            // to the results object, that object sees it emptied too.
            this.Erreurs.Clear();
            // Each step acts on the same Resultats object, always in this sequence.
            Resultats.ComputePrixCessionCorrige();
            Resultats.ComputePrixAcquisitionCorrige();
            Resultats.ComputePlusValueBrute();
            Resultats.ComputeTauxReduction();
            Resultats.ComputeMontantReduction();
            Resultats.ComputePlusValueImposable();
            Resultats.ComputePlusValueNetteImposable();
            Resultats.ComputeAbattementExceptionnelSurPlusValueNetteImposable();
            Resultats.ComputeNetteImposableApresAbattementExceptionnel();
            // When the flag is false, the PS steps are skipped and their figures stay as the fresh
            // object left them.
            if (constantes.UseAssiettePSForPrelevementsSociaux)
            {
                Resultats.ComputeTauxReductionPS();
                Resultats.ComputeMontantReductionPS();
                Resultats.ComputePlusValueImposablePS();
                Resultats.ComputePlusValueNetteImposablePS();
                Resultats.ComputeAbattementExceptionnelSurPlusValueNetteImposablePS();
                Resultats.ComputeNetteImposableApresAbattementExceptionnelPS();
            }
        }
    }
}
