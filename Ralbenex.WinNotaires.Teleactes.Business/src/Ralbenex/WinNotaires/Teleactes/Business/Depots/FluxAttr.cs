/*
 * Builds an XML-serializable flux object from a label and a sale-deed deposit, and validates it by
 * named ruleset. CreateFlux is the entry point: it copies the deposit's user and nested deed data
 * into the properties and gathers every filled-in CDC transfer from the deposit, its plus-value
 * entries and its mortgage inscriptions into one list. Validate hands the whole object to
 * ValidItem. That call walks the attribute validators on each property and runs the SelfValidation
 * methods tagged with the requested ruleset.
 */
using System;
using System.ComponentModel;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using System.Xml.Serialization;

using Ralbenex.WinNotaires.Teleactes.Common.Depot;

using CommonsObjects = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;


namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Serialized with "flux" as the root element name. HasSelfValidation is what makes the
    /// validation framework look for the SelfValidation-tagged private methods below.
    /// </summary>
    [Serializable()]
    [HasSelfValidation()]
    [XmlRoot(ElementName = "flux", IsNullable = false)]
    public class FluxAttr
    {
        #region Champs
        private CommonsObjects.Label.LabelType mLabel;
        private CommonsObjects.Usager.Usager mUsager;
        /// <summary>
        /// Holds the transfers gathered by ExtraireVirements. The list is built once at creation
        /// and does not follow later changes to the deposit.
        /// </summary>
        private CollVirements mVirement;

        /// <summary>
        /// The deposit object is referenced in two places: mActeVente and mDepotActeVente both
        /// point to the same instance that CreateFlux receives.
        /// </summary>
        private DepotActeDeVente mDepotActeDeVente;
        private ActeVente mActeVente;
        private DepotActeVente mDepotActeVente;
        #endregion

        #region Proprietes
        /// <summary>
        /// Each ObjectValidator attribute applies the nested object's own rules, but only when that
        /// ruleset name is the one passed to Validate.
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CommonsObjects.Label.LabelType Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CommonsObjects.Usager.Usager Usager
        {
            get { return mUsager; }
            set { mUsager = value; }
        }

        /// <summary>
        /// Checks each VirementCDC in the list under the named ruleset. RulesetRegul2009 has no
        /// attribute here, so the transfers are not checked under that ruleset.
        /// </summary>
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidator(typeof(CommonsObjects.VirementCDC.VirementCDC), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CollVirements Virements
        {
            get { return mVirement; }
            set { mVirement = value; }
        }

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public DepotActeDeVente DepotActeDeVente
        {
            get { return mDepotActeDeVente; }
            set { mDepotActeDeVente = value; }
        }

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public ActeVente ActeVente
        {
            get { return mActeVente; }
            set { mActeVente = value; }
        }

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [ObjectValidator("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidator("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public DepotActeVente DepotActeVente
        {
            get { return mDepotActeVente; }
            set { mDepotActeVente = value; }
        }

        #endregion

        #region Constructeur(s)

        #endregion

        #region Méthodes Publiques Statiques
        /// <summary>
        /// The deposit is checked before the label, so when both are null the caller gets the
        /// deposit message.
        /// </summary>
        public static FluxAttr CreateFlux(CommonsObjects.Label.LabelType label, DepotActeVente depotActeVente)
        {
            if (depotActeVente == null)
                throw (new ApplicationException("Impossible de trouver les informations du dépôt de l'acte de vente"));

            if (label == null)
                throw (new ApplicationException("Impossible de trouver les informations du label"));

            FluxAttr oFlux = new FluxAttr();

            oFlux.Label = label;
            // The property assignments do not check the deposit's inner objects, so a null Usager
            // or DepotActeDeVente is copied as null. ExtraireVirements, by contrast, dereferences
            // VirementCDC, PlusValues and Inscriptions directly.
            oFlux.Usager = depotActeVente.Usager;
            oFlux.Virements = ExtraireVirements(depotActeVente);
            oFlux.DepotActeDeVente = depotActeVente.DepotActeDeVente;
            // The same deposit instance is stored as both ActeVente and DepotActeVente, which
            // compiles because DepotActeVente is assignable to ActeVente. Either property
            // therefore sees changes made through the other.
            oFlux.ActeVente = depotActeVente;
            oFlux.DepotActeVente = depotActeVente;

            return (oFlux);
        }
        #endregion

        #region Méthodes Publiques
        #endregion

        #region Méthodes Privées
        /// <summary>
        /// Collects transfers in a fixed order: the deposit's own first, then one per plus-value
        /// entry, then one per inscription. Example: a filled deposit transfer, two plus-values of
        /// which one is still at defaults, and one filled inscription give three entries in that
        /// order.
        /// </summary>
        private static CollVirements ExtraireVirements(DepotActeVente depotActeVente)
        {
            CollVirements cV = new CollVirements();

            // A transfer still at its default values is treated as not entered and is left out of
            // the list.
            if (depotActeVente.VirementCDC.HasDefaultValues == false)
                cV.Add(depotActeVente.VirementCDC);

            // Every PlusValues item must carry a non-null VirementCDC, or the HasDefaultValues
            // check throws.
            foreach (Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo PlusValues in depotActeVente.PlusValues)
                if (PlusValues.VirementCDC.HasDefaultValues == false)
                    cV.Add(PlusValues.VirementCDC);

            // The same filter applies to each mortgage inscription's transfer.
            foreach (Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire Inscription in depotActeVente.Inscriptions)
                if (Inscription.VirementCDC.HasDefaultValues == false)
                    cV.Add(Inscription.VirementCDC);

            return (cV);
        }
        #endregion

        #region Validation
        /// <summary>
        /// Returns the result of ValidItem.IsValidObject for the given ruleset name. The name must
        /// match one used in the attributes, and errorList receives whatever messages that call
        /// writes.
        /// </summary>
        public bool Validate(string ruleset, ref string errorList)
        {
            return ValidItem.IsValidObject(this, ruleset, ref errorList);
        }

        /// <summary>
        /// Runs only under Ruleset2007. Ruleset2009 and RulesetRegul2009 have no self-validation
        /// method, so under those only the property attribute validators apply.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2007")]
        private void Validate2007(ValidationResults results)
        {
            //Valide pour plusieurs version
            ValidateCommon(results);
        }

        [SelfValidation(Ruleset = "Ruleset2008")]
        private void Validate2008(ValidationResults results)
        {
            //Valide pour plusieurs version
            ValidateCommon(results);
        }

        /// <summary>
        /// The simulation rulesets add no object-level checks, so only the property validators run
        /// under them.
        /// </summary>
        [SelfValidation(Ruleset = "RulesetSimulation2007")]
        private void Validate2007Simulation(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset = "RulesetSimulation2008")]
        private void Validate2008Simulation(ValidationResults results)
        {
        }

        [SelfValidation(Ruleset = "RulesetSimulation2009")]
        private void Validate2009Simulation(ValidationResults results)
        {
        }

        /// <summary>
        /// Shared by the 2007 and 2008 rulesets. It currently adds no results, so rules put here
        /// apply to both at once.
        /// </summary>
        private void ValidateCommon(ValidationResults results)
        {
        }
        #endregion

        /// <summary>
        /// A BindingList of CDC transfers, so UI bindings get change notifications when items are
        /// added or replaced.
        /// </summary>
        public class CollVirements : System.ComponentModel.BindingList<CommonsObjects.VirementCDC.VirementCDC>
        {
            /// <summary>
            /// Hides the base indexer with the same element type and forwards both get and set to
            /// it.
            /// </summary>
            public new CommonsObjects.VirementCDC.VirementCDC this[int index]
            {
                get { return base[index]; }
                set { base[index] = value; }
            }

            /// <summary>
            /// Compares element by element in order, so the same transfers in a different order are
            /// not equal. The cast is unconditional, so obj must be a non-null CollVirements.
            /// </summary>
            public override bool Equals(Object obj)
            {
                CollVirements coValidationComptableAttr = (CollVirements)obj;

                // A length mismatch ends the comparison early, before any element is compared.
                if (Count != coValidationComptableAttr.Count) return false;
                for (int i = 0; i < Count; i++)
                    if (!this[i].Equals(coValidationComptableAttr[i])) return false;

                return true;
            }

            /// <summary>
            /// Keeps the base hash rather than deriving one from the elements.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
    }
}
