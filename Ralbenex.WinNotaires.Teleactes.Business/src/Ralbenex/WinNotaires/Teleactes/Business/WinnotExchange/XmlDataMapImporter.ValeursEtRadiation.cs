/*
 * Assembles a radiation filing (RadiationHypothequaire) from the data imported for one act. Lazily
 * created lists hold the parties, properties and released securities. Small getters read one field
 * from the first matching row of `tables`, and a recursive search looks for CLAUSE elements under
 * the act's XML node. ImportRadiation chains these together in a fixed order: properties first,
 * then debtors, creditors and guarantors, then dates, the initial-inscription reference, taxes,
 * renewals and amendments, and finally the formality nature. Several values are written more than
 * once, and the last write wins. UpdateCadastres shares the object cache with the rest of the
 * class, so parcels seen by an earlier call are reused by later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Quatre2008;
using Ralbenex.WinNotaires.Teleactes.Common.Editions.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Formalites;
using Ralbenex.WinNotaires.Teleactes.Common.Helpers;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
// using Association = ZalsaRen.WinNotaires.Business.Association; (unused alias; no such type in the tree)

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
	public partial class XmlDataMapImporter
	{
		#region Propertiess

		/// <summary>
		/// Each collection is created empty on first read, so callers never get null.
		/// ImportRadiation treats an empty Immeubles, Acquereurs or Cautions list as the cue to
		/// fall back to the variables stored on the act itself.
		/// </summary>
		public ListEx<Creance> Prets
		{
			get { return _prets ?? (_prets = new ListEx<Creance>()); }
		}

		public ListEx<Garantie> Garanties
		{
			get { return _garanties ?? (_garanties = new ListEx<Garantie>()); }
		}

		public ListEx<Radact> SuretesRadiees
		{
			get { return _suretesRadiees ?? (_suretesRadiees = new ListEx<Radact>()); }
		}

		public ListEx<Client> Preteurs
		{
			get { return _preteurs ?? (_preteurs = new ListEx<Client>()); }
		}

		public ListEx<Client> Vendeurs
		{
			get { return _vendeurs ?? (_vendeurs = new ListEx<Client>()); }
		}

		public ListEx<Client> Acquereurs
		{
			get { return _acquereurs ?? (_acquereurs = new ListEx<Client>()); }
		}

		public ListEx<Client> Cautions
		{
			get { return _cautions ?? (_cautions = new ListEx<Client>()); }
		}

		public ListEx<Bien> Immeubles
		{
			get { return _immeubles ?? (_immeubles = new ListEx<Bien>()); }
		}

		public ListEx<Client> Defunts
		{
			get { return _defunts ?? (_defunts = new ListEx<Client>()); }
		}

		public ListEx<Client> Heritiers
		{
			get { return _heritiers ?? (_heritiers = new ListEx<Client>()); }
		}

		public ListEx<Servact> Servitudes
		{
			get { return _servitudes ?? (_servitudes = new ListEx<Servact>()); }
		}

		public ListEx<TaxeDroi> TaxesDroits
		{
			get { return _taxesDroits ?? (_taxesDroits = new ListEx<TaxeDroi>()); }
		}

		public DictionaryEx<string, string> Questions
		{
			get { return _questions ?? (_questions = new DictionaryEx<string, string>()); }
		}

		#endregion

	    /// <summary>
	    /// Rebuilds a property's parcel list from the `cadastres` rows keyed by its Id. A
	    /// co-ownership child lot uses its parent's number instead. Each row is resolved in three
	    /// steps: the cache, then Cadastre.GetCadaact, then a new object. The row's fields are then
	    /// copied onto the chosen object.
	    /// </summary>
	    private void UpdateCadastres(Bien desaact)
	    {
			// Récupération de l'immeuble principal pour les fille de copro, qui n'ont pas de dessat.
	        decimal id = desaact.Id;
	        Bien bien = desaact;
	        if (desaact.IsFilleCopropriete)
	        {
	            id = desaact.CoproprieteMereNum;
	            // The owner object is swapped only when the parent property is actually loaded.
	            // Otherwise new parcels hang off the child lot while their BienId holds the parent
	            // number.
	            if (desaact.Copropriete != null && desaact.Copropriete.CoproprieteMere != null) bien = desaact.Copropriete.CoproprieteMere;
	        }
			// The first call seeds the cache with this property's current parcels. Later calls
			// reuse that cache, so a parcel is found there by Id and by the property it belongs to.
			List<Cadastre> cachedCadastres = this.GetCachedObjects<Cadastre>();
			// Only the first call seeds the cache, using this property's current parcels. Later
			// calls rely on whatever the cache already holds.
			if (cachedCadastres == null)
			{
				cachedCadastres = new List<Cadastre>(desaact.Cadastres);
				AddObjectsToCache(cachedCadastres);
			}
            CadastresCollection cadastres = new CadastresCollection();
            foreach (var cad in tables.GetCadastres(id))
            {
                // Both Id and BienId must match, so a cached parcel with the same Id but another
                // property is not reused.
                var current = cachedCadastres.Find(e => e.Id == cad.ID && e.BienId == id);
                if (current == null) current = Cadastre.GetCadaact(id, cad.ID);
                if (current == null) current = new Cadastre(bien) { BienId = id, Id = cad.ID };
                UpdateDataMapObject(current, cad);
                // A row lacking these fields clears them rather than leaving values from a reused
                // or fetched parcel.
                if (!cad.FieldExists("cda_ld")) current.LieuDit = String.Empty;
                if (!cad.FieldExists("cda_nat")) current.Nature = String.Empty;
                cadastres.Add(current);
            }
            // The whole collection is replaced, so parcels with no matching row are dropped from
            // the property.
            desaact.Cadastres = cadastres;
	    }

		/// <summary>
		/// Linear scan that returns the first client whose Num equals ID, or null when none matches
		/// or the sequence is empty.
		/// </summary>
		private static Client FindClient(IEnumerable<Client> clients, Decimal ID)
		{
			foreach (var client in clients)
				if (client.Num == ID)
					return client;
			return null;
		}

		/// <summary>
		/// Matches by substring, not by equality, and returns the value of the first key the
		/// dictionary yields that contains `key`. For example, "Date inscription" matches a key
		/// "Date inscription initiale".
		/// </summary>
		private string FindQuestion(string key)
		{
			foreach (var question in Questions)
			{
				if (question.Key.Contains(key))
					return question.Value;
			}
			return null;
		}

		/// <summary>
		/// Depth-first search over element children, where a null node yields false. Element names
		/// are compared ignoring case, while the id is compared exactly. Children of a CLAUSE
		/// element are not searched; only the subtrees of non-CLAUSE elements are.
		/// </summary>
		private static Boolean FindClause(XmlNode node, String id)
		{
            if (node != null)
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.NodeType == XmlNodeType.Element)
                    {
                        if (childNode.Name.EqualsIgnoreCase("CLAUSE"))
                        {
                            string clauseID = GetXmlAttributeValue(childNode.Attributes, "id");
                            if (clauseID == id)
                                return true;
                        }
                        else
                        {
                            if (FindClause(childNode, id))
                                return true;
                        }
                    }
                }
			return false;
		}


		/// <summary>
		/// Reads the act node's "bible" attribute, falling back to "VTE" when there is no act node
		/// or no such attribute.
		/// </summary>
		public string Bible
		{

			get
			{
				
				if(_acteNode!=null)
				{
					XmlAttribute attribute = _acteNode.Attributes["bible"];
					if (attribute != null)
						return attribute.Value;
				}
				return "VTE";
			}
		}

		public bool ClauseExists(string clause)
		{
			if (_acteNode != null)
                return FindClause(_acteNode, clause);
            return false;
		}

		/// <summary>
		/// True as soon as any one of the ids is found, and false for an empty list.
		/// </summary>
		private bool ClauseExists(IEnumerable<string> clauses)
		{
			foreach (var clause in clauses)
			{
			    if (ClauseExists(clause))
			        return true;
			}
		    return false;
		}

		/// <summary>
		/// The first "dossiers" row decides the result: if it lacks dos_not, later rows are not
		/// consulted and an empty string is returned.
		/// </summary>
		public string GetNomNotaire()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table == "dossiers")
					{
						if(ti.FieldExists("dos_not"))
						    return ti.GetField("dos_not");

                        return string.Empty;
					}
				}
			}
            return string.Empty;
		}

		/// <summary>
		/// Only a "designat" row linked to "DESGN" counts. The first such row ends the search even
		/// when it has no price field, giving zero.
		/// </summary>
		public decimal GetPrixVente()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table == "designat" && ti.LinkID == "DESGN")
					{
						if(ti.FieldExists("des_prxv"))
						    return ti.GetDecimalField("des_prxv");

                        return decimal.Zero;
					}
				}
		    }
            return decimal.Zero;
		}

        public decimal GetPrixVentePartieImmeuble()
        {
            if (tables != null)
            {
                foreach (TableInfo ti in tables)
                {
                    if (ti.Table == "designat" && ti.LinkID == "DESGN")
                    {
                        if (ti.FieldExists("des_prxim"))
                            return ti.GetDecimalField("des_prxim");

                        return decimal.Zero;
                    }
                }
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Unlike the two sale-price getters above, this one reads the des_eval field of the
        /// "des_act" table.
        /// </summary>
        public decimal GetPrixVentePartieImmeubleAtte()
        {
            if (tables != null)
            {
                foreach (TableInfo ti in tables)
                {
                    if (ti.Table == "des_act" && ti.LinkID == "DESGN")
                    {
                        if (ti.FieldExists("des_eval"))
                            return ti.GetDecimalField("des_eval");

                        return decimal.Zero;
                    }
                }
            }
            return decimal.Zero;
        }

        public decimal GetChargesAugmentatives()
        {
            if (tables != null)
            {
                foreach (TableInfo ti in tables)
                {
                    if (ti.Table == "designat" && ti.LinkID == "DESGN")
                    {
                        if (ti.FieldExists("des_chag"))
                            return ti.GetDecimalField("des_chag");

                        return decimal.Zero;
                    }
                }
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Rows are scanned in order. An "actes2" row with act_data wins if it comes first; one
        /// without act_data is skipped. The first "actes" row ends the search either way. Example:
        /// [actes2 without act_data, actes with act_datp] returns act_datp, and with no act_datp it
        /// returns MinValue.
        /// </summary>
        public DateTime GetDateActe()
        {
            if (tables != null)
            {
                foreach (TableInfo ti in tables)
                {
                    if (ti.Table == "actes2")
                    {

                        if (ti.FieldExists("act_data"))
                            return ti.GetDateField("act_data");
                    }

                    if (ti.Table == "actes")
                    {
                        if (ti.FieldExists("act_datp"))
                            return ti.GetDateField("act_datp");

                        return DateTime.MinValue;
                    }
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Keeps scanning every "rectif" row until one carries datesign, and returns MinValue if
        /// none does.
        /// </summary>
        public DateTime GetDateRectif()
        {
            if (tables != null)
            {
                foreach (TableInfo ti in tables)
                {
                    if (ti.Table == "rectif")
                    {
                        if (ti.FieldExists("datesign"))
                            return ti.GetDateField("datesign");
                    }
                }
            }
            return DateTime.MinValue;
        }

        public IEnumerable<DesignationActe> GetDesignations()
        {
            var dp = DesignationsActe.GetDesignations(ActeNum, "DESGN");
            return (IEnumerable<DesignationActe>)dp ?? new List<DesignationActe>();
        }

		/// <summary>
		/// Within the first RADACT row (name compared ignoring case), rad_chle takes precedence
		/// over rad_chdate. MinValue means neither field is present.
		/// </summary>
		private DateTime GetDateInscriptionInitial()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_chle"))
							return ti.GetDateField("rad_chle");

						if (ti.FieldExists("rad_chdate"))
							return ti.GetDateField("rad_chdate");

						return DateTime.MinValue;
					}
				}
			}
			return DateTime.MinValue;
		}

		private string GetCHInscriptionInitial()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{

					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_chcode"))
							return ti.GetField("rad_chcode");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// The RADACT getters from here on share one rule: the first RADACT row decides, and a
		/// missing field yields an empty string or MinValue without checking later rows.
		/// </summary>
		private string GetRadT1Annee()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t1an"))
							return ti.GetField("rad_t1an");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		private string GetRadT1Lettre()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t1let"))
							return ti.GetField("rad_t1let");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		private string GetRadT1Numero()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t1num"))

							return ti.GetField("rad_t1num");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		private DateTime GetRadT2Date()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t2dat"))
							return ti.GetDateField("rad_t2dat");

						return DateTime.MinValue;
					}
				}
			}
			return DateTime.MinValue;
		}


		private string GetRadT2Volume()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t2vol"))
							return ti.GetField("rad_t2vol");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		private string GetRadT2Numero()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_t2num"))
							return ti.GetField("rad_t2num");

						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Unlike the getters above, both amount getters keep scanning RADACT rows until one has
		/// the field, returning 0 when none does.
		/// </summary>
		private decimal GetMontantInsciption()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_mtinsc"))
							return ti.GetDecimalField("rad_mtinsc");
					}
				}
			}
			return 0M;
		}

		private decimal GetMontantInsciptionPartielle()
		{
			if (tables != null)
			{
				foreach (TableInfo ti in tables)
				{
					if (ti.Table.EqualsIgnoreCase("RADACT"))
					{
						if (ti.FieldExists("rad_mtpar"))
							return ti.GetDecimalField("rad_mtpar");
					}
				}
			}
			return 0M;
		}


		/// <summary>
		/// Builds the filing in a fixed order. Properties and CH codes come first. Debtors and
		/// creditors come next, then the parties derived from them, then guarantors and dates.
		/// After that the initial inscription's type-1 or type-2 reference and the taxes are filled
		/// from the act's Radact. Renewals and amendments follow, and the formality nature is set
		/// last.
		/// </summary>
		public RadiationHypothequaire ImportRadiation(string xmlDataMap)
		{
			RadiationHypothequaire depotRadiation = new RadiationHypothequaire();

			#region Debiteurs et CH

			// With no imported properties and a non-negative act number, the properties come from
			// the act's Biens variable. With a negative number the else branch runs over the empty
			// list and adds nothing.
			if (Immeubles.Count == 0 && _actnum >= 0)
			{
				//Charge les données du fichier WW
				Acte a = Acte.GetActe(_actnum);
				if (a != null)
				{
					VariableActe v = a.Variables[CodesVariableActe.Biens];

					#region MyRegion

					if (v != null && v.Biens != null)
					{
						foreach (Bien b in v.Biens)
						{
							ImmeubleTypeCollection immeubles = WinnotDataImporter.BienToImmeubles(b, WinnotDataImporter.ImportType.Radiation);
							foreach (ImmeubleType immeubleType in immeubles)
							{
								// CodeSages is overwritten for each property, so the last
								// property's active code remains unless the Radact's ChCode
								// replaces it later. Each property's relative effects receive the
								// code in force when it was processed.
								depotRadiation.CodeSages = immeubleType.VolumeCollection.GetCodeSagesActif();
								//on met à jour les code CH sur les effets relatifs

								foreach (EffetRelatifType effetRelatifType in immeubleType.Effet_relatifCollection)
									effetRelatifType.Code_ch_depot = depotRadiation.CodeSages;

								depotRadiation.Formalite.ImmeubleGreveCollection.Add(immeubleType);
							}
						}
					}

					#endregion
				}
			}
			else
			{
				foreach (var bien in Immeubles)
				{
					ImmeubleTypeCollection immeubles = WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Radiation);
					foreach (ImmeubleType immeubleType in immeubles)
					{
						depotRadiation.CodeSages = immeubleType.VolumeCollection.GetCodeSagesActif();
						//on met à jour les code CH sur les effets relatifs
						foreach (EffetRelatifType effetRelatifType in immeubleType.Effet_relatifCollection)
							effetRelatifType.Code_ch_depot = depotRadiation.CodeSages;

						depotRadiation.Formalite.ImmeubleGreveCollection.Add(immeubleType);
					}
				}
			}

			// Purchasers become debtors, taken from the act's Acquereurs variable when none were
			// imported.
			if (Acquereurs.Count == 0 && _actnum >= 0)
			{
				Acte a = Acte.GetActe(_actnum);
				if (a != null)
				{
					VariableActe v = a.Variables[CodesVariableActe.Acquereurs];
					if (v != null && v.Clients != null)
					{
                        AddClients(v.Clients, depotRadiation.Formalite.Debiteurs, QualiteInterventionInscription.Debiteur);
					}
				}
			}
			else
                AddClients(Acquereurs, depotRadiation.Formalite.Debiteurs, QualiteInterventionInscription.Debiteur);
            // Sellers become creditors, and they are added before Disposant is derived from that
            // list.
            AddClients(Vendeurs, depotRadiation.Formalite.Creanciers, QualiteInterventionInscription.C);
            // Disposant and Beneficiaire are derived before guarantors are added, so guarantors
            // never affect the beneficiary choice.
            depotRadiation.Depot.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire<PartiesInscription>(depotRadiation.Formalite.Creanciers);
            depotRadiation.Depot.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire<PartiesInscription>(depotRadiation.Formalite.Debiteurs);
            depotRadiation.Depot.Personnes.FillDefaultValues();
			AddClients(Cautions, depotRadiation.Formalite.Debiteurs, QualiteInterventionInscription.Caution);
			// The fallback applies only when no guarantors were imported, so the imported list and
			// the act variable never both add guarantors.
			if (Cautions.Count == 0)
			{
				Acte a = Acte.GetActe(_actnum);
				if (a != null)
				{
					VariableActe v = a.Variables[CodesVariableActe.Cautions];
					if (v != null)
					{
						ClientsActe clients = v.Clients;
						if (clients != null && clients.Count > 0)
						    AddClients(clients, depotRadiation.Formalite.Debiteurs, QualiteInterventionInscription.Caution);
					}
				}
			}
			#endregion

			depotRadiation.Formalite.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(GetNomNotaire(), 30);
			depotRadiation.Depot.DateActe = GetDateActe();
			// The initial inscription date has three sources. It is taken from RADACT here,
			// replaced by the type-2 date for a type-2 reference, and replaced again by a
			// parseable "Date inscription" answer; the last one applied wins.
			depotRadiation.Depot.DateInscriptionInitiale = GetDateInscriptionInitial();

			#region Determine le type de radiation

			// The act's Radact decides between a type-1 reference (year, letter, number) and a
			// type-2 reference (date, volume, number). When it is null, no reference, taxes or
			// cost base is set.
			Radact radInit = Radact.GetRadactFromActNum(_actnum);

			if (radInit != null)
			{
				string activeCh = radInit.ChCode; 
				// An empty ChCode keeps the code taken from the last property.
				if (!string.IsNullOrEmpty(activeCh))
					depotRadiation.CodeSages = activeCh;

                if (radInit.IsType1)
                {
					depotRadiation.Type1 = true;
					depotRadiation.Type2 = false;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 = new RefType1DateType();
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Annee = radInit.Type1Annee;
					// The letter comes from the RADACT row, not from radInit, and is converted by
					// matching the enum's description text.
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), GetRadT1Lettre());
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Numero_enliassement = radInit.Type1Numero;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.CodeSages = radInit.ChCode;
				}
				else
				{
					depotRadiation.Type1 = false;
					depotRadiation.Type2 = true;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 = new RefType2Type();
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2.Date = radInit.Type2Date;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2.Volume = radInit.Type2Volume;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2.Numero = radInit.Type2Numero;
					depotRadiation.Depot.DateInscriptionInitiale = radInit.Type2Date;
					depotRadiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2.CodeSages = radInit.ChCode;
				}

                // When exactly one tax line is returned, its base becomes the partial amount for a
                // partial release and the full inscription amount otherwise. Example: a partial
                // release with MontantPartielle 50000 gives a base of 50000.
                depotRadiation.Formalite.Droits2008 = TeleactesCommon.GetDroitstFromBibleActNum2008(_actnum, xmlDataMap, "MLV", 0, depotRadiation.Formalite.ImmeubleGreveCollection, depotRadiation.Depot.DateActe);
				if (depotRadiation.Formalite.Droits2008.Count == 1)
				    depotRadiation.Formalite.Droits2008[0].Basetaxable = radInit.IsPartielle ? radInit.MontantPartielle : radInit.MontantInscription;
                // The cost base is filled only when TypeFormalite is 0, using the same
                // partial/full choice converted to double.
                if (radInit.TypeFormalite == 0) depotRadiation.CoutRadiation.Assiette = radInit.IsPartielle ? (double)radInit.MontantPartielle : (double)radInit.MontantInscription;
			}

			#endregion

			#region recup date inscription

			// A "Date inscription" answer that parses overrides both earlier dates. Parsing
			// follows the current culture, and an unparseable answer leaves the previous value.
			string dateInscriptionInitiale = FindQuestion("Date inscription");

			if (!string.IsNullOrEmpty(dateInscriptionInitiale))
			{
				DateTime dt;
				if (DateTime.TryParse(dateInscriptionInitiale, out dt))
					depotRadiation.Depot.DateInscriptionInitiale = dt;
			}
			#endregion

			#region Renouvellement / avenant

			if (SuretesRadiees != null && SuretesRadiees.Count > 0)
			{
				List<Bien> immeubles = SuretesRadiees.SelectMany(s => ImmeublesGrevesRad.GetImmeublesGreves(s)).ToList();

				foreach (Radact sureteRadiee in SuretesRadiees)
				{
					// TOTAL and PARTIELLE_TRIB entries add nothing to the filing. Each renewal or
					// amendment is stored with the entry's ChCode as its depot CH code.
					switch ((TypeFormaliteRadiat) sureteRadiee.TypeFormalite)
					{
						case TypeFormaliteRadiat.TOTAL:
							break;

						case TypeFormaliteRadiat.InscriptRenouvel:
							RenouvellementInscription renouvellement = new RenouvellementInscription();
							if (sureteRadiee.IsType1)
							{
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1 = new RefType1DateType();
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Annee = sureteRadiee.Type1Annee;
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), sureteRadiee.Type1Lettre);
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.Numero_enliassement = sureteRadiee.Type1Numero;
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1.CodeSages = sureteRadiee.ChCode;
							}
							else
							{
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2 = new RefType2Type();
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2.Date = sureteRadiee.Type2Date;
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2.Volume = sureteRadiee.Type2Volume;
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2.Numero = sureteRadiee.Type2Numero;
								renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2.CodeSages = sureteRadiee.ChCode;
							}
							renouvellement.CodeCHDepot = sureteRadiee.ChCode;
							depotRadiation.Formalite.RenouvellementInscriptionCollection.Add(renouvellement);
							break;

						// An amendment receives a reference only for type 1. For a type-2 entry,
						// only CodeCHDepot is set.
						case TypeFormaliteRadiat.Avenant:
							AvenantInscription avenantInscription = new AvenantInscription();
							if (sureteRadiee.IsType1)
							{
								avenantInscription.ReferenceFormaliteType1 = new RefType1DateType();
								avenantInscription.ReferenceFormaliteType1.Annee = sureteRadiee.Type1Annee;
								avenantInscription.ReferenceFormaliteType1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(typeof(Enum_Lettre_Enliassement), sureteRadiee.Type1Lettre);
								avenantInscription.ReferenceFormaliteType1.Numero_enliassement = sureteRadiee.Type1Numero;
								avenantInscription.ReferenceFormaliteType1.CodeSages = sureteRadiee.ChCode;
							}
							avenantInscription.CodeCHDepot = sureteRadiee.ChCode;
							depotRadiation.Formalite.AvenantInscriptionCollection.Add(avenantInscription);
							break;

						case TypeFormaliteRadiat.PARTIELLE_TRIB:
							break;
					}
				}
			}

			#endregion

			#region Centralisation concurrent
			// Article2478 is the default. Finding clause 0065 or 0121 anywhere under the act node
			// switches the nature to Centralisation.
			depotRadiation.Depot.NatureFormalite = NatureFormaliteRadiation.Article2478;
			if (ClauseExists(new List<string>() { "0065","0121"}))
			    depotRadiation.Depot.NatureFormalite = NatureFormaliteRadiation.Centralisation;

			#endregion

		    return depotRadiation;
		}
	}
}
