/*
 * Holds the XML "flux" root that carries one sale-deed filing: its label, user, bank transfers and
 * filing data. The object is put together by CreateFlux. Validate then checks it against a named
 * ruleset: the property attributes cover the 2009 rulesets, and the private self-validation
 * methods add the 2007 and 2008 transfer rule. CollVirements is the transfer list, compared
 * element by element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.Serialisation
{
    [Serializable, XmlRoot(ElementName = "flux", IsNullable = false)]
    [HasSelfValidation]
    public class FluxServitude
    {
	    private LabelType label;
	    private Usager usager;
	    private CollVirements virements;
	    private Ralbenex.WinNotaires.Teleactes.Common.Depot.DepotActeDeVente depotActeDeVente;
	    private Common.Depot.ActeVente acteVente;
	    private DepotActeVente depotActeVente;

	    public FluxServitude()
        {
            
        }

	    [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public LabelType Label
        {
		    get => this.label;
		    set => this.label = value;
	    }

        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Usager Usager
        {
		    get => this.usager;
		    set => this.usager = value;
	    }

        /// <summary>
        /// Under RulesetSimulation2009 each element is validated as a VirementCDC, while
        /// RulesetServitude2009 validates the collection as one object.
        /// </summary>
        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectCollectionValidator(typeof(VirementCDC), "RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public CollVirements Virements
        {
		    get => this.virements;
		    set => this.virements = value;
	    }

        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.Depot.DepotActeDeVente DepotActeDeVente
        {
		    get => this.depotActeDeVente;
		    set => this.depotActeDeVente = value;
	    }

        [ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
        [ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
        public Common.Depot.ActeVente ActeVente
        {
		    get => this.acteVente;
		    set => this.acteVente = value;
	    }

		[ObjectValidator("RulesetServitude2009", Ruleset = "RulesetServitude2009")]
		[ObjectValidator("RulesetSimulation2009", Ruleset = "RulesetSimulation2009")]
		public DepotActeVente DepotActeVente
		{
			get => this.depotActeVente;
			set => this.depotActeVente = value;
		}

		/// <summary>
		/// Throws ApplicationException when the filing or the label is null. Both ActeVente and
		/// DepotActeVente end up pointing at the same filing object, and DepotActeDeVente is taken
		/// from that filing.
		/// </summary>
		public static FluxServitude CreateFlux(LabelType label, DepotActeVente depotActeVente)
        {
			if (depotActeVente == null) throw new ApplicationException("Impossible de trouver les informations du dépôt de l'acte de vente");

			if (label == null) throw new ApplicationException("Impossible de trouver les informations du label");

			var fluxServitudeSerializable = new FluxServitude
			{
				Label = label,
				Usager = depotActeVente.Usager,
				Virements = ExtraireVirements(depotActeVente),
				DepotActeDeVente = depotActeVente.DepotActeDeVente,
				ActeVente = depotActeVente
			};

			fluxServitudeSerializable.DepotActeVente = depotActeVente;

			return fluxServitudeSerializable;
        }

        /// <summary>
        /// The filing's single transfer is added only if it holds more than default values, so the
        /// result can be empty. The 2007 and 2008 rulesets report that case in ValidateCommon.
        /// </summary>
        private static CollVirements ExtraireVirements(DepotActeVente depotActeVente)
        {
            var collVirements = new CollVirements();
			if (!depotActeVente.VirementCDC.HasDefaultValues)
				collVirements.Add(depotActeVente.VirementCDC);

            return collVirements;
        }

	    /// <summary>
	    /// Delegates to ValidItem.IsValidObject for the given ruleset name and returns its result,
	    /// with errors written through errorList.
	    /// </summary>
	    public bool Validate(string ruleset, ref string errorList)
        {
            return ValidItem.IsValidObject(this, ruleset, ref errorList);
        }

        #region Méthodes de validation (privées, ne pas supprimer !)

        [SelfValidation(Ruleset = "Ruleset2007")]
        private void Validate2007(ValidationResults results)
        {
            this.ValidateCommon(results);
        }

        [SelfValidation(Ruleset = "Ruleset2008")]
        private void Validate2008(ValidationResults results)
        {
            this.ValidateCommon(results);
        }

        /// <summary>
        /// The simulation rulesets add no self-validation rule of their own.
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
        /// Adds one error for the Virements property when the list is null or empty.
        /// </summary>
        private void ValidateCommon(ValidationResults results)
        {
			if (this.Virements == null || this.Virements.Count == 0)
			{
				results.AddResult(new ValidationResult("Vous devez spécifier au moins un virement", this, "Virements", null, null));
			}
        }

        #endregion Méthodes de validation (privées, ne pas supprimer !)

		#region CollVirements

		/// <summary>
		/// Transfer list whose indexer hides the base indexer and simply forwards to it.
		/// </summary>
		public class CollVirements : BindingList<VirementCDC>
		{
			public new VirementCDC this[int index]
			{
				get
				{
					return base[index];
				}

				set
				{
					base[index] = value;
				}
			}

			/// <summary>
			/// The comparison depends on order: counts must match, then each pair at the same index
			/// must be equal under VirementCDC.Equals. The argument is cast directly to
			/// CollVirements.
			/// </summary>
			public override bool Equals(object obj)
			{
				var otherObject = (CollVirements)obj;
				if (this.Count != otherObject.Count)
				{
					return false;
				}

				for (int i = 0; i < this.Count; i++)
				{
					if (!this[i].Equals(otherObject[i]))
					{
						return false;
					}
				}

				return true;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		#endregion CollVirements
    }
}
