/*
 * Gathers the data of one property sale deposit into a single object that serializes as the XML
 * root "flux" and can be checked against yearly rulesets, real or simulation. CreateFlux builds it
 * from a DepotActeVente and a label. It copies the user, the optional CSI exemption, the sale and
 * its collections, and collects every filled bank transfer through ExtraireVirements. Validate
 * hands the object to the shared validation routine under one ruleset name. The attributes on each
 * property carry validation into the child objects for that ruleset. The methods marked
 * SelfValidationAttribute add business checks, and the 2007 and 2008 rulesets both use
 * ValidateCommon.
 */
using System;
using System.Xml.Serialization;

using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Déclaration du flux depot
    /// </summary>
    [Serializable()]
    [HasSelfValidationAttribute]
    [XmlRoot("flux", IsNullable = false)]
    public class FluxDepot
    {
        /// <summary>
        /// Permet d'indiquer le nom, le chemin et l'emplacement du schéma XML
        /// </summary>
        [XmlAttribute(AttributeName = "schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string schemaLocation = "http://flux.teleactes.copernic.finances.gouv.fr/v2007 flux_v2007.xsd";

        /// <summary>
        /// Classe permettant d'indiquer les virements du dépôt
        /// </summary>
        public class CollVirements : System.ComponentModel.BindingList<VirementCDC>
        {
            /// <summary>
            /// le virement en cours
            /// </summary>
            public new VirementCDC this[int index]
            {
                // Forwards to the BindingList indexer. The new keyword hides the inherited indexer
                // but keeps the VirementCDC element type, so writes still go through the base
                // setter and raise the list's change notification.
                get { return base[index]; }
                set { base[index] = value; }
            }

            /// <summary>
            /// Comparateur de collections
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                // This is a direct cast, so an argument of another type throws
                // InvalidCastException. A null argument passes the cast and then throws when
                // other.Count is read on the next line.
                CollVirements other = (CollVirements)obj;

                // Lists of different lengths are unequal without looking at the elements. Two
                // empty lists skip the loop and compare equal.
                if (Count != other.Count) return false;

                for (int i = 0; i < Count; i++)
                {
                    // Each element is cast to ComparableType<VirementCDC> so that type's Equals
                    // decides the match, and the elements are compared position by position. For
                    // example, [A, B] against [B, A] is unequal unless A equals B.
                    if (!((ZalsaRen.Common.ComparableType<VirementCDC>)this[i]).Equals(other[i])) return false;
                }

                // Reached only when every position matched.
                return true;
            }

            /// <summary>
            /// Hashcode
            /// </summary>
            /// <returns>le hashcode</returns>
            public override int GetHashCode()
            {
                // The hash comes from the inherited implementation and does not read the elements,
                // so it does not follow the element-wise Equals above.
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Label du dépôt
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidatorAttribute("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public LabelType Label { get; set; }

        /// <summary>
        /// Usager
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidatorAttribute("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Usager Usager { get; set; }

        /// <summary>
        /// virements
        /// </summary>
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidatorAttribute(typeof(VirementCDC), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CollVirements Virements { get; set; }

        /// <summary>
        /// Exonération CSI
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public ExoCsi ExoCsi { get; set; }

        /// <summary>
        /// Depot
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidatorAttribute("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public DepotActeDeVente DepotActeDeVente { get; set; }

        /// <summary>
        /// Acte
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidatorAttribute("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public ActeVente ActeVente { get; set; }

        /// <summary>
        /// Acte
        /// </summary>
        [ObjectValidatorAttribute("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidatorAttribute("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidatorAttribute("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidatorAttribute("RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectValidatorAttribute("RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectValidatorAttribute("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public DepotActeVente DepotActeVente { get; set; }

        /// <summary>
        /// Synthèse des PVI
        /// </summary>
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidatorAttribute(typeof(SituationPvi), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        [NotNullValidator]
        public SituationPviCollection SynthesePVI { get; set; }

        /// <summary>
        /// PVI déclarations
        /// </summary>
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidatorAttribute(typeof(PlusValuesImmo), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        [NotNullValidator]
        public PlusValuesImmoCollection PviDeclarations { get; set; }

        /// <summary>
        /// Inscriptions hypothecaires
        /// </summary>
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidatorAttribute(typeof(InscriptionHypothecaire), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        [NotNullValidator]
        public InscriptionHypothecaireCollection Inscriptions { get; set; }

        /// <summary>
        /// Prorogations
        /// </summary>
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "RulesetSimulation2007", Ruleset = "RulesetSimulation2007")]
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "RulesetSimulation2008", Ruleset = "RulesetSimulation2008")]
        [ObjectCollectionValidatorAttribute(typeof(RequisitionHF), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        [NotNullValidator]
        public RequisitionHFCollection Prorogations { get; set; }

        /// <summary>
        /// Création du flux à partir des données du dépot
        /// </summary>
        /// <param name="label">label</param>
        /// <param name="depotActeVente">depot</param>
        /// <returns>le flux du depot</returns>
        public static FluxDepot CreateFlux(LabelType label, DepotActeVente depotActeVente)
        {
            // The deposit is checked before the label. When both are null, only the deposit
            // message is raised.
            if (depotActeVente == null)
                throw new ApplicationException("Impossible de trouver les informations du dépôt de l'acte de vente");

            if (label == null)
                throw new ApplicationException("Impossible de trouver les informations du label");

            // A fresh flux starts with every property null and only schemaLocation set, so each
            // value below comes from the deposit or the label.
            FluxDepot flux = new FluxDepot();

            flux.Label = label;
            flux.Usager = depotActeVente.Usager;
            // ExoCsi stays null unless the deposit is flagged exempt. Its validators are declared
            // only for the 2009 rulesets.
            if (depotActeVente.IsExoCsi)
                flux.ExoCsi = depotActeVente.ExoCsi;
            // Must run after the deposit null check, because ExtraireVirements reads the deposit's
            // own transfer, PlusValues and Inscriptions without guarding them.
            flux.Virements = ExtraireVirements(depotActeVente);
            flux.DepotActeDeVente = depotActeVente.DepotActeDeVente;
            // The same deposit object fills ActeVente here and DepotActeVente at the end, so both
            // properties refer to the same instance.
            flux.ActeVente = depotActeVente;
            flux.SynthesePVI = depotActeVente.SynthesePVI;
            // The flux was created a few lines above, so this test always finds null and always
            // creates an empty collection.
            if (flux.PviDeclarations == null) flux.PviDeclarations = new PlusValuesImmoCollection();
            // Only capital gains that are not fully exempt become declarations. For example, with
            // three entries where one has ExonerationTotal set, two are added. A null PlusValues
            // would throw here.
            foreach (PlusValuesImmo pvi in depotActeVente.PlusValues)
                if (!pvi.ExonerationTotal)
                    flux.PviDeclarations.Add(pvi);

            flux.Inscriptions = depotActeVente.Inscriptions;
            flux.Prorogations = depotActeVente.Prorogations;

            // ValidateCommon reads DepotActeVente.IsExoCsi. A flux built without this assignment
            // would fail there with a null reference instead of producing a validation message.
            flux.DepotActeVente = depotActeVente;
            return flux;
        }

        /// <summary>
        /// Builds the transfer list in a fixed order: the deposit's own transfer first, then the
        /// one on each capital gain in sequence, then the one on each mortgage inscription.
        /// Transfers still holding default values are skipped. Unlike PviDeclarations, fully exempt
        /// capital gains are also scanned. For example, a filled deposit transfer, two capital
        /// gains of which one is filled, and one inscription with a default transfer give a list of
        /// two.
        /// </summary>
        private static CollVirements ExtraireVirements(DepotActeVente depotActeVente)
        {
            CollVirements virements = new CollVirements();

            // The deposit's VirementCDC must be non-null, because HasDefaultValues is read on it
            // directly.
            if (!depotActeVente.VirementCDC.HasDefaultValues)
                virements.Add(depotActeVente.VirementCDC);

            foreach (PlusValuesImmo pvi in depotActeVente.PlusValues)
            {
                // Each capital gain must carry a non-null VirementCDC. An empty transfer is
                // recognised only through HasDefaultValues.
                if (!pvi.VirementCDC.HasDefaultValues)
                    virements.Add(pvi.VirementCDC);
            }

            foreach (InscriptionHypothecaire inscription in depotActeVente.Inscriptions)
            {
                // The same rule applies to inscriptions: each must carry a non-null VirementCDC.
                if (!inscription.VirementCDC.HasDefaultValues)
                    virements.Add(inscription.VirementCDC);
            }

            return virements;
        }

        /// <summary>
        /// Validation de l'objet avec le ruleset fournis
        /// </summary>
        /// <param name="ruleset">le ruleset du service</param>
        /// <param name="errorList">La liste des erreurs produite</param>
        /// <returns>true si valide, false sinon</returns>
        public bool Validate(string ruleset, ref string errorList)
        {
            // Passes this flux and the ruleset name to ValidItem.IsValidObject and returns its
            // result. The ruleset selects which property validators and which self-validation
            // method apply, and errorList is passed by ref so the callee can fill it.
            return ValidItem.IsValidObject(this, ruleset, ref errorList);
        }

        /// <summary>
        /// Validation métier du DepotActeVente 2007
        /// </summary>
        /// <param name="results">result</param>
        [SelfValidationAttribute(Ruleset = "Ruleset2007")]
        private void Validate2007(ValidationResults results)
        {
            // The 2007 and 2008 rulesets share the same business checks, so changing
            // ValidateCommon changes both.
            ValidateCommon(results);            
        }
        /// <summary>
        /// Validation métier du DepotActeVente 2008
        /// </summary>
        /// <param name="results">result</param>
        [SelfValidationAttribute(Ruleset = "Ruleset2008")]
        private void Validate2008(ValidationResults results)
        {
            ValidateCommon(results);     
        }
          

        /// <summary>
        /// Validation métier du DepotActeVente en simulation 2007
        /// </summary>
        /// <param name="results">result</param>
        [SelfValidationAttribute(Ruleset = "RulesetSimulation2007")]
        private void Validate2007Simulation(ValidationResults results)
        {
        }

        /// <summary>
        /// Validation métier du DepotActeVente en simulation 2008
        /// </summary>
        /// <param name="results">result</param>
        [SelfValidationAttribute(Ruleset = "RulesetSimulation2008")]
        private void Validate2008Simulation(ValidationResults results)
        {
        }

        /// <summary>
        /// Validation métier du DepotActeVente en simulation 2009
        /// </summary>
        /// <param name="results">result</param>
        [SelfValidationAttribute(Ruleset = "RulesetSimulation2009")]
        private void Validate2009Simulation(ValidationResults results)
        {
        }

        /// <summary>
        /// Adds up to two independent errors to results. A transfer is required unless the deposit
        /// is CSI-exempt, and at least one capital-gains situation is required. For example, a
        /// non-exempt deposit with no transfers and an empty SynthesePVI yields two results.
        /// </summary>
        private void ValidateCommon(ValidationResults results)
        {
            // Both a null list and an empty list count as missing transfers. An exempt deposit
            // skips the check even with no transfers at all.
            if (!DepotActeVente.IsExoCsi && (Virements == null || Virements.Count == 0))
                results.AddResult(new ValidationResult("Vous devez spécifier au moins un virement", this, "Virements", null, null));
            // NotNullValidator on SynthesePVI only rejects null, so this check adds the rule that
            // the collection must also contain at least one entry.
            if (SynthesePVI == null || SynthesePVI.Count == 0)
                results.AddResult(new ValidationResult("Il doit exister au moins une situation pvi", this, "SynthesePVI", null, null));
        }
    }
}
