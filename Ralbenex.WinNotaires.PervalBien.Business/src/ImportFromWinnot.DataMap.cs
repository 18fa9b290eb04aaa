/*
 * Builds a Perval filing from an imported deed (DepotActeVente) and the data map importer. When
 * the deed and its filing both survive an XML round trip, the copies become the filing's deed and
 * filing data, and their party names are masked. Otherwise the filing is filled field by field
 * from the importer. In both cases ImportCommun then fills the declaration, and the signature date
 * and drafter name are set last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.AvantContrat.Common;
using Ralbenex.WinNotaires.AvantContrat.Common.CommonEnums;
using Ralbenex.WinNotaires.AvantContrat.Common.Finance;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Common;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Base;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.DepotLR;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Local;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Terrain;
using Ralbenex.WinNotaires.Teleactes.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;
using EnumRegimeMatrimonialPerval = ZalsaRen.WinNotaires.Common.Perval.EnumRegimeMatrimonialPerval;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
	public static partial class ImportFromWinnot
	{
		public static DepotPerval ImporterDepotPervalFromDataMap(XmlDataMapImporter xdi, DepotActeVente dav)
		{
			var dp = new DepotPerval();
			dp.Version = ParametresEtude.Current.PervalVersion;
			// Clears the signed text and deed text on the caller's object, so they are not carried
			// into the XML copy. This also changes dav itself.
			dav.ActeVenteSigne = "";
			dav.TexteActe = null;
			string xmlForDepot = dav.ToXmlString();
			xmlForDepot = xmlForDepot.RemoveNamespaces();
			// Namespaces are stripped before the root is renamed from DepotActeVente to ActeVente
			// and stripped again afterwards, so the XML loads as an ActeVente.
			xmlForDepot = xmlForDepot.ChangeType(typeof(DepotActeVente), typeof(ActeVente));
			xmlForDepot = xmlForDepot.RemoveNamespaces();
			ActeVente av = xmlForDepot.LoadFromString<ActeVente>(true);
			// Serializing and reloading gives the filing its own copy of the formality, separate
			// from dav's object.
			DepotActeDeVente dad = dav.DepotActeDeVente.ToXmlString().LoadFromString<DepotActeDeVente>(true);
			// Only the copied data is masked; the fallback path takes names from the importer.
			if (dad != null && av != null)
			{
				dp.ActeVente = av;
				dp.Depot = dad;
				Anonymize(dp);
			}
			else
			{
				// Fallback when either copy failed to load. Formality, deed date, drafter, price,
				// charges and duties are taken directly from the source objects.
				dp.Depot.CopyFrom(dav.DepotActeDeVente);
				dp.Depot.Formalite.DateActe = xdi.GetDateActe();
				// The notary's name is cut to at most 30 characters.
				dp.ActeVente.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(xdi.GetNomNotaire(), 30);
				dp.ActeVente.PrixVente.PrixTransaction = xdi.GetPrixVente();
				dp.ActeVente.PrixVente.ChargeAugmentative = xdi.GetChargesAugmentatives();
				dp.ActeVente.Droits2008 = TeleactesCommon.GetDroitsFromActNum2008(xdi.ActeNum, dp.Depot.Formalite.DateActe, TypeDepot.DepotActe, dav.NumeroMere, dav.CodeSages);
			}
			Acte acte = Acte.GetActe(xdi.ActeNum);
			// Only the first designation is passed to the common import.
			ImportCommun(dp, xdi.GetDesignations().FirstOrDefault(), xdi.Immeubles, xdi.Prets, acte, xdi.Bible, xdi.GetClauses().ToList(), xdi.Acquereurs, xdi.Vendeurs);
			// The deed date of the copied formality is used when it is set; otherwise, such as on
			// the fallback path where dad is null, the deed's own signature date is used.
			if (dad != null && dad.Formalite != null && dad.Formalite.DateActe != default(DateTime))
			{
				dp.Descriptif.DateSignature = dad.Formalite.DateActe;
			}
			else
			{
				dp.Descriptif.DateSignature = dav.DateSignature;
			}
			dp.Descriptif.NomRedacteur = dav.Redacteur.Nom;
			return dp;
		}

		/// <summary>
		/// Replaces the names of buyers, sellers, each buyer holding a right on a property, and the
		/// formality's beneficiary and grantor with a fixed mask.
		/// </summary>
		private static void Anonymize(DepotPerval dp)
		{
			if (dp.ActeVente.Acquereurs != null)
			{
				foreach (PartiesActe pa in dp.ActeVente.Acquereurs)
					AnonymizePartie(pa);
			}
			if (dp.ActeVente.Vendeurs != null)
			{
				foreach (PartiesActe pa in dp.ActeVente.Vendeurs)
					AnonymizePartie(pa);
			}

			if (dp.ActeVente.ImmeubleActeCollection != null)
			{
				foreach (Ralbenex.WinNotaires.Teleactes.Common.Depot.ImmeubleActe immeuble in dp.ActeVente.ImmeubleActeCollection)
				{
					if (immeuble.DroitAcquereurCollection != null)
					{
						foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType droit in immeuble.DroitAcquereurCollection)
						{
							droit.Acquereur.Nom = "XXXX";
							droit.Acquereur.Prenom = "XXXX";
						}
					}
				}
			}

			dp.Depot.Formalite.Personnes.Beneficiaire = "XXXX";
			dp.Depot.Formalite.Personnes.Disposant = "XXXX";
		}

		private static void AnonymizePartie(PartiesActe pa)
		{
			if (pa.ClientPersonnePhysique != null)
			{
				pa.ClientPersonnePhysique.Etat_civil.Nom = "XXXX";
				pa.ClientPersonnePhysique.Etat_civil.Prenoms = "XXXX";
				// The spouse name is masked only when one is present, so an empty one stays empty.
				if (!string.IsNullOrEmpty(pa.ClientPersonnePhysique.Nom_conjoint))
					pa.ClientPersonnePhysique.Nom_conjoint = "XXXX";
			}
			if (pa.ClientPersonneMorale != null)
			{
				pa.ClientPersonneMorale.Raison_sociale = "XXXX";
			}
		}
	}
}
