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
using EnumOrigineAvantContrat = ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat;
using ModalitePaiement = ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
	public static partial class ImportFromWinnot
	{
		/// <summary>
		/// Fills the declaration's VAT rate, duties and taxable bases from the deed. Local tax
		/// rates are added only when a duty calculation exists for the deed. Each tax rate is
		/// computed as a fraction and stored as a percentage, and a zero rate is stored as null
		/// rather than 0. A null deed leaves the declaration untouched.
		/// </summary>
		static partial void ImportDroitsEtTaux(Acte acte, DepotPerval dp)
		{
			if (acte == null)
				return;

			// The rate comes back as a fraction and is multiplied by 100, e.g. 0.2 becomes 20.
			dp.Descriptif.TauxTVA = (decimal)TeleactesBusiness.GetTVA(acte.Sufb, acte.Desc) * 100;

			// The deed's duties are appended to whatever the declaration already holds.
			foreach (var droit in dp.ActeVente.Droits2008)
				dp.Descriptif.Droits.Add(droit);

			dp.Descriptif.BaseTVA = (decimal)TeleactesBusiness.CalculAssiette2008(dp.Descriptif.Droits, acte.Desc, acte.Sufb, dp.ActeVente.PrixVente.PrixTransaction);
			// The taxable base is the sum of every duty's own base, including any duties the
			// declaration already held.
			dp.Descriptif.BaseTaxable = dp.Descriptif.Droits.Sum(o => o.Basetaxable);

			// Only the first duty calculation of the deed is used. With none, the VAT and bases
			// above stay set, but the local tax rates and charges are left unset.
			var calculDroit = CalculDroitsCollection.FromActNum(acte.Num).FirstOrDefault();
			if (calculDroit == null)
				return;

			dp.Descriptif.TauxTaxeCommunale = (decimal)TeleactesBusiness.GetTaxeCommunal(calculDroit.CodeDepartement, acte.Sufb, acte.Desc) * 100;
			// A zero rate is stored as null.
			if (dp.Descriptif.TauxTaxeCommunale == 0)
				dp.Descriptif.TauxTaxeCommunale = null;

			Decimal n1594d = calculDroit.N1594D;
			// A zero N1594D falls back to 3.8, which is 38 with one decimal place.
			if (n1594d == 0)
				n1594d = new Decimal(38, 0, 0, false, 1);

			dp.Descriptif.TauxTaxeDepartementale = (decimal)TeleactesBusiness.GetTaxeDepartemental(calculDroit.CodeDepartement, acte.Sufb, acte.Desc, n1594d) * 100;
			if (dp.Descriptif.TauxTaxeDepartementale == 0)
				dp.Descriptif.TauxTaxeDepartementale = null;

			dp.Descriptif.TauxTaxeEtat = (decimal)TeleactesBusiness.GetTaxeEtat(calculDroit.CodeDepartement, acte.Sufb, acte.Desc) * 100;
			if (dp.Descriptif.TauxTaxeEtat == 0)
				dp.Descriptif.TauxTaxeEtat = null;

			// Replaces the increasing charges with the amount from the duty calculation.
			dp.ActeVente.PrixVente.ChargeAugmentative = calculDroit.Chgaugm;

			// Calcul de la taxe sur la publicité foncière : recupérer les droits (H) ou (G) ou (F) sur l'aretcle 1594 ou les droits sur l'artcile 257
			dp.Descriptif.TaxePubliciteFonciere = dp.Descriptif.Droits.ToList().Exists(o => o.Articlecgi.Numero.Trim() == "257")
				|| dp.Descriptif.Droits.ToList().Exists(o => o.Articlecgi.Numero.Trim() == "1594"
					&& (o.Libelle.StartsWith("F")
						|| o.Libelle.StartsWith("G")
						|| o.Libelle.StartsWith("H")));
		}
	}
}
