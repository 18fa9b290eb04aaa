/*
 * Maintains a declaration built around `Formulaire2048` and `ComplementsPvi`. It adds and removes
 * buyers and sellers, imports clients by the role codes recorded for them on act `NumeroActe`, and
 * links the record to a deposit through `_pviBDD`, saving it at once. It also keeps the yearly
 * taxation-basis collections, totals the amounts due, and pulls the act's bookmarked clauses into
 * three lists by declaration kind. The `ClausesActe...` properties only expose what
 * `FillClauseActeTFCTC_PVI_TCTNRC` last built, so that method must run first. The bookmark source
 * `_clausesActe` is loaded lazily on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer, ISimpleTeleactable, ICodeSagesContainer, IWinnotDocumentContainer, IGestionSpf, IControleSpf
    {
        /// <summary>
        /// Skips a legal-entity buyer whose non-empty `Identifiant` is already present. A null or
        /// empty `Identifiant` bypasses the duplicate check, so such buyers can be added any number
        /// of times.
        /// </summary>
        public void AjouterAcquereurPersonneMorale(PersonneMoraleType personne)
        {
            if (string.IsNullOrEmpty(personne.Identifiant) || !Formulaire2048.Cession.AcquereurPersonneMorale.Any(p => p.Identifiant == personne.Identifiant))
                Formulaire2048.Cession.AcquereurPersonneMorale.Add(personne);
        }

        /// <summary>
        /// Matching here uses the element type's `Equals`, not `Identifiant` as the add methods do,
        /// so a different instance with the same identifier is not removed.
        /// </summary>
        public void RetirerAcquereurPersonnePhysique(PersonnePhysiqueType personne)
        {
            if (Formulaire2048.Cession.AcquereurPersonnePhysique.Contains(personne))
                Formulaire2048.Cession.AcquereurPersonnePhysique.Remove(personne);
        }

        /// <summary>
        /// Same rule as the natural-person removal: absent or merely equivalent instances leave the
        /// list unchanged.
        /// </summary>
        public void RetirerAcquereurPersonneMorale(PersonneMoraleType personne)
        {
            if (Formulaire2048.Cession.AcquereurPersonneMorale.Contains(personne))
                Formulaire2048.Cession.AcquereurPersonneMorale.Remove(personne);
        }

        #region IWinnotExchange Membres

        /// <summary>
        /// Builds the list of roles the client holds on this act by converting each stored role
        /// code through its enum description. If nothing is found for the client, the non-zero
        /// spouse number is tried instead. `Vendeurs` is the default only when the lookup returns
        /// null; an empty non-null result yields an empty list.
        /// </summary>
        public IEnumerable<CodesVariableActe> GetClientType(decimal clinum, decimal? clinumConjoint)
        {
            List<CodesVariableActe> type = new List<CodesVariableActe>();

            var cliaactc = CliaactCollection.GetClientsFromCliaact(clinum, NumeroActe );
            // The spouse fallback applies to both a null and an empty result, but only when a
            // spouse number is given and is not 0.
            if ((cliaactc == null || (cliaactc != null && !cliaactc.Any())) && clinumConjoint != null && clinumConjoint != 0)
                cliaactc = CliaactCollection.GetClientsFromCliaact(clinumConjoint.Value, NumeroActe);
            if (cliaactc != null)
            {
                foreach (var cliaact in cliaactc)
                    type.Add((CodesVariableActe)EnumTools.GetEnumFromDescription(typeof(CodesVariableActe), cliaact.Code));
                return type;
            }
            type.Add(CodesVariableActe.Vendeurs);

            return type;
        }

        /// <summary>
        /// Walks the roles in order and acts only on the first one that is `Acquereurs` or
        /// `Vendeurs`, then returns true even if the client is neither kind of person. For example,
        /// `[other, Vendeurs, Acquereurs]` adds the client as a seller only. A null client, an
        /// empty list, or no matching role returns false.
        /// </summary>
        public bool ImporterClient(Client client, IEnumerable<CodesVariableActe> typeVar)
        {
            if (client == null)
                return false;

            if (!typeVar.Any())
                return false;

            for (int i = 0; i < typeVar.Count(); i++)
            {
                CodesVariableActe typePP = typeVar.ElementAt(i);
                if (typePP == CodesVariableActe.Acquereurs)
                {
                    // The client's number, as trimmed text, is handed to the conversion. A legal
                    // person goes through the duplicate-checked add, so importing twice does not
                    // duplicate it when its identifier is set.
                    if (client.IsPP())
                        AjouterAcquereurPersonnePhysique(client.Client2PersonnePhysique(client.Num.ToString().Trim()));
                    else if (client.IsPM())
                        AjouterAcquereurPersonneMorale(client.Client2PersonneMorale(client.Num.ToString().Trim()));
                    return true;
                }
                else if (typePP == CodesVariableActe.Vendeurs)
                {
                    if (client.IsPP())
                        AjouterCedantPersonnePhysique(client.Client2PersonnePhysique(client.Num.ToString().Trim()));
                    else if (client.IsPM())
                        AjouterCedantPersonneMorale(client.Client2PersonneMorale(client.Num.ToString().Trim()));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Single-role variant. Unlike the list overload, the `IsPP` and `IsPM` tests are
        /// independent, so a client for which both hold is added once as each kind. Any role other
        /// than buyer or seller returns false.
        /// </summary>
        public bool ImporterClient(Client client, CodesVariableActe typeVar)
        {
            if (client != null)
            {
                if (typeVar == CodesVariableActe.Acquereurs)
                {
                    if (client.IsPP())
                        AjouterAcquereurPersonnePhysique(client.Client2PersonnePhysique(client.Num.ToString().Trim()));
                    if (client.IsPM())
                        AjouterAcquereurPersonneMorale(client.Client2PersonneMorale(client.Num.ToString().Trim()));
                    return true;
                }
                else if (typeVar == CodesVariableActe.Vendeurs)
                {
                    if (client.IsPP())
                        AjouterCedantPersonnePhysique(client.Client2PersonnePhysique(client.Num.ToString().Trim()));
                    if (client.IsPM())
                        AjouterCedantPersonneMorale(client.Client2PersonneMorale(client.Num.ToString().Trim()));
                    return true;
                }
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Dispatches on the runtime type, testing legal entity first. Objects of any other type,
        /// like null, are ignored without error.
        /// </summary>
        public void AjouterCedant(object personne)
        {
            if (personne == null)
                return;

            var personneMorale = personne as PersonneMoraleType;
            if (personneMorale != null)
                AjouterCedantPersonneMorale(personneMorale);
            else
            {
                var personnePhysique = personne as PersonnePhysiqueType;
                if (personnePhysique != null)
                    AjouterCedantPersonnePhysique(personnePhysique);
            }
        }

        /// <summary>
        /// Adds the person to the buyer list matching its runtime type, rejecting an `Identifiant`
        /// already present. Unlike `AjouterAcquereurPersonneMorale`, this check has no exemption
        /// for empty identifiers.
        /// </summary>
        public void AjouterAcquereur(IPersonne personne)
        {
            if (personne == null)
                return;

            PersonneMoraleType personneMorale = personne as PersonneMoraleType;
            if (personneMorale != null)
            {
                if (Formulaire2048.Cession.AcquereurPersonneMorale.Any(p => p.Identifiant == personneMorale.Identifiant))
                    return;
                Formulaire2048.Cession.AcquereurPersonneMorale.Add(personneMorale);
            }
            PersonnePhysiqueType personnePhysique = personne as PersonnePhysiqueType;
            if (personnePhysique != null)
            {
                if (Formulaire2048.Cession.AcquereurPersonnePhysique.Any(p => p.Identifiant == personnePhysique.Identifiant))
                    return;
                Formulaire2048.Cession.AcquereurPersonnePhysique.Add(personnePhysique);
            }

            // A duplicate returns before this step, so SIREN/APE data is initialised only from a
            // newly added buyer. It is also initialised for an `IPersonne` that is neither type.
            Formulaire2048.Cession.SirenApe.InitSirenApeFromPersonne(personne);
        }

        #endregion IWinnotExchange Membres

        /// <summary>
        /// numéro du dépot auquel correspond cette PVI
        /// </summary>
        public decimal NumeroDepot
        {
            get
            {
                return _pviBDD.DepNum;
            }
            // Writes into `_pviBDD` and raises the change notification only when the value
            // actually changes. Setting the same number twice notifies once.
            set
            {
                if (_pviBDD.DepNum != value)
                {
                    _pviBDD.DepNum = value;
                    NotifyPropertyChanged("NumeroDepot");
                }
            }
        }

        /// <summary>
        /// numéro du document du dépot auquel correspond cette PVI;
        /// plus adapté que la propriété NumeroDepot qui est en fait l'identifiant interne du dépot,
        /// invisible de l'utilisateur
        /// </summary>
        [XmlIgnore]
        public decimal NumeroDocDepot
        {
            // Looks the deposit up on every read rather than caching it, and falls back to zero
            // when no deposit matches the stored number. It is excluded from XML because it is
            // derived.
            get
            {
                var winnotDepot = Depot.GetDepotFromDepNum(_pviBDD.DepNum);
                if (winnotDepot != null) 
                    return winnotDepot.NumeroDocument;
                
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Fonction qui permet de relier la PVI à un dépot
        /// </summary>
        /// <param name="depNum">le numéro de dépot</param>
        public void LinkToDepot(decimal depNum)
        {
            // The setter only changes memory; the explicit `Save` makes the link persistent
            // immediately.
            NumeroDepot = depNum;
            _pviBDD.Save();
        }

        /// <summary>
        /// Fonction qui permet de délier la PVI de son dépot
        /// </summary>
        public void UnlinkFromDepot()
        {
            // Writes -1 as the deposit number and persists it, so `NumeroDocDepot` then depends on
            // what the lookup returns for -1.
            NumeroDepot = -1;
            _pviBDD.Save();
        }


        /// <summary>
        /// Creates the collection on first use, then adds the basis and signals the change through
        /// `ItemModified`. The 2008 and 2009 overloads follow the same pattern.
        /// </summary>
        public void AjouterDroit( FondementTaxation2007 droit )
        {
            if (ComplementsPvi.FondementTaxation2007 == null)
                ComplementsPvi.FondementTaxation2007 = new FondementTaxationCollection2007();
            ComplementsPvi.FondementTaxation2007.Add(droit);
            ComplementsPvi.FondementTaxation2007.ItemModified(droit);
        }


        /// <summary>
        /// Does nothing when the collection was never created. Otherwise `ItemModified` is
        /// signalled even if the basis was not in the collection.
        /// </summary>
        public void RetirerDroit(FondementTaxation2007 droit)
        {
            if (ComplementsPvi.FondementTaxation2007 != null)
            {
                ComplementsPvi.FondementTaxation2007.Remove(droit);
                ComplementsPvi.FondementTaxation2007.ItemModified(droit);
            }
        }

        public void AjouterDroit(FondementTaxation2008 droit)
        {
            if (ComplementsPvi.FondementTaxation2008 == null)
                ComplementsPvi.FondementTaxation2008 = new FondementTaxationCollection2008();
            ComplementsPvi.FondementTaxation2008.Add(droit);
            ComplementsPvi.FondementTaxation2008.ItemModified(droit);
        }

        public void AjouterDroit(FondementTaxation2009 droit)
        {
            if (ComplementsPvi.FondementTaxation2009 == null)
                ComplementsPvi.FondementTaxation2009 = new FondementTaxationCollection2009();
            ComplementsPvi.FondementTaxation2009.Add(droit);
            ComplementsPvi.FondementTaxation2009.ItemModified(droit);
        }

        public void RetirerDroit(FondementTaxation2008 droit)
        {
            if (ComplementsPvi.FondementTaxation2008 != null)
            {
                ComplementsPvi.FondementTaxation2008.Remove(droit);
                ComplementsPvi.FondementTaxation2008.ItemModified(droit);
            }
        }

        public void RetirerDroit(FondementTaxation2009 droit)
        {
            if (ComplementsPvi.FondementTaxation2009 != null)
            {
                ComplementsPvi.FondementTaxation2009.Remove(droit);
                ComplementsPvi.FondementTaxation2009.ItemModified(droit);
            }
        }

        /// <summary>
        /// Looks only at the 2007 collection; entries in the 2008 or 2009 collections don't make
        /// this true.
        /// </summary>
        public bool ContainsDroits
        {
            get
            {
                return ComplementsPvi.FondementTaxation2007 != null && ComplementsPvi.FondementTaxation2007.Any();
            }
        }

        /// <summary>
        /// Returns true as soon as any fraction's taxable amount is negative or cannot be parsed as
        /// a decimal with the current culture (an empty text counts as unparsable). With no
        /// fractions it returns false.
        /// </summary>
        public bool HasFractionNegative()
        {
            foreach (PlusValueFraction pvf in Formulaire2048.PlusValueDetail)
            {
                decimal plusvalueimposable;
                if (!decimal.TryParse(pvf.NetteImposable.PlusValueImposable, out plusvalueimposable))
                    return true;

                if (plusvalueimposable < 0)
                    return true;
            }
            return false;
        }

        



        /// <summary>
        /// Relies on the ordering of `EtatPvi`: only at `Depose` or a later state does it save and
        /// return the save's result. Otherwise it returns false without saving.
        /// </summary>
        private bool SaveState()
        {
            if (Etat >= EtatPvi.Depose)
                return Save();
            return false;

        }

        #region IVirementContainer Membres
        /// <summary>
        /// Returns `double.MinValue` when `TotalAPayer` cannot be parsed, as a marker distinct from
        /// any real total. For versions other than 2007, both extra taxes are added, but only when
        /// both parse. For example, a total of 1000 with TFCTC 50 and TCTNRC empty gives 1000, not
        /// 1050.
        /// </summary>
        private double CalculCout()
        {
            double totalAPayer;
            double totalGlobales = 0;
            bool valid = true;

            // calcul du sous-total
            valid = double.TryParse(Formulaire2048.Liquidation.TotalAPayer, out totalAPayer);

            if (valid)
            {
                totalGlobales = totalAPayer;
            }

            if ( valid && VersionCH != VersionProjet.Version2007 )
            {
                double montantTFCTC2008, montantTCTNRC2008;
                // calcul du montant des prélévements complémentaires 2008
                if (double.TryParse(Formulaire2048.TFCTC.Liquidation.MontantTaxe, out montantTFCTC2008) && double.TryParse(Formulaire2048.TCTNRC.Liquidation.MontantTaxe, out montantTCTNRC2008))
                {
                    totalGlobales += montantTFCTC2008;
                    totalGlobales += montantTCTNRC2008;
                }
            }

            if (valid)
                return totalGlobales;

            return double.MinValue;
        }


        /// <summary>
        /// `Cout_Total` is compared as exact text, so only "0.00" counts as zero; "0" or "0,00" do
        /// not.
        /// </summary>
        public static bool IsNonResidentAndCoutPviNulle(PlusValuesImmo plusval)
        {
            return !plusval.Formulaire2048.IsCedantResidentFrance() && plusval.Cout_Total.Equals("0.00");
        }


        #endregion


        /// <summary>
        /// Loads the act, extracts its Word 2003 XML to a file path and parses its bookmarks. A
        /// missing act, an empty path or no extracted bookmarks each give an empty list, so callers
        /// never receive null from here.
        /// </summary>
        private static List<XmlActeParser.BookmarkExtraction> GetSignetsFromActe ( decimal numeroacte )
        {
            Acte acte = Acte.GetActe(numeroacte);
            if (acte == null)
                return new List<XmlActeParser.BookmarkExtraction>();

            string tempFilePath = acte.ExtractWord2003XmlDocument();
            if (string.IsNullOrEmpty(tempFilePath))
                return new List<XmlActeParser.BookmarkExtraction>();

            XmlActeParser xmlActeParser = new XmlActeParser().ParseFile(tempFilePath);
            if (xmlActeParser.BkmExtracted == null)
                return new List<XmlActeParser.BookmarkExtraction>(); 

            return xmlActeParser.BkmExtracted;
        }


        /// <summary>
        /// Keeps, in source order, the bookmarks whose `Index2` is recognised by
        /// `ClausesJuridiquesPlusValues.Find`. A null input yields an empty list.
        /// </summary>
        private static List<XmlActeParser.BookmarkExtraction> ExtraireClausesPlusValues ( IEnumerable<XmlActeParser.BookmarkExtraction> signets )
        {
            var clauses = new List<XmlActeParser.BookmarkExtraction>();
            if (signets == null)
                return clauses;

            foreach (var signet in signets)
            {
                if (ClausesJuridiquesPlusValues.Find(signet.Index2))
                    clauses.Add(signet);
            }

            return clauses;
        }


        /// <summary>
        /// Convenience chain: read the act's bookmarks, then filter them to the recognised clauses.
        /// </summary>
        private static List<XmlActeParser.BookmarkExtraction> ExtraireClausesPlusValues( decimal numeroActe )
        {
            var signets = GetSignetsFromActe(numeroActe);
            return ExtraireClausesPlusValues(signets);
        }


        /// <summary>
        /// Returns the list stored by the last `FillClauseActeTFCTC_PVI_TCTNRC` call without
        /// recomputing it, and is kept out of XML serialisation.
        /// </summary>
        [XmlIgnore]
        public List<string> ClausesActeTFCTC
        {
            get
            {
                return _clausesActeTFCTC;
            }
        }


        [XmlIgnore]
        public List<string> ClausesActeTCTNRC
        {
            get
            {
                return _clausesActeTCTNRC;
            }
        }


        [XmlIgnore]
        public List<string> ClausesActePVI
        {
            get
            {
                return _clausesActePVI;
            }
        }


        /// <summary>
        /// All three lists come from the same `_clausesActe` source, each filtered by a different
        /// classifier, so one bookmark can appear in several lists.
        /// </summary>
        public void FillClauseActeTFCTC_PVI_TCTNRC()
        {
            _clausesActePVI = ClausesActe(ClausesJuridiquesPlusValues.DeclarationPVI);
            _clausesActeTFCTC = ClausesActe(ClausesJuridiquesPlusValues.DeclarationTFCTC);
            _clausesActeTCTNRC = ClausesActe(ClausesJuridiquesPlusValues.DeclarationTCTNRC);
        }


        /// <summary>
        /// Loads `_clausesActe` on first use, then keeps each bookmark the classifier does not rate
        /// `Autre`, turning its text into a string. If loading leaves the source null, the result
        /// is an empty list.
        /// </summary>
        List<string> ClausesActe(Func<string, ClauseJuridiquePlusValues.Declaration> declaration)
        {
            if(_clausesActe == null)
                LoadClausesPlusValues(this, null);

            var clauses = new List<string>();
            if (_clausesActe != null)
            {
                foreach (var signet in _clausesActe)
                {
                    // Only the exact heading text, including its trailing space and CRLF, is
                    // removed; a heading with other spacing or line endings stays in the clause.
                    if (declaration(signet.Index2) != ClauseJuridiquePlusValues.Declaration.Autre)
                        clauses.Add(signet.Texte.ParToString().Replace("IMPOT SUR LA PLUS-VALUE \r\n", ""));
                }
            }

            return clauses;
        }


        /// <summary>
        /// Joins the clauses with a blank line between them, with none before the first or after
        /// the last. For example, `["A","B"]` gives "A", two newlines, then "B". A leading empty
        /// string adds no separator, so `["","B"]` gives just "B".
        /// </summary>
        public static string ConcatenerClauseText(IEnumerable<string> clauses)
        {
            StringBuilder clausesText = new StringBuilder();
            foreach (var bookmark in clauses)
            {
                if (clausesText.Length > 0)
                    clausesText.Append(Environment.NewLine + Environment.NewLine);

                clausesText.Append(bookmark);
            }
            return clausesText.ToString();
        }


        /// <summary>
        /// Relies on `VersionProjet` being ordered, so every version from 2008 onward counts.
        /// </summary>
        [XmlIgnore]
        public bool ShouldManageClausesJuridiques
        {
            get
            {
                return (VersionCH >= VersionProjet.Version2008);
            }
        }


        /// <summary>
        /// Each section is cleared only while its grid is hidden, so data in visible sections is
        /// kept. The three checks are independent.
        /// </summary>
        public void ResetFormulaire2048()
        {
            if(!IsGridVisible_PlusValue())
                ResetFormulaire2048_PVI();
            if (!IsGridVisible_TFCTC())
                ResetFormulaire2048_TFCTC();
            if (!IsGridVisible_TCTNRC())
                ResetFormulaire2048_TCTNRC();
        }


        /// <summary>
        /// Clears the PVI part but leaves a single zeroed fraction in the detail rather than an
        /// empty list.
        /// </summary>
        void ResetFormulaire2048_PVI()
        {
            Formulaire2048.ImpotSocieteNonResidente.Reset();
            Formulaire2048.PlusValueDetail.KeepJustOneFractionAndRAZ();
            Formulaire2048.PlusValueTotale.ResetArguments();
            Formulaire2048.Liquidation.ResetArguments();
        }


        /// <summary>
        /// `TFCTC` itself is accessed directly; only its base and liquidation parts are checked
        /// before reset. The TCTNRC reset below follows the same rule.
        /// </summary>
        void ResetFormulaire2048_TFCTC()
        {
            if (Formulaire2048.TFCTC.BaseTaxable != null)
                Formulaire2048.TFCTC.BaseTaxable.Reset();
            if (Formulaire2048.TFCTC.Liquidation != null)
                Formulaire2048.TFCTC.Liquidation.Reset();
        }


        void ResetFormulaire2048_TCTNRC()
        {
            if (Formulaire2048.TCTNRC.BaseTaxable != null)
                Formulaire2048.TCTNRC.BaseTaxable.Reset();
            if (Formulaire2048.TCTNRC.Liquidation != null)
                Formulaire2048.TCTNRC.Liquidation.Reset();
        }


        /// <summary>
        /// The construction date is required only from version 2008 onward, and only for the six
        /// declaration types listed.
        /// </summary>
        public bool IsDateConstructibiliteTerrainRequise
        {
            get
            {
                return
                    VersionCH >= VersionProjet.Version2008
                    && (Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DonNue
                        || Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TerrainCessible
                        || Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TerrainAmenageDivisible
                        || Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TerrainApRepartition
                        || Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.BatimentDetache
                        || Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.BienVenteAlaRoute);
            }

        }


        /// <summary>
        /// Hectares are required as soon as the abatement holds a value other than null, empty or
        /// zero.
        /// </summary>
        public bool IsNombreHectaresCedesRequis
        {
            get
            {
                return !Formulaire2048.Liquidation.Abattement.IsNullOrEmptyOrZero();
            }
        }


        /// <summary>
        /// Static predicates that route a 2008 basis to a section. TCTNRC and TFCTC each accept one
        /// basis value, PVI accepts six, and a null basis belongs to none.
        /// </summary>
        static bool IsFondementTCTNRC(FondementTaxation2008 fondement)
        {
            if (fondement == null)
                return false;

            return (fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.BaseTaxationHorsChampVente);
        }


        static bool IsFondementTFCTC(FondementTaxation2008 fondement)
        {
            if (fondement == null)
                return false;

            return (fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.BaseTaxationFrancaiseChampVersionCoherente);
        }


        static bool IsFondementPVI(FondementTaxation2008 fondement)
        {
            if (fondement == null)
                return false;

            return (fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Exoneration
                 || fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Local
                 || fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Logement
                 || fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Autres
                 || fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Terrain
                 || fondement.BaseTaxation == FondementTaxation2008.FondementTaxationBase.Cession);
        }


        /// <summary>
        /// The 2009 variant counts three basis values as TFCTC rather than one.
        /// </summary>
        static bool IsFondementTFCTC(FondementTaxation2009 fondement)
        {
            if (fondement == null)
                return false;

            return (fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.BaseTaxationFrancaiseChampVersionCoherente
                 || fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.BaseTaxationFrancaiseChampVersionAutre2009
                 || fondement.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.BaseTaxationFrancaiseChampVersionDefinitive2009);
        }
    }
}
