/*
 * Builds, loads, saves and copies a property capital-gains declaration tied to a notarial act,
 * kept both as serialized XML and as a Pvi database row with a paired DocaAct document record.
 * Create extracts the act's Word XML, parses its bookmarks and data map, imports the declaration,
 * then fills gaps from the dossier (property, sellers, buyers) and from the act itself (price,
 * title, clauses). LoadFromPvi has the row extract its stored document, deserializes it and
 * attaches the row and document record. Save writes the whole object back as UTF-8 XML through
 * that row. Duplicate chains Load, Reinitialise and Save to produce an independent copy. The two
 * CERFA flags are kept opposite by their setters, and full exoneration implies the IMM form.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Exceptions;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Move;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Rules;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.MessageBus;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete;
using ZalsaRen.WinNotaires.Planete.InfosClients;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    [HasSelfValidation]
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer, ISimpleTeleactable, ICodeSagesContainer, IWinnotDocumentContainer, IGestionSpf, IControleSpf
    {
        #region Fields

        /// <summary>
        /// Backing flag for the IMM form; once either CERFA flag has been set, each setter keeps it
        /// the opposite of _cerfa2048_TAB_SD, while both start false.
        /// </summary>
        private bool _cerfa2048_IMM_SD;
        private bool _cerfa2048_TAB_SD;
        /// <summary>
        /// Database row behind this declaration: numbers, creation date, title, act and dossier,
        /// stored document file; HideInSuivi reads and writes through it, and Duplicate and
        /// LoadFromPvi replace it.
        /// </summary>
        private Pvi _pviBDD;
        /// <summary>
        /// Document record paired with the row; Save copies the row's document number, creation
        /// date, title, act and dossier numbers onto it before saving both.
        /// </summary>
        private DocaAct _docaactBDD;
        private VirementCDC _virementCDC;
        private VirementControleur _virement;
        private Usager _usager;
        private PlusValueNette _plusValueNette;
        private decimal _prixDeVente;
        private decimal _prixAcquisition;

        /// <summary>
        /// Same schema version that Create, Save and LoadFromPvi assign to
        /// VersionSchemaImm2048_Saved.
        /// </summary>
        public const SchemaVersionsPVI SchemaVersionsPVI_Embedeed = SchemaVersionsPVI.Loi201603a;

        #region MillesimeInutilise et ses méthodes

        public const string Millesime_Mois = "07";
        public const string Millesime_Annee = "2017";

        #endregion
        
        private double _cout;
        /// <summary>
        /// Rule set name, non-null from construction.
        /// </summary>
        private string _ruleset = "Ruleset2009";
        private string _libelleSages;
        /// <summary>
        /// Starts empty so the signed flow is never null before assignment; Reinitialise clears it
        /// again on copies.
        /// </summary>
        private string _fluxSigne = string.Empty;
        /// <summary>
        /// OptionalField lets formatter-based deserialization accept streams written without this
        /// field, leaving it null.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private List<XmlActeParser.BookmarkExtraction> _clausesActe;
        /// <summary>
        /// Flagged as optional for formatter-based deserialization, like the other clause lists
        /// here.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private List<string> _clausesActeTFCTC;
        private List<string> _clausesActeTCTNRC;
        /// <summary>
        /// Flagged as optional for formatter-based deserialization, like _clausesActe.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private List<string> _clausesActePVI;

        public const string CERFA_2048_TAB_SD_NON_TELEACTABLES = "Les schémas actuels (fournis par la DGFIP) de transmission des informations relatives aux PLUS-VALUES ne permettent pas de téléacter le CERFA 2048-TAB-SD excepté en cas d'exonération.";

        private Hashtable _conjCache;
        #endregion

        #region methodes

        /// <summary>
        /// Permet de creer une nouvelle PlusValue a partir d'une PlusValue existante
        /// </summary>
        /// <param name="numeroDepot"> Le numéro de dépot a utiliser (doit être renseigné si la PlusValue est destinée à être mutualisée)</param>
        /// <returns>Le nouveau numéro du document ou zéro</returns>
        public decimal Duplicate(decimal numeroDepot = -1)
        {
            //Non seulement on change le numéro du document, on cree une nouvelle extraction bdd, tout cela complétement isole
            //de la plus value doublee
            PlusValuesImmo plusvalue = Load(Numero);
            // Load rebuilds a separate instance from the stored XML, so nothing in memory is
            // shared with this declaration; it is flagged clean but new before being reset.
            plusvalue.IsDirty = false;
            plusvalue.IsNew = true;

            // The copy gets its own row object, filled from this declaration's row, so its later
            // saves go through a row separate from the source's.
            plusvalue._pviBDD = new Pvi();
            plusvalue._pviBDD.CopyFrom(_pviBDD);
            plusvalue.MarkNew();

            // Reinitialise clears the copy's numbers, state, dates, bank details and signatures;
            // its NumeroDepot of -1 is replaced just below by the argument, whose default is also
            // -1.
            Reinitialise(plusvalue);

            // A fresh document record, so the copy's DocaAct is distinct from the source's.
            plusvalue._docaactBDD = new DocaAct();

            plusvalue.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();
            // The copy's code is looked up again and, when the entry found carries a different
            // Code, that returned code replaces the stored one.
            ZalsaRen.WinNotaires.Business.CodeSages s = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(plusvalue.CodeSages);
            if ((s != null) && (s.Code != plusvalue.CodeSages))
            {
                plusvalue.CodeSages = s.Code;
            }
            plusvalue.NumeroDepot = numeroDepot;
            // On failure the caller gets 0; on success it gets the new document number, not the
            // PVI number.
            if (!plusvalue.Save())
                return (decimal)0.0;
            return plusvalue.NumeroDocument;
        }

        private void MarkNew()
        {
            IsNew = true;
        }

        /// <summary>
        /// Resets everything that ties a declaration to an earlier submission: state back to
        /// preparation, document, transfer and CDC transfer numbers, four bank fields, request, AOP
        /// and signature dates to default(DateTime), deposit to -1, signed data emptied; creation
        /// date becomes now.
        /// </summary>
        private static void Reinitialise(PlusValuesImmo pvi)
        {
            pvi.FluxSigne = string.Empty;
            pvi.NumeroDocument = 0;
            pvi.DateCreation = DateTime.Now;
            pvi.Etat = EtatPvi.EnCoursDePreparation;
            pvi.NumeroVirement = 0;
            pvi.VirementCDC.Numero = string.Empty;
            pvi.Usager.Rib_usager.Compte = string.Empty;
            pvi.Usager.Rib_usager.Code_banque = string.Empty;
            pvi.Usager.Rib_usager.Code_guichet = string.Empty;
            pvi.Usager.Rib_usager.Domiciliation = string.Empty;
            pvi.HideInSuivi = false;
            pvi.DateDemandeVirement = new DateTime();
            pvi.DateRefusAOP = new DateTime();
            pvi.DateReceptionAOP = new DateTime();
            pvi.DateSignature = new DateTime();
            pvi.NumeroDepot = -1;
            pvi.Base64PVISigne = string.Empty;
        }
        #endregion

        #region Properties

        #region CERFA
        public enum CERFA
        {
            CERFA_2048_IMM_SD,
            CERFA_2048_TAB_SD,
            NonConcerne,
            CERFA_ToDefined
        }

        /// <summary>
        /// Without a required CERFA value the answer is NonConcerne. Past preparation, neither flag
        /// also means NonConcerne. Otherwise IMM wins over TAB, and an undecided draft gives
        /// CERFA_ToDefined. Example: state EnCoursDePreparation, no flag set, one exoneration
        /// clause empty → CERFA_ToDefined.
        /// </summary>
        public CERFA Cerfa
        {
            get
            {
                if (!Constantes2048.CerfaValueRequired)
                    return CERFA.NonConcerne;
                if (Etat > EtatPvi.EnCoursDePreparation)
                {
                    if (!(Cerfa2048_IMM_SD || Cerfa2048_TAB_SD))
                        return CERFA.NonConcerne;
                }
                
                if (Cerfa2048_IMM_SD)
                    return CERFA.CERFA_2048_IMM_SD;
                
                if (Cerfa2048_TAB_SD)
                    return CERFA.CERFA_2048_TAB_SD;

                return CERFA.CERFA_ToDefined;
            }

        }

        /// <summary>
        /// The getter also answers true when TAB is not chosen and all three exoneration clauses
        /// are filled, so a fully exonerated declaration reads as IMM without the flag being
        /// stored.
        /// </summary>
        public bool Cerfa2048_IMM_SD

        {
            get
            {
                if (_cerfa2048_IMM_SD)
                    return _cerfa2048_IMM_SD;

                if (!_cerfa2048_TAB_SD && ExonerationTotal)
                    return true;

                return false;
            }
            set
            {
                // Setting IMM also sets TAB to the opposite; e.g. setting IMM false leaves TAB
                // true.
                if (_cerfa2048_IMM_SD != value)
                {
                    _cerfa2048_IMM_SD = value;
                    _cerfa2048_TAB_SD = !value;
                    NotifyPropertyChanged("Cerfa2048_IMM_SD");
                }
            }
        }

        public bool Cerfa2048_TAB_SD
        {
            get
            {
                return _cerfa2048_TAB_SD;
            }
            set
            {
                // Mirror of the IMM setter: setting TAB also sets IMM to the opposite, so one
                // assignment fixes both flags.
                if (_cerfa2048_TAB_SD != value)
                {
                    _cerfa2048_TAB_SD = value;
                    _cerfa2048_IMM_SD = !value;
                    NotifyPropertyChanged("Cerfa2048_TAB_SD");
                }
            }
        }

        #endregion
        #region PL SVE / BNV

        /// <summary>
        /// Created lazily with the one-argument constructor; Create and unlocked LoadFromPvi assign
        /// it directly with the two-argument constructor instead.
        /// </summary>
        public PlusValueNette PlusValueNette
        {
            get
            {
                if (_plusValueNette == null)
                    _plusValueNette = new PlusValueNette(this);
                return _plusValueNette;
            }
        }

        #endregion
        #endregion

        #region Methodes

        public static PlusValuesImmo Create(decimal numeroActe, decimal biennum, List<decimal> idCedants, UpdateStateDelegate updatestate, bool exoneration)
        {
            // Public entry point; every declaration built here gets deposit identifier "001".
            return Create(numeroActe, biennum, idCedants, "001", updatestate, exoneration);
        }

        private static PlusValuesImmo Create(decimal numeroacte, decimal biennum, List<decimal> idCedants, string idDepotPvi, UpdateStateDelegate updatestate, bool exoneration)
        {
            // Recuperation des infos liees a l'acte

            Acte acte = ZalsaRen.Common.Extensions.Extensions.ThrowIfNull<Acte>(Acte.GetActe(numeroacte), "Impossible de trouver la fiche acte.");

            // Replaced with a no-op so each progress report below can be called without a null
            // check.
            if (updatestate == null)
                updatestate = (s) => { };

            updatestate("Extraction de l'acte...");
            // The act must already be drafted; this yields the path of its Word 2003 XML export or
            // throws with that message.
            string pathDocWord = ZalsaRen.Common.Extensions.Extensions.ThrowIfNullOrEmpty(acte.ExtractWord2003XmlDocument(), "Vous devez rédiger votre acte au préalable.");

            // Recuperation du texte pour l'ISF Detector

            updatestate("Conversion du texte de l'acte...");
            XmlActeParser parser = new XmlActeParser();
            // Parse errors are swallowed, so an act lacking bookmarks still continues; a missing
            // data map then surfaces in the importer check below.
            try
            {
                parser.ParseFile(pathDocWord);

            }
            catch
            {
                //Erreur liée à l'absence de signets
            }

            // Recuperation du document lié a l'acte

            updatestate("Import des données de l'acte...");
            XmlDataMapImporter lecteurDatamap = ZalsaRen.Common.Extensions.Extensions.ThrowIfNull<XmlDataMapImporter>(XmlDataMapImporter.Create(parser.XmlDataMap, acte.Num), "L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.");
            
            // The declaration itself comes from the act's structured data for the given property
            // and seller ids.
            PlusValuesImmo pvi = ZalsaRen.Common.Extensions.Extensions.ThrowIfNull<PlusValuesImmo>(lecteurDatamap.ImportPlusValue(biennum, idCedants), "L'import des données structurées de l'acte a échoué.");
            
            // Every new declaration starts on the Loi201603a schema and version "2009", and takes
            // act number, dossier and signature date from the act; deposit stays -1 until one is
            // assigned.
            pvi.VersionSchemaImm2048_Created = SchemaVersionsPVI.Loi201603a;
            pvi.VersionSchemaImm2048_Saved = SchemaVersionsPVI.Loi201603a;
            pvi.Version = "2009";
            pvi.NumeroActe = acte.Num;
            pvi.NumeroDossier = acte.Dosnum;
            pvi.NumeroDepot = -1;
            pvi.IdDepotPvi = idDepotPvi;
            pvi.DateSignature = acte.Dats;
            // Order matters: price and code are taken from the act only after the import, so
            // imported values can be checked first.
            UpdatePrixVente(acte, pvi);
            pvi.UpdateCodeSages(parser.XmlDataMap);

            // The title is built from the act's name once the import has set the project version.
            UpdateTitre(acte, pvi);

            // Exceptions a gerer pour les redacteurs d actes > 30 caractères
            if (pvi.VersionCH == VersionProjet.Version2009)
                pvi.Formulaire2048.RedacteurActe.Nom = Redacteur.GetNomNotaireMoinsXCar(pvi.Formulaire2048.RedacteurActe.Nom, 200);
            else
                pvi.Formulaire2048.RedacteurActe.Nom = Redacteur.GetNomNotaireMoinsXCar(pvi.Formulaire2048.RedacteurActe.Nom, 30);

            // Pour la declaration Date de signature a afficher ET modifiable
            pvi.ShowDateSignatureDeclaration = true;

            // Initialisation des variables pour plus value nette

            pvi._plusValueNette = new PlusValueNette(pvi, true); // Initialisation

            // The parser is non-null here, so clauses come from the bookmarks already extracted
            // rather than a second read of the act.
            LoadClausesPlusValues(pvi, parser);

            // Paramétrage exonération si demande

            if (exoneration)
                SetExoneration(pvi);

            // Récupération infos depuis dossier si datamap KO

            GetInfosFromDossierIfDatamapIsKO(pvi, biennum, idCedants);

            // Si code sages the force
            if (pvi.CodeSages != null)
            {
                // Same normalisation as in Duplicate: the stored code is replaced by the Code of
                // the entry it resolves to.
                ZalsaRen.WinNotaires.Business.CodeSages sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(pvi.CodeSages);
                if (sages != null)
                    pvi.CodeSages = sages.Code;
            }

            return pvi;
        }

        /// <summary>
        /// Only fills the price when the import left it at 0, using the first designation of the
        /// act's property variable; no variable or no designation leaves it at 0.
        /// </summary>
        private static void UpdatePrixVente(Acte acte, PlusValuesImmo pvi)
        {
            if (pvi.PrixDeVente == 0)
            {
                VariableActe variablePrixVente = acte.Variables[CodesVariableActe.Biens];
                if (variablePrixVente != null)
                    if (variablePrixVente.Designations != null && variablePrixVente.Designations.Count > 0)
                        pvi.PrixDeVente = variablePrixVente.Designations[0].PrixVente;
            }
        }

        /// <summary>
        /// Title is "PVI " plus the act's Nom1 restricted to a character class and trimmed; the
        /// Version2008 class additionally admits ÿ and Ÿ.
        /// </summary>
        private static void UpdateTitre(Acte acte, ISimpleTeleactable pvi)
        {
            if (((ICodeSagesContainer)pvi).VersionCH == VersionProjet.Version2008)
                pvi.Titre = "PVI " + acte.Nom1.KeepOnlyAllowedChars(@"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]").Trim();
            else
                pvi.Titre = "PVI " + acte.Nom1.KeepOnlyAllowedChars(@"[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
        }

        /// <summary>
        /// Fills all three exoneration clauses; when each lookup returns text, ExonerationTotal
        /// becomes true and Cerfa2048_IMM_SD reads true.
        /// </summary>
        private static void SetExoneration(PlusValuesImmo pvi)
        {
            pvi.SetClauseExoGeneriquePVI();
            pvi.SetClauseExoGeneriqueTFCTC();
            pvi.SetClauseExoGeneriqueTCTNRC();
        }

        /// <summary>
        /// Three independent gaps are filled from the dossier: a missing property, an empty seller
        /// list and an empty buyer list; anything the import already supplied is left alone.
        /// </summary>
        private static void GetInfosFromDossierIfDatamapIsKO(PlusValuesImmo pvi, decimal BienId, List<decimal> VendeursIds)
        {
            if (pvi.Formulaire2048.BienCede == null)
            {
                if (BienId == 0)
                {
                    // Si le bienId n'a pas été passé en parametre alors on récupère le premier bien issu de l'acte en cours
                    BienId = (decimal)(BienCollection.FromActe(pvi.NumeroActe)?.First()?.Id);
                }

                // The property comes from its dossier record, and the code is recomputed once that
                // property is present.
                pvi.AjouterImmeuble(WinnotExchange.WinnotDataImporter.Desaact2DesignationBien(Bien.GetBien(BienId), WinnotExchange.WinnotDataImporter.ImportType.PlusValue));
                pvi.CodeSages = pvi.GetCodeSages();
            }

            if (pvi.Formulaire2048.Cedant.Identifiants.Count == 0)
            {
                foreach (var clientid in VendeursIds)
                {
                    Client client = Client.GetClient(clientid);
                    // Each seller id is loaded and added as a natural or legal person; a client
                    // that is neither is skipped.
                    if (client.IsPP())
                        pvi.AjouterCedant(WinnotExchange.WinnotDataImporter.Client2PersonnePhysique(client, client.Num.ToString().Trim()));
                    else if (client.IsPM())
                        pvi.AjouterCedant(WinnotExchange.WinnotDataImporter.Client2PersonneMorale(client, client.Num.ToString().Trim()));
                }
            }

            // Récupération des informations de l'acquereur pour la zone cessionnaire, si celle ci est vide (à cause d'une erreur de l'import ? utilisation des datamaps ?)
            if (!pvi.Formulaire2048.Cession.AcquereurPersonneMorale.Any() && !pvi.Formulaire2048.Cession.AcquereurPersonnePhysique.Any())
            {
                // Buyers are the act's acquirer clients, converted with the same natural/legal
                // person split as sellers.
                ClientCollection cessionnaires = ClientCollection.FromActeAcquereur(pvi.NumeroActe);

                foreach (var client in cessionnaires)
                {
                    if (client.IsPP())
                        pvi.AjouterAcquereur(WinnotExchange.WinnotDataImporter.Client2PersonnePhysique(client, client.Num.ToString().Trim()));
                    else if (client.IsPM())
                        pvi.AjouterAcquereur(WinnotExchange.WinnotDataImporter.Client2PersonneMorale(client, client.Num.ToString().Trim()));
                }
            }
        }

        /// <summary>
        /// Does nothing when legal clauses are not managed; with no parser the clauses are
        /// extracted from the act number instead of parsed bookmarks.
        /// </summary>
        private static void LoadClausesPlusValues(PlusValuesImmo plusValuesImmo, XmlActeParser parser)
        {
            if (!plusValuesImmo.ShouldManageClausesJuridiques)
                return;

            if (parser == null)
                plusValuesImmo._clausesActe = ExtraireClausesPlusValues(plusValuesImmo.NumeroActe);
            else
                plusValuesImmo._clausesActe = ExtraireClausesPlusValues(parser.BkmExtracted);
        }

        /// <summary>
        /// Overload that sets the PVI clause as given, bypassing the lookup.
        /// </summary>
        public void SetClauseExoGeneriquePVI(string clauseToSet)
        {
            base.ClauseExonerationPVI = clauseToSet;
        }

        /// <summary>
        /// Looks up a clause from the act's description and its family type; when the description
        /// or the result is empty, the existing clause is kept and an empty string is returned.
        /// </summary>
        public string SetClauseExoGeneriquePVI()
        {
            // Recuperation du textedescriptif de l'acte
            string acteDesc = Acte.GetActeDesc(NumeroActe);
            if (string.IsNullOrEmpty(acteDesc))
                return string.Empty;

            // Recuperation de la TypeBible Famille de l'acte
            string TypeBible = Acte.TypeBible((int)NumeroActe);

            ClausesExoneration clauseExo = new ClausesExoneration(TypeBible);
            string clauseExoPVI = clauseExo.GetClauseExonerationPVI(acteDesc, TypeBible);

            if (string.IsNullOrEmpty(clauseExoPVI))
                return string.Empty;

            base.ClauseExonerationPVI = clauseExoPVI;
            return clauseExoPVI;
        }

        public void SetClauseExoGeneriqueTFCTC()
        {
            // Copies the ClauseExoTFCTC value into the base clause without any act lookup.
            base.ClauseExonerationTFCTC = ClauseExoTFCTC;
        }
        public void SetClauseExoGeneriqueTFCTC(string clauseToSet)
        {
            base.ClauseExonerationTFCTC = clauseToSet;
        }

        /// <summary>
        /// Same lookup as the PVI variant but for the TCTNRC clause: empty description or result
        /// leaves the clause unchanged and returns empty.
        /// </summary>
        public string SetClauseExoGeneriqueTCTNRC()
        {
            // Recuperation du texte descriptif de l'acte
            string acteDesc = Acte.GetActeDesc(NumeroActe);
            if (string.IsNullOrEmpty(acteDesc))
                return string.Empty;

            // Recuperation de la TypeBible Famille de l'acte
            string TypeBible = Acte.TypeBible((int)NumeroActe);

            // Recuperation des clauses exo
            ClausesExoneration clauseExo = new ClausesExoneration(TypeBible);
            string clauseExoTCTNRC = clauseExo.GetClauseExonerationTCTNRC(acteDesc, TypeBible);
            if (string.IsNullOrEmpty(clauseExoTCTNRC))
                return string.Empty;
            
            base.ClauseExonerationTCTNRC = clauseExoTCTNRC;
            return clauseExoTCTNRC;
        }

        public void SetClauseExoGeneriqueTCTNRC(string clauseToSet)
        {
            base.ClauseExonerationTCTNRC = clauseToSet;
        }

        /// <summary>
        /// True only when all three clauses are non-empty; a whitespace-only clause still counts as
        /// filled.
        /// </summary>
        public bool ExonerationTotal
        {
            get
            {
                return (!string.IsNullOrEmpty(base.ClauseExonerationPVI) &&
                        !string.IsNullOrEmpty(base.ClauseExonerationTFCTC) &&
                        !string.IsNullOrEmpty(base.ClauseExonerationTCTNRC));
            }
        }
        
        /// <summary>
        /// Acts only when the attestation is null, blank or "-", so a typed attestation is never
        /// overwritten.
        /// </summary>
        public void SetAttestationDefaultValueIfNeeded()
        {
            if (string.IsNullOrEmpty(base.Formulaire2048.AttestationSignature) ||
                string.IsNullOrEmpty(base.Formulaire2048.AttestationSignature.Trim()) ||
                string.Equals(base.Formulaire2048.AttestationSignature, "-", StringComparison.InvariantCultureIgnoreCase))
            {
                string attestationSignature = "Maître {0} certifie et atteste que la présente déclaration de plus-value a été signée par le(s) déclarant(s) le {1}";

                if (VersionCH == VersionProjet.Version2009)
                {
                    // A filled, non-default accredited representative switches the wording to the
                    // representative form, legal or natural person; the check uses the 2009 or
                    // 2008 members depending on VersionCH.
                    if (Formulaire2048.Cedant != null && Formulaire2048.Cedant.RepresentantAccredite != null && Formulaire2048.Cedant.RepresentantAccredite.ContainsRepresentant2009 &&
                        !Formulaire2048.Cedant.RepresentantAccredite.Equals(new RepresentantAccredite()))
                    {
                        if (Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2009)
                        {
                            attestationSignature = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant légal de la société d'accréditation du vendeur le {1} et être en possession de l'agrément et des pouvoirs nécessaires";
                        }
                        else
                        {
                            attestationSignature = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant accrédité du vendeur le {1} et être en possession de son agrément";
                        }
                    }
                }
                else // "Version2008"
                {
                    if (Formulaire2048.Cedant != null && Formulaire2048.Cedant.RepresentantAccredite != null && Formulaire2048.Cedant.RepresentantAccredite.ContainsRepresentant2008 &&
                        !Formulaire2048.Cedant.RepresentantAccredite.Equals(new RepresentantAccredite()))
                    {
                        if (Formulaire2048.Cedant.RepresentantAccredite.IsPersonneMorale2008)
                        {
                            attestationSignature = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant légal de la société d'accréditation du vendeur le {1} et être en possession de l'agrément et des pouvoirs nécessaires";
                        }
                        else
                        {
                            attestationSignature = "Maître {0} certifie et atteste que la présente déclaration a été signée par le représentant accrédité du vendeur le {1} et être en possession de son agrément";
                        }
                    }
                }

                // Without a drafter name nothing is written; otherwise {0} gets the name and {1}
                // today's short date in the current culture.
                if (!string.IsNullOrEmpty(Formulaire2048.RedacteurActe.Nom))
                {
                    DateTime dateSignature = DateTime.Now; // l'attestation est signée au moment de la validation du PVI
                    Formulaire2048.AttestationSignature = string.Format(attestationSignature, Formulaire2048.RedacteurActe.Nom, dateSignature.ToShortDateString());
                }
            }
        }
        
        public static PlusValuesImmo Load(decimal numeroPvi)
        {
            // Loads by PVI number; LoadFromDocNum does the same by document number.
            Pvi plusValueBDD = Pvi.GetPvi(numeroPvi);
            return LoadFromPvi(plusValueBDD);
        }

        public static PlusValuesImmo LoadFromDocNum(decimal numeroDocument)
        {
            Pvi plusValueBDD = Pvi.GetPviFromDocNum(numeroDocument);
            return LoadFromPvi(plusValueBDD);
        }

        /// <summary>
        /// Each failure throws ApplicationException with its own message: no row, no extracted
        /// file, or deserialization returning null.
        /// </summary>
        public static PlusValuesImmo LoadFromPvi(Pvi dbPvi)
        {
            if (dbPvi != null)
            {
                DocaAct dbDocAct = DocaAct.GetDocaAct(dbPvi.NumeroDocument);
                string extractedDocName = dbPvi.ExtractDocument();

                if (!string.IsNullOrEmpty(extractedDocName))
                {
                    PlusValuesImmo pvi = XmlSerialization.LoadFromFile<PlusValuesImmo>(extractedDocName, true);
                    if (pvi != null)
                    {
                        // The temporary extracted file is deleted once deserialized; the row and
                        // any document record are then attached, replacing the constructor's
                        // defaults.
                        dbPvi.DeleteExtractedDocument();
                        pvi._pviBDD = dbPvi;

                        if (dbDocAct != null)
                            pvi._docaactBDD = dbDocAct;

                        // Marked clean after the internal fields are set, so loading alone does
                        // not appear as an edit.
                        pvi.IsDirty = false;

                        //Afin de pallier le fait que le CFG du DGFIP est incomplet pour le schema destination => cf ClassFileGenerator.cs la fonction MethodAbleSerializeAttribute_2048 pour une utilisation aussi dans mutualisation
                        pvi.UpdateRuleset(string.Empty);

                        // Unlocked declarations whose declaration date is on or after the cut-off
                        // in the code move to Loi201603a; locked ones keep their stored schema.
                        if (!pvi.IsLocked && (pvi.VersionSchemaImm2048_Saved != SchemaVersionsPVI.Loi201603a) && pvi.Formulaire2048.Liquidation.DateDeclarationDefaultNow >= new DateTime(2016, 3, 1))
                            pvi.VersionSchemaImm2048_Saved = SchemaVersionsPVI.Loi201603a;

                        // Initialisation des variables pour plus value nette
                        if (!pvi.IsLocked)
                            pvi._plusValueNette = new PlusValueNette(pvi, false); // Initialisation

                        // Cost is recomputed on every load unless the form is an external PDF.
                        if (!pvi.Formulaire2048.PdfExterne)
                            pvi.Cout = pvi.CalculCout();
                        
                        if (!pvi.IsLocked)
                        {
                            // Unset transfer and signature dates (default(DateTime)) default to
                            // DateDeclarationDefaultNow, only while unlocked.
                            if (pvi.Formulaire2048.Cession.TransfertPropriete.Date == default(DateTime))
                                pvi.Formulaire2048.Cession.TransfertPropriete.Date = pvi.Formulaire2048.Liquidation.DateDeclarationDefaultNow;
                            if (pvi.Formulaire2048.Liquidation.DateSignatureDeclaration == default(DateTime))
                                pvi.Formulaire2048.Liquidation.DateSignatureDeclaration = pvi.Formulaire2048.Liquidation.DateDeclarationDefaultNow;
                            pvi.ShowDateSignatureDeclaration = true;
                        }

                        return pvi;
                    }
                    throw new ApplicationException("Impossible d'ouvrir la plus-value (XmlSerialize).");
                }
                throw new ApplicationException("Impossible d'extraire le document.");
            }
            throw new ApplicationException("Impossible de trouver la fiche plus-value (Table Pvi).");
        }

        /// <summary>
        /// Returns false when there is no row; a new row first draws its document and PVI numbers,
        /// then the document record mirrors the row.
        /// </summary>
        public bool Save()
        {
            if (_pviBDD != null)
            {
                if (_pviBDD.IsNew())
                {
                    _pviBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    _pviBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.PVI);
                }
                if (_docaactBDD.IsNew())
                    _docaactBDD.Code = "V";
                _docaactBDD.Num = _pviBDD.NumeroDocument;
                _docaactBDD.Date = _pviBDD.DateCreation;
                _docaactBDD.Titre = _pviBDD.Titre;
                _docaactBDD.ActNum = _pviBDD.NumeroActe;
                _docaactBDD.DosNum = _pviBDD.NumeroDossier;

                // The stored exoneration flag is refreshed from the three clauses at each save.
                Exoneration = ExonerationTotal;
                
                //Cast en tant que 2011 à la sauvegarde (afin de pouvoir dupliquer les PVI en tant que PVI 2011)
                VersionSchemaImm2048_Saved = SchemaVersionsPVI.Loi201603a;

                // With no document file name, only the row and document record are saved, further
                // down.
                string extractedDocName = _pviBDD.DocumentFilename;
                if (!string.IsNullOrEmpty(extractedDocName))
                {
                    try
                    {
                        string xml;
                        //On génére un flux XML UTF8 conforme, tandis que XmlSerialization.Save génére un UTF16 et les infos encoding ne passe pas (en mode décryptage)
                        using (MemoryStream stream =
                 new MemoryStream())
                        {
                            XmlWriterSettings settings = new XmlWriterSettings();
                            settings.CheckCharacters = true;
                            settings.ConformanceLevel = ConformanceLevel.Document;
                            settings.Encoding = Encoding.UTF8;
                            settings.OmitXmlDeclaration = false;
                            settings.Indent = true;
                            using (XmlWriter writer =
                                   XmlWriter.Create(stream, settings))
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(PlusValuesImmo));

                                // Serializes the whole object as UTF-8 XML; disposing the writer
                                // flushes it before the stream is read back.
                                serializer.Serialize(writer, this);
                            }

                            using (StreamReader r = new StreamReader(stream, Encoding.UTF8))
                            {
                                // Rewinds the stream, which the writer left at its end; the reader
                                // skips the UTF-8 byte order mark.
                                stream.Seek(0, SeekOrigin.Begin);
                                xml = r.ReadToEnd();
                            }
                        }
                        string extractedDoc = Path.Combine(ParametresIni.RepertoireTemporaire, extractedDocName);
                        // Delete then append overwrites the temp file; File.Delete raises no error
                        // when the file is absent.
                        File.Delete(extractedDoc);
                        File.AppendAllText(extractedDoc, xml);

                        // If SaveDocument or the row save returns false here, the save is
                        // reported as failed.
                        if (_pviBDD.SaveDocument())
                        {
                            // The row is saved only after its document; the document record's own
                            // Save result is not checked.
                            if (_pviBDD.Save())
                            {
                                _docaactBDD.Save();
                                IsDirty = false;
                                return true;
                            }
                        }
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in serializing, writing or saving is rethrown as a
                        // SerializationException wrapping the cause.
                        throw new SerializationException("Erreur lors de la sauvegarde de la plus value", ex);
                    }
                }
                if (_pviBDD.Save())
                {
                    _docaactBDD.Save();
                    IsDirty = false;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Serialisation et XSLT

        /// <summary>
        /// Serializes only Formulaire2048, using its runtime type, into UTF-8 XML; serializer
        /// errors are wrapped in SerializationException.
        /// </summary>
        private string serializeForm2048()
        {
            string xml;
            //On génére un flux XML UTF8 conforme, tandis que XmlSerialization.Save génére un UTF16 et les infos encoding ne passe pas (en mode décryptage)
            using (MemoryStream stream =
     new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings
                                             {
                                                 CheckCharacters = true,
                                                 ConformanceLevel = ConformanceLevel.Document,
                                                 Encoding = Encoding.UTF8,
                                                 OmitXmlDeclaration = false,
                                                 Indent = true
                                             };
                using (XmlWriter writer =
                       XmlWriter.Create(stream, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(Formulaire2048.GetType());

                    try
                    {
                        serializer.Serialize(writer, Formulaire2048);
                    }
                    catch (Exception e)
                    {
                        throw new SerializationException("Erreur lors de la serialisation de la plus value", e);
                    }
                }

                using (StreamReader r = new StreamReader(stream, Encoding.UTF8))
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    xml = r.ReadToEnd();
                }
            }
            return xml;
        }

        public string TransformXSLTForm2048()
        {
            //Si Version 2011
            if (this.AnneeReferenceCERFA >= 2011)
                return XsltTransform.TransformXmlWithXslt(serializeForm2048(), Resources.pviscriptWL74_62abc);
            else if (this.Constantes2048.HasLigne74)
                return XsltTransform.TransformXmlWithXslt(serializeForm2048(), Resources.pviscriptWL74);
            else
                return XsltTransform.TransformXmlWithXslt(serializeForm2048(), Resources.pviscript);
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Parameterless constructor, also used by XmlSerializer: a fresh row with the last
        /// connected user's initials and creation time now, and a document record with code "V";
        /// LoadFromPvi later replaces the row and, when found, the document record.
        /// </summary>
        public PlusValuesImmo()
        {
            // Init des valeurs par défaut
            _pviBDD = new Pvi();

            _pviBDD.Initiales = ParametresIni.DernierConnecte;

            _pviBDD.DateCreation = DateTime.Now;

            _docaactBDD = new DocaAct();
            _docaactBDD.Code = "V";

        }

        #endregion

        #region TemporaryProprietes

        private bool _cout_Total_Nul = false;

        /// <summary>
        /// Stored on the row and excluded from the XML; change notification fires only when the
        /// value actually changes.
        /// </summary>
        [XmlIgnore]
        public bool HideInSuivi
        {
            get
            {
                return _pviBDD.HideInSuivi;
            }
            set
            {
                if (_pviBDD.HideInSuivi != value)
                {
                    _pviBDD.HideInSuivi = value;
                    NotifyPropertyChanged("HideInSuivi");
                }
            }
        }
        #endregion
    }
}
