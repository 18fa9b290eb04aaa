/*
 * Runs the extra business-rule checks on a sale-deed filing before it is submitted. Almost every
 * rule returns true straight away unless TypeDeDepot is Normal, and returns false when its
 * condition fails, so callers read false as a blocking error or a warning. The rules compare the
 * filing's surveying documents, dispositions, civil-status checks, extensions and cost against the
 * deed data in ActeDesc and DepotActeDeVente.Formalite. PresenceProrogationFusionSPF is the only
 * check that reads shared site information, which it gets from SagesInfoCollection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

using EnumQualite = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Qualite_intervention;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
	#region DepotActeVenteTE

    public partial class DepotActeVente : Common.Depot.ActeVente, Virement.IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
	{
        #region ClausierProperties

        private static readonly string[] TypeAutresOperations = new[] { "constitution-servitude", "renonciation-extinction-charges", "convention-indivision",
															"pacte-tontinier", "pacte-preference", "droit-usage-habitation", "intervention", "" };

        #endregion ClausierProperties

        #region Validations

		public bool CheckIfElementsDepotNotEqualsPVI()
		{
		    return true;
		}

        /// <summary>
        /// Builds seller parties from the capital-gains form's assignor. A legal-entity assignor
        /// gives exactly one party, and otherwise each natural person gives one party. Every party
        /// gets a clone of its client, its identifier and quality D.
        /// </summary>
        private PartiesActeCollection GetPartiesVendeurPVI(PlusValuesImmo plusValue)
        {
            PartiesActeCollection partieActeCollection = new PartiesActeCollection();
            if (plusValue.Formulaire2048.Cedant.IsPersonneMorale)
            {
                PartiesActe partieActe = new PartiesActe();
                partieActe.ClientPersonneMorale = (PersonneMoraleType)plusValue.Formulaire2048.Cedant.CedantPersonneMorale.Clone();
                partieActe.Identifiant = plusValue.Formulaire2048.Cedant.CedantPersonneMorale.Identifiant;
                partieActe.Qualite = EnumQualite.D;
                partieActeCollection.Add(partieActe);
            }
            else
            {
                foreach (PersonnePhysiqueType personnePhysiqueType in plusValue.Formulaire2048.Cedant.CedantPersonnePhysique)
                {
                    PartiesActe partieActe = new PartiesActe();
                    partieActe.ClientPersonnePhysique = (PersonnePhysiqueType)personnePhysiqueType.Clone();
                    partieActe.Identifiant = personnePhysiqueType.Identifiant;
                    partieActe.Qualite = EnumQualite.D;
                    partieActeCollection.Add(partieActe);
                }
            }
            return partieActeCollection;
        }

        /// <summary>
        /// Builds buyer parties from the capital-gains form's assignment, legal entities first and
        /// then natural persons, each cloned and given quality B.
        /// </summary>
        private PartiesActeCollection GetPartieAcquereursPVI(PlusValuesImmo plusValue)
        {
            PartiesActeCollection partieActeCollection = new PartiesActeCollection();

            foreach (PersonneMoraleType personneMoralType in plusValue.Formulaire2048.Cession.AcquereurPersonneMorale)
            {
                PartiesActe partieActe = new PartiesActe();
                partieActe.ClientPersonneMorale = (PersonneMoraleType)personneMoralType.Clone();
                partieActe.Identifiant = personneMoralType.Identifiant;
                partieActe.Qualite = EnumQualite.B;
                partieActeCollection.Add(partieActe);
            }

            foreach (PersonnePhysiqueType personnePhysiqueType in plusValue.Formulaire2048.Cession.AcquereurPersonnePhysique)
            {
                PartiesActe partieActe = new PartiesActe();
                partieActe.ClientPersonnePhysique = (PersonnePhysiqueType)personnePhysiqueType.Clone();
                partieActe.Identifiant = personnePhysiqueType.Identifiant;
                partieActe.Qualite = EnumQualite.B;
                partieActeCollection.Add(partieActe);
            }

            return partieActeCollection;
        }

        /// <summary>
        /// Blocks signing a linked attestation while its parent filing has not reached state 7, so
        /// a parent in state 5 returns false and one in state 7 returns true. If the parent number
        /// is 0 or no parent is found, signing is allowed.
        /// </summary>
        public bool CanSignAtteLie()
        {
            if (TypeDeDepot == TypeDepot.AttestationLiee && NumeroMere > 0)
            {
                Depot depot = Depot.GetDepotFromDepNum(NumeroMere);

                if (depot != null)
                    if (depot.Etat < 7)
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Fails when the deed has a division clause but no surveying document is attached.
        /// </summary>
        private bool RGDocumentArpentageValide()
        {
            if (TypeDeDepot != TypeDepot.Normal) return true;
            if (DocumentsArpentages.Count == 0 && TeleactesBusiness.HasClauseDivisionDA(ActeDesc)) return false;
            return true;
        }

        /// <summary>
        /// Warning counterpart of RGDocumentArpentageValide: it fails when surveying documents are
        /// attached but the deed has no division clause.
        /// </summary>
        public bool RGWarningActeSansDivisionPercellaireAvecDAValide()
        {
            if (TypeDeDepot != TypeDepot.Normal) return true;
            if (DocumentsArpentages.Count > 0 && !TeleactesBusiness.HasClauseDivisionDA(ActeDesc)) return false;
            return true;
        }

        /// <summary>
        /// Fails when the formality is not marked as multi-disposition and either the
        /// other-operations check fails or at least one disposition exists.
        /// </summary>
        public bool RG223WarningMultiDisposition()
        {
            if (TypeDeDepot != TypeDepot.Normal) return true;
            if (!IsValidAutreOperations(this) && !DepotActeDeVente.Formalite.Multidisposition) return false;
            if (Dispositions.Any() && !DepotActeDeVente.Formalite.Multidisposition) return false;
            return true;
        }

        /// <summary>
        /// Returns true for a null document. Dates equal to the deed date pass. On failure,
        /// errorList is replaced with the message, not appended to.
        /// </summary>
        public bool RG262DatePieceDA(DocumentArpentage documentArpentage, ref string errorList)
        {
            if (documentArpentage == null) return true;
            if (TypeDeDepot != TypeDepot.Normal) return true;
            if (documentArpentage.DatePiece > DepotActeDeVente.Formalite.DateActe)
            {
                errorList = "La date du document d'arpentage doit être antérieure ou égale à la date de signature de l'acte";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the RG262DatePieceDA date test over every surveying document and stops at the first
        /// late one, but sets no message. An empty list passes before the deposit type is even
        /// checked.
        /// </summary>
        public bool RG262DatePieceDAListe()
        {
            if (!DocumentsArpentages.Any()) return true;
            if (TypeDeDepot != TypeDepot.Normal) return true;

            foreach (DocumentArpentage arpentage in DocumentsArpentages)
            {
                if (arpentage.DatePiece > DepotActeDeVente.Formalite.DateActe)
                {
                    return false;
                }
            }

			return true;
		}

        /// <summary>
        /// Only counts are compared, so with 3 civil statuses and 2 checks it fails, whatever the
        /// checks point to.
        /// </summary>
        public bool RGWarningDECValide()
        {
            if (TypeDeDepot != TypeDepot.Normal) return true;
            List<EtatCivilType> etatsCivils = this.GetEtatsCivils();
            if (VerifEtatCivils.Count < etatsCivils.Count) return false;
            return true;
        }

        /// <summary>
        /// Each civil-status check must name, through Identifiant, the ID of at least one civil
        /// status on the filing. A null or empty check list passes.
        /// </summary>
        public bool Check_DEC_PersonneIds()
        {
			if (TypeDeDepot != TypeDepot.Normal) return true;
			if (VerifEtatCivils == null || VerifEtatCivils.Count == 0) return true;
            List<EtatCivilType> etatsCivils = this.GetEtatsCivils();
            foreach (var dec in VerifEtatCivils)
            {
                if (!etatsCivils.Where(e => e.ID == dec.Identifiant).Any()) return false;
            }

            return true;
        }

        /// <summary>
        /// A CSI exemption cannot be combined with any extension that is not on the formality. A
        /// null extension list passes.
        /// </summary>
        public bool RGErreurExoCSIAvecRequis()
        {
			if (IsExoCsi && Prorogations != null && Prorogations.Any(p => !p.IsSurFormalite)) return false;
            return true;
        }

        /// <summary>
        /// A CSI exemption requires a filing cost of zero or less.
        /// </summary>
        public bool RGErreurExoCSIEtMontantPositif()
        {
			if (IsExoCsi && CoutDuDepot.Cout > 0) return false;

            return true;
        }
		#endregion Validations

		/// <summary>
		/// Only extensions not on the formality can trigger this warning, and with none it returns
		/// false without reading the sites.
		/// </summary>
		public bool PresenceProrogationFusionSPF()
		{
			if (Prorogations.Any(p => !p.IsSurFormalite))
			{
				// réquisitions externes : avertissement si un site est actif
				SagesInfoCollection sites = SagesInfoCollection.GetAllSagesInfo();
				if (sites.Any(si => si.CodeSagesActif == "A"))
					return true;

				// On récupère la plus petite date de prévision parmi les sites renseignés
				DateTime beginSagesMerge = sites.Where(si => si.Dateprevi != default(DateTime)).OrderBy(si => si.Dateprevi).Select(si => si.Dateprevi).FirstOrDefault();

				// si nous sommes le jour du début fusion ou que nous sommes après la date du début de la fusion on affiche le warning
				// pendant une fusion cela n'empêche pas le dépôt mais averti l'utilisateur que les réquisitions vont être traitées dès le
				// démarrage fusion.
				if (DateTime.Now.Date >= beginSagesMerge.Date && beginSagesMerge.Date.Year > 1)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Pairs a property with the identifiers of its sellers.
		/// </summary>
		private class immeubleVendeurID
		{
			public ImmeubleActe immeuble;
			public List<decimal> vendeursIDs = new List<decimal>();
		}

		public delegate void AjouterPartie(PartiesActe partie);

		public delegate void UpdateStateDelegate(string text);

		/// <summary>
		/// Grammatical number, singular or plural.
		/// </summary>
		private enum enumTypeNombre
		{
			Singulier,
			Pluriel
		}

		private enum enumTypePartie
		{
			Acquereurs,
			Vendeurs,
			Biens
		}
	}

	#endregion DepotActeVenteTE

}
