/*
 * Wraps one tracked formality (an ISuivi) as a bindable row for a follow-up list, reading its data
 * through read-only properties and keeping only a selection flag and an error text locally, both
 * of which raise PropertyChanged. The static methods build these rows:
 * FormaliteParapheurColToSuivis picks, for a given parapheur state, which collections and workflow
 * states to query. Each AddParapheur helper then wraps the query results through
 * FormaliteColToSuivis and tags every row with a SuiviTypeFormaliteAll value. That tag drives the
 * instance actions: SignCopie, SignFlux, SendFlux and GetCopieAuthentique each switch on
 * TypeFormalite, reload the matching business object from DocNum and call its signing, sending or
 * MHT method. A type a switch does not handle, or an object that fails to load, gives false or an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralbenex.Common.Controls.WPF;
using Ralbenex.WinNotaires.AaseMicen.Business.Sign;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.AAE.Model;
using Ralbenex.WinNotaires.GALRONEX.Enumerations;
using Ralbenex.WinNotaires.Common.AavExtracteur;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.AaseMicen;
using ZalsaRen.WinNotaires.Business.AvantContrat;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using Ralbenex.WinNotaires.Mail.WpfUi;
using Ralbenex.WinNotaires.Teleactes.Business.DdeCopie;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.PervalBien.Business;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire;
using Ralbenex.WinNotaires.Data;


namespace Ralbenex.WinNotaires.Suivi
{
    /// <summary>
    /// Row view-model for one formality. Every data property reads the wrapped ISuivi at access
    /// time, so it shows that object's current values. Only Selection and Error are stored in this
    /// class, and only those two raise change notifications.
    /// </summary>
    public class SuiviTeleactes : INotifyPropertyChanged
    {
        #region Membres privés

        /// <summary>
        /// The wrapped formality, set once by the constructor and never replaced. The constructor
        /// does not check it, so a null formality fails on the first property read rather than at
        /// construction.
        /// </summary>
        private readonly ISuivi _formalite;

        /// <summary>
        /// Row check-box state. It lives only in this wrapper and is not written back to the
        /// formality.
        /// </summary>
        private bool _selection;
        /// <summary>
        /// Starts as an empty string rather than null, so IsOnError is false and ErrorDetails is
        /// empty for a new row.
        /// </summary>
        private string _error = string.Empty;

        #endregion

        #region Constructeur

        /// <summary>
        /// The type tag is supplied by the caller and not derived from the formality. It alone
        /// decides which branch the Sign, Send and copy methods take.
        /// </summary>
        public SuiviTeleactes(ISuivi formalite, SuiviTypeFormaliteAll typeFormalite)
        {
            _formalite = formalite;
            TypeFormalite = typeFormalite;
        }

        #endregion

        #region Membres publics

        #region Propriétés

        public string TitreDossier
        {
            // A null dossier name becomes an empty string. Notaire below does the same, but
            // Conservation and Titre pass their value through unchanged and can be null.
            get { return _formalite.NomDossier ?? string.Empty; }
        }

        public string Notaire
        {
            get { return _formalite.Notaire ?? string.Empty; }
        }

        public string Conservation
        {
            // Returned as stored, with no null-to-empty substitution.
            get { return _formalite.NomConservation; }
        }

        public bool IsSagesActif
        {
            get { return _formalite.IsSagesActif; }
        }

        /// <summary>
        /// The date properties from here on pass the formality's DateTime values through with no
        /// conversion.
        /// </summary>
        public DateTime DateAcceptation
        {
            get { return _formalite.DateAccept; }
        }

        public DateTime DateCreation
        {
            get { return _formalite.DateCreation; }
        }

        public DateTime DateSignatureFlux
        {
            get { return _formalite.DateSignatureFlux; }
        }

        public DateTime DateSignatureActe
        {
            get { return _formalite.DateSignatureActe; }
        }

        public DateTime DateEnvoiFlux
        {
            get { return _formalite.DateEnvoiFlux; }
        }

        public string Titre
        {
            get { return _formalite.Titre; }
        }

        /// <summary>
        /// Always an empty string, whatever the formality holds.
        /// </summary>
        public string Etat
        {
            get { return ""; }
        }

        /// <summary>
        /// The document number. Every action method in this class uses it as the key to reload the
        /// underlying business object.
        /// </summary>
        [Description("Numéro de document")]
        public decimal DocNum
        {
            get { return _formalite.NumeroDocument; }
        }

        /// <summary>
        /// The dossier number, exposed for display only. No method in this class uses it.
        /// </summary>
        [Description("Numéro de dossier")]
        public decimal DosNum
        {
            get { return _formalite.NumeroDossier; }
        }

        #endregion

        #region IsSelected

        public bool Selection
        {
            get { return _selection; }
            // The setter compares before assigning, so setting the same value twice raises
            // PropertyChanged only once.
            set
            {
                if (_selection != value)
                {
                    _selection = value;
                    NotifyPropertyChanged("Selection");
                }
            }
        }

        #endregion

        #region Erreur

        public string Error
        {
            get { return _error; }
            // Changing Error announces both Error and ErrorDetails, because ErrorDetails is
            // computed from Error. IsOnError is not announced and is recomputed each time it is
            // read.
            set
            {
                if (_error != value)
                {
                    _error = value;
                    NotifyPropertyChanged("Error");
                    NotifyPropertyChanged("ErrorDetails");
                }
            }
        }

        public string ErrorDetails
        {
            // Gives the link text when an error is present and empty text otherwise: Error "x"
            // gives "Détails...", while an empty or null Error gives "".
            get { return IsOnError ? "Détails..." : string.Empty; }
        }

        public bool IsOnError
        {
            // Treats null and the empty string the same way, as no error.
            get { return !string.IsNullOrEmpty(Error); }
        }

        #endregion

        #region Propriétés ANF

        public DateTime DateDemandeVirement
        {
            get { return _formalite.DateDemandeVirement; }
        }

        public DateTime DateAOPositif
        {
            get { return _formalite.DateAOPositif; }
        }

        /// <summary>
        /// Returns a display label instead of a bool: "ANF" when the formality is eligible,
        /// otherwise an empty string.
        /// </summary>
        public string IsEligibleANF
        {
            get { return _formalite.IsEligibleANF ? "ANF" : string.Empty; }
        }

        #endregion

        /// <summary>
        /// Settable after construction. Changing it switches the branch that the action methods
        /// take, but it raises no PropertyChanged.
        /// </summary>
        public SuiviTypeFormaliteAll TypeFormalite { get; set; }

        public string GroupeTypeFormalite
        {
            // Group label computed on each read from the current TypeFormalite by
            // EnumTools.GetGroupeLibelle.
            get { return EnumTools.GetGroupeLibelle(TypeFormalite); }
        }

        public string IsAnfStock
        {
            // "Anf-Stock" only when the formality is ANF-eligible and the server setting
            // UrlAnfStockVisible is true; if either is false, the result is empty.
            get { return _formalite.IsEligibleANF && ParametresServeurIni.UrlAnfStockVisible ? "Anf-Stock" : ""; }
        }
        #endregion

        #region Méthodes statiques

        #region Conversion

        /// <summary>
        /// Wraps each ISuivi in source order and gives every row the same type tag. A null or empty
        /// input returns a new empty collection, never null, so callers can AddRange the result
        /// directly.
        /// </summary>
        public static ViewableCollection<SuiviTeleactes> FormaliteColToSuivis(
            ViewableCollection<ISuivi> formalites, SuiviTypeFormaliteAll typeFormalite)
        {
            ViewableCollection<SuiviTeleactes> viewableCollection = new ViewableCollection<SuiviTeleactes>();
            if (formalites != null && formalites.Count > 0)
            {
                for (int i = 0; i < formalites.Count; i++)
                    viewableCollection.Add(new SuiviTeleactes(formalites[i], typeFormalite));
            }
            return viewableCollection;
        }

        /// <summary>
        /// Maps one parapheur state to a fixed list of queries and concatenates their results in
        /// call order, which also sets the row order. A parapheur state with no case returns an
        /// empty collection.
        /// </summary>
        public static ViewableCollection<SuiviTeleactes> FormaliteParapheurColToSuivis(EtatParapheur etat, FiltreSuivi filtre)
        {
            ViewableCollection<SuiviTeleactes> formalitesSuivis = new ViewableCollection<SuiviTeleactes>();

            switch (etat)
            {
                // Copies to sign: deposits at three states, plus inscriptions and radiations. The
                // ValiderPop deposit call skips the attachment types (see AddParapheurDepot), so
                // only executory copies and sale deeds come back for that state.
                case EtatParapheur.CopieASigner:
                    AddParapheurDepot(formalitesSuivis, EtatDepot.DossierValide1prtEnvoye, filtre);
                    AddParapheurDepot(formalitesSuivis, EtatDepot.Aeu_acceptee, filtre);
                    AddParapheurDepot(formalitesSuivis, EtatDepot.ValiderPop, filtre);
                    AddParapheurInscript(formalitesSuivis, EtatInscription.Dossier_valide1prt, filtre);
                    AddParapheurRadiat(formalitesSuivis, EtatRadiation.DossierValide1prtEnvoye, filtre);
                    break;
                // Flows to sign: the deposit call here also collects the attachment types waiting
                // at ValiderPop, because AddParapheurDepot remaps ValiderPourEnvoyerPop for those
                // types.
                case EtatParapheur.FluxASigner:
                    AddParapheurDepot(formalitesSuivis, EtatDepot.ValiderPourEnvoyerPop, filtre);
                    AddParapheurInscript(formalitesSuivis, EtatInscription.ValiderPourEnvoyerRequete, filtre);
                    AddParapheurRadiat(formalitesSuivis, EtatRadiation.ValiderPourEnvoyerFb, filtre);
                    AddParapheurRequis(formalitesSuivis, EtatRequis.RequisValiderPourEnvoyerABC, filtre);
                    AddParapheurDdeCopie(formalitesSuivis, EtatDemCopie.DemCopie_Validee, filtre);
                    break;
                // Flows ready to send. This is the only parapheur state that also includes Perval
                // and Tac rows.
                case EtatParapheur.FluxAEnvoyer:
                    AddParapheurDepot(formalitesSuivis, EtatDepot.PaquetEnvoyerPop900, filtre);
                    AddParapheurInscript(formalitesSuivis, EtatInscription.EnvoyerRequete, filtre);
                    AddParapheurRadiat(formalitesSuivis, EtatRadiation.EnvoyerFb, filtre);
                    AddParapheurRequis(formalitesSuivis, EtatRequis.RequisPretAEnvoyerABC, filtre);
                    AddParapheurPerval(formalitesSuivis, EtatDepotPerval.DossierASigner, filtre);
                    AddParapheurTac(formalitesSuivis, AvantContratEtat.DossierASigner, filtre);
                    AddParapheurDdeCopie(formalitesSuivis, EtatDemCopie.DemCopie_PretAEnvoyer, filtre);
                    break;
                // Acts and mentions both queried at the MICEN-validated state.
                case EtatParapheur.AaeActeMentionASigner:
                    AddParapheurAase(formalitesSuivis, EtatAase.MICENValidePourSignature, filtre);
                    AddParapheurAaseMention(formalitesSuivis, EtatSspAase.MICENValidePourSignature, filtre);
                    break;
                // The same helper is called for the MICEN and the OSF validation states, so rows
                // from both are combined. Each call queries two SspAase types.
                case EtatParapheur.AaeCopieAuthExecASigner:
                    AddParapheurSspAaseCopie(formalitesSuivis, EtatSspAase.MICENValidePourSignature, filtre);
                    AddParapheurSspAaseCopie(formalitesSuivis, EtatSspAase.OSFValidePourSignature, filtre);
                    break;
                case EtatParapheur.SeancesSignatureADistance:
                    AddParapheurSeancesSignatureADistance(formalitesSuivis, EtatAaseDistance.AttenteExecutantPouvoirParapheur, filtre);
                    break;
                case EtatParapheur.EtatCivilAEnvoyer:
                    AddParapheurEtatCivil(formalitesSuivis, EtatEtatCivil.DemandeEtatCivilPretAEnvoyer, filtre);
                    break;
                case EtatParapheur.EtatCivilASigner:
                    AddParapheurEtatCivil(formalitesSuivis, EtatEtatCivil.EnCoursValide, filtre);
                    break;
                case EtatParapheur.CasierJudiciaireAEnvoyer:
                    AddParapheurCasierJudiciaire(formalitesSuivis, EtatCasierJudiciaire.DemandeeNecessiteSignature, filtre);
                    break;
                case EtatParapheur.CasierJudiciaireASigner:
                    AddParapheurCasierJudiciaire(formalitesSuivis, EtatCasierJudiciaire.DemandeAvecSignature, filtre);
                    break;
            }

            return formalitesSuivis;
        }

        /// <summary>
        /// Every AddParapheur helper follows the same pattern: query by state and filter, wrap the
        /// results with a fixed type tag, and append them. The tag chosen here is what the Sign,
        /// Send and copy switches later use to dispatch.
        /// </summary>
        private static void AddParapheurAase(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatAase etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = AaseBaseCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.AaseActe));
        }

        /// <summary>
        /// Two queries at the same state. Authentic copies are tagged AaseCopieAuthentique and
        /// powers are tagged FilePouvoirAAE, so the two kinds dispatch differently later.
        /// </summary>
        private static void AddParapheurSspAaseCopie(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatSspAase etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = AaseSspCollection.SuiviFromEtat(etat, SspAaseType.CopieAuthentique, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.AaseCopieAuthentique));
            ViewableCollection<ISuivi> viewableCollection1 = AaseSspCollection.SuiviFromEtat(etat,  SspAaseType.PouvoirEspece, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection1, SuiviTypeFormaliteAll.FilePouvoirAAE));
        }
        /// <summary>
        /// Queries only the Mention type, tagged AaseMention. No action switch in this class
        /// handles that tag.
        /// </summary>
        private static void AddParapheurAaseMention(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatSspAase etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = AaseSspCollection.SuiviFromEtat(etat, SspAaseType.Mention, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.AaseMention));
        }

        /// <summary>
        /// Remote signing sessions are tagged AaseSeancesADistance. No action switch in this class
        /// handles that tag, so SignCopie, SignFlux and SendFlux return false for these rows.
        /// </summary>
        private static void AddParapheurSeancesSignatureADistance(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatAaseDistance etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = SeanceAdCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.AaseSeancesADistance));
        }


        /// <summary>
        /// Always queries the executory copy and sale deed types at the given state, then the three
        /// attachment types under a remapped state. Each query result is tagged separately so the
        /// rows dispatch to the deposit branches.
        /// </summary>
        private static void AddParapheurDepot(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatDepot etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = DepotsCollection.SuiviFromEtat(etat, TypeDepot.PremierCopieExecutoire, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.FileDepotCopieExecFusion));
            ViewableCollection<ISuivi> viewableCollection1 = DepotsCollection.SuiviFromEtat(etat, TypeDepot.ActeVente, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection1, SuiviTypeFormaliteAll.DepotActe));

            // Attachment types are skipped for ValiderPop and queried at ValiderPop when the state
            // is ValiderPourEnvoyerPop. Trace: FluxASigner passes ValiderPourEnvoyerPop, so copies
            // and deeds come from that state and attachments from ValiderPop. CopieASigner passes
            // ValiderPop and gets only copies and deeds. Aeu_acceptee gives all five types at
            // Aeu_acceptee.
            if (etat != EtatDepot.ValiderPop)
            {
                // Defaults to the requested state. It changes only for ValiderPourEnvoyerPop.
                EtatDepot etat1 = etat;
                if (etat == EtatDepot.ValiderPourEnvoyerPop)
                    etat1 = EtatDepot.ValiderPop;
                ViewableCollection<ISuivi> viewableCollection2 = DepotsCollection.SuiviFromEtat(etat1, TypeDepot.PieceJointeAE, filtre);
                formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection2, SuiviTypeFormaliteAll.FileDepotPieceJointeAE));
                ViewableCollection<ISuivi> viewableCollection3 = DepotsCollection.SuiviFromEtat(etat1, TypeDepot.PouvoirEspeces, filtre);
                formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection3, SuiviTypeFormaliteAll.FileDepotPouvoirSpeciaux));
                ViewableCollection<ISuivi> viewableCollection4 = DepotsCollection.SuiviFromEtat(etat1, TypeDepot.MentionAEN, filtre);
                formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection4, SuiviTypeFormaliteAll.FileDepotMentionAENotaire));
            }
        }

        /// <summary>
        /// Executory copies are tagged InsciptBordereaux and sale deeds
        /// FileInscriptionCopieAuthentique. Both tags later route to the inscription branches.
        /// </summary>
        private static void AddParapheurInscript(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatInscription etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = InscriptCollection.SuiviFromEtat(etat, TypeInscript.PremierCopieExecutoire, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.InsciptBordereaux));
            ViewableCollection<ISuivi> viewableCollection1 = InscriptCollection.SuiviFromEtat(etat, TypeInscript.ActeVente, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection1, SuiviTypeFormaliteAll.FileInscriptionCopieAuthentique));
        }

        /// <summary>
        /// Radiations are queried by state alone, with no sub-type. Simplified and full radiations
        /// are told apart only later, through Radiat.
        /// </summary>
        private static void AddParapheurRadiat(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatRadiation etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = RadiationCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.Radiation));
        }

        /// <summary>
        /// A single query, tagged Requisition. That tag is handled by SignFlux and SendFlux but not
        /// by SignCopie.
        /// </summary>
        private static void AddParapheurRequis(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatRequis etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = RequisCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.Requisition));
        }

        /// <summary>
        /// Perval rows are tagged Perval. That tag is handled by SignCopie and SendFlux but not by
        /// SignFlux.
        /// </summary>
        private static void AddParapheurPerval(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatDepotPerval etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = PervalInfoCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.Perval));
        }

        /// <summary>
        /// Pre-contract rows are tagged Tac. That tag is handled only by SendFlux.
        /// </summary>
        private static void AddParapheurTac(ViewableCollection<SuiviTeleactes> formalitesSuivis, AvantContratEtat etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = AvantContratDataCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.Tac));
        }

        /// <summary>
        /// Civil-status requests are tagged EtatCivil. That tag is handled by SignFlux and
        /// SendFlux.
        /// </summary>
        private static void AddParapheurEtatCivil(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatEtatCivil etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = EtatCivilsCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.EtatCivil));
        }

        /// <summary>
        /// Copy requests are tagged DemandeCopie. The action methods reach these through
        /// DdeCopieControleur rather than the loaded object.
        /// </summary>
        private static void AddParapheurDdeCopie(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatDemCopie etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = DemCopieCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.DemandeCopie));
        }

        /// <summary>
        /// Criminal-record requests are tagged CasierJudiciaire. That tag is handled by SignFlux
        /// and SendFlux.
        /// </summary>
        private static void AddParapheurCasierJudiciaire(ViewableCollection<SuiviTeleactes> formalitesSuivis, EtatCasierJudiciaire etat, FiltreSuivi filtre)
        {
            ViewableCollection<ISuivi> viewableCollection = CasierjudiciairesCollection.SuiviFromEtat(etat, filtre);
            formalitesSuivis.AddRange(FormaliteColToSuivis(viewableCollection, SuiviTypeFormaliteAll.CasierJudiciaire));
        }

        #endregion

        #region Signature

        /// <summary>
        /// Signs the copy or seal tag. It handles the five deposit tags, the two inscription tags,
        /// Radiation and Perval. Every other tag returns false without loading anything.
        /// </summary>
        public bool SignCopie()
        {
            switch (TypeFormalite)
            {
                case SuiviTypeFormaliteAll.FileDepotCopieExecFusion:
                case SuiviTypeFormaliteAll.DepotActe:
                case SuiviTypeFormaliteAll.FileDepotPieceJointeAE:
                case SuiviTypeFormaliteAll.FileDepotPouvoirSpeciaux:
                case SuiviTypeFormaliteAll.FileDepotMentionAENotaire:
                    return SignCopieDepot();
                case SuiviTypeFormaliteAll.InsciptBordereaux:
                case SuiviTypeFormaliteAll.FileInscriptionCopieAuthentique:
                    return SignCopieInscription();
                case SuiviTypeFormaliteAll.Radiation:
                    return SignCopieRadiation();
                case SuiviTypeFormaliteAll.Perval:
                    return SignCopiePerval();
            }
            return false;
        }

        private bool SignCopieDepot()
        {
            // The deposit is reloaded from DocNum on each call, so the data signed is the stored
            // state rather than anything cached in this row.
            DepotActeVente depot = DepotActeVente.LoadFromDocNum(DocNum);
            if (depot != null)
            {
                // Only an executory copy deposit passes true. The flag is handed to SignerBalise
                // along with the prompt callback.
                bool canSign = depot.TypeDeDepot == TypeDepot.PremierCopieExecutoire;
                // The lambda is only a callback. The yes/no box asking whether to continue without
                // the seal image appears only if SignerBalise invokes it, and its answer goes back
                // to that method.
                return depot.SignerBalise(() => MessageBoxUtils.MessageBoxWEYesNo_Information("L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? "), canSign);
            }
            return false;
        }

        private bool SignCopieInscription()
        {
            InscriptionHypothecaire inscription = InscriptionHypothecaire.LoadFromDocNum(DocNum);
            // Same seal-image prompt callback as for deposits, but with no type flag.
            if (inscription != null)
                return inscription.SignerBaliseNotaire(() => MessageBoxUtils.MessageBoxWEYesNo_Information("L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? "));
            return false;
        }

        private bool SignCopieRadiation()
        {
            // The Radiat record is loaded only to decide between a simplified and a full
            // radiation. The matching class is then reloaded from the same DocNum.
            Radiat radiation = Radiat.GetRadiatFromDocNum(DocNum);
            if (radiation != null)
            {
                if (radiation.RadiationSimplifiee)
                {
                    RadiationHypothequaireSimple radSimple = RadiationHypothequaireSimple.LoadFromDocNum(DocNum);
                    // A null from the second load also gives false, so a failure at either load
                    // step counts as not signed.
                    if (radSimple == null)
                        return false;
                    else
                        return radSimple.SignerBaliseNotaire(() => MessageBoxUtils.MessageBoxWEYesNo_Information("L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? "));
                }
                else
                {
                    RadiationHypothequaire radiationTeleactes = RadiationHypothequaire.LoadFromDocNum(DocNum);
                    if (radiationTeleactes == null)
                        return false;
                    else
                        return radiationTeleactes.SignerBaliseNotaire(() => MessageBoxUtils.MessageBoxWEYesNo_Information("L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? "));
                }
            }
            return false;
        }

        private bool SignCopiePerval()
        {
            // Perval is loaded with Load rather than LoadFromDocNum, and it signs the sale deed
            // tag using the same prompt callback.
            DepotPerval perval = DepotPerval.Load(DocNum);
            if (perval != null)
                return perval.SignerBaliseActeVente(() => MessageBoxUtils.MessageBoxWEYesNo_Information("L'image du  sceau n'est pas présente sur votre clé, vous devez la télécharger. \r\nVoulez-vous continuer la signature et télécharger l'image du sceau plus tard ? "));
            return false;
        }

        /// <summary>
        /// Signs the outgoing flow. The handled tags differ from SignCopie: Requisition, EtatCivil,
        /// DemandeCopie and CasierJudiciaire are added, while Perval, Tac and the AAE tags fall
        /// through to false.
        /// </summary>
        public bool SignFlux()
        {
            switch (TypeFormalite)
            {
                case SuiviTypeFormaliteAll.Requisition:
                    return SignFluxRequis();
                case SuiviTypeFormaliteAll.FileDepotCopieExecFusion:
                case SuiviTypeFormaliteAll.DepotActe:
                case SuiviTypeFormaliteAll.FileDepotPieceJointeAE:
                case SuiviTypeFormaliteAll.FileDepotPouvoirSpeciaux:
                case SuiviTypeFormaliteAll.FileDepotMentionAENotaire:
                    return SignFluxDepot();
                case SuiviTypeFormaliteAll.InsciptBordereaux:
                case SuiviTypeFormaliteAll.FileInscriptionCopieAuthentique:
                    return SignFluxInscription();
                case SuiviTypeFormaliteAll.Radiation:
                    return SignFluxRadiation();
                case SuiviTypeFormaliteAll.EtatCivil:
                    return SignFluxCopieEtatCivil();
                case SuiviTypeFormaliteAll.DemandeCopie:
                    return SignFluxDdeCopie();
                case SuiviTypeFormaliteAll.CasierJudiciaire:
                    return SignFluxCasierJudiciaire();
            }
            return false;
        }

        private bool SignFluxRequis()
        {
            // The requisition record is used only to get its Numero, which is cast to int to build
            // the controller.
            Requis requis = Requis.GetRequisFromDocNum(DocNum);
            if (requis != null)
            {
                RequisitionControleur controleur = new RequisitionControleur((int)requis.Numero);
                // Signs in the notaire role through the controller rather than on the loaded
                // object.
                return controleur.Signer(ZalsaRen.WinNotaires.Planete.Services.Helper.userRoleEnum.notaire);
            }
            return false;
        }

        private bool SignFluxDepot()
        {
            // Unlike SignCopieDepot, the deposit type is not checked here; every deposit that
            // loads signs its flow.
            DepotActeVente depot = DepotActeVente.LoadFromDocNum(DocNum);
            if (depot != null)
                return depot.SignerFlux();
            return false;
        }

        private bool SignFluxInscription()
        {
            InscriptionHypothecaire inscription = InscriptionHypothecaire.LoadFromDocNum(DocNum);
            if (inscription != null)
                return inscription.SignerFlux();
            return false;
        }

        private bool SignFluxRadiation()
        {
            // Same two-step Radiat dispatch as SignCopieRadiation, ending in SignerFlux on
            // whichever radiation class applies.
            Radiat radiation = Radiat.GetRadiatFromDocNum(DocNum);
            if (radiation != null)
            {
                if (radiation.RadiationSimplifiee)
                {
                    RadiationHypothequaireSimple radSimple = RadiationHypothequaireSimple.LoadFromDocNum(DocNum);
                    if (radSimple == null)
                        return false;
                    else
                        return radSimple.SignerFlux();
                }
                else
                {
                    RadiationHypothequaire radiationTeleactes = RadiationHypothequaire.LoadFromDocNum(DocNum);
                    if (radiationTeleactes == null)
                        return false;
                    else
                        return radiationTeleactes.SignerFlux();
                }
            }
            return false;
        }

        private bool SignFluxCopieEtatCivil()
        {
            // Civil-status requests are loaded by LoadByDocnum and sign their own flow.
            DemandeEtatCivil demEtatCivil = DemandeEtatCivil.LoadByDocnum(DocNum);
            if (demEtatCivil != null)
                return demEtatCivil.SignerFlux();
            return false;
        }

        private bool SignFluxDdeCopie()
        {
            // As with requisitions, the loaded record only supplies the int number for the
            // controller, which does the signing.
            DemCopie demCopie = DemCopie.GetDemCopieFromDocNum(DocNum);
            if (demCopie != null)
            {
                DdeCopieControleur controleur = new DdeCopieControleur((int)demCopie.Numero);
                return controleur.Signer();
            }
            return false;
        }

        private bool SignFluxCasierJudiciaire()
        {
            // Loaded the same way as civil-status requests, then signs its own flow.
            DemandeCasierJudiciaire demCasierJudiciaire = DemandeCasierJudiciaire.LoadByDocnum(DocNum);
            if (demCasierJudiciaire != null)
                return demCasierJudiciaire.SignerFlux();
            return false;
        }


        #endregion

        #region Envoi flux

        /// <summary>
        /// Sends the flow. This switch covers the most tags, including Perval and Tac. The AAE and
        /// remote-session tags return false.
        /// </summary>
        public bool SendFlux()
        {
            switch (TypeFormalite)
            {
                case SuiviTypeFormaliteAll.Requisition:
                    return SendFluxRequis();
                case SuiviTypeFormaliteAll.FileDepotCopieExecFusion:
                case SuiviTypeFormaliteAll.DepotActe:
                case SuiviTypeFormaliteAll.FileDepotPieceJointeAE:
                case SuiviTypeFormaliteAll.FileDepotPouvoirSpeciaux:
                case SuiviTypeFormaliteAll.FileDepotMentionAENotaire:
                    return SendFluxDepot();
                case SuiviTypeFormaliteAll.InsciptBordereaux:
                case SuiviTypeFormaliteAll.FileInscriptionCopieAuthentique:
                    return SendFluxInscription();
                case SuiviTypeFormaliteAll.Radiation:
                    return SendFluxRadiation();
                case SuiviTypeFormaliteAll.Perval:
                    return SendFluxPerval();
                case SuiviTypeFormaliteAll.Tac:
                    return SendFluxTac();
                case SuiviTypeFormaliteAll.EtatCivil:
                    return SendFluxEtatCivil();
                case SuiviTypeFormaliteAll.DemandeCopie:
                    return SendFluxDdeCopie();
                case SuiviTypeFormaliteAll.CasierJudiciaire:
                    return SendFluxCasierJudiciaire();
            }
            return false;
        }

        /// <summary>
        /// Same controller pattern as SignFluxRequis, but calling the send method.
        /// </summary>
        private bool SendFluxRequis()
        {
            Requis requis = Requis.GetRequisFromDocNum(DocNum);
            if (requis != null)
            {
                RequisitionControleur controleur = new RequisitionControleur((int)requis.Numero);
                return controleur.EnvoyerRequisition();
            }
            return false;
        }

        private bool SendFluxDepot()
        {
            // The deposit is reloaded from DocNum, and every check below reads its stored data.
            DepotActeVente depot = DepotActeVente.LoadFromDocNum(DocNum);
            if (depot != null)
            {
                // Only executory copy deposits get the pre-send checks. Other deposit types go
                // straight to EnvoyerDepot.
                if (depot.TypeDeDepot == TypeDepot.PremierCopieExecutoire)
                {
                    // Throws when any M1 extract reports that its RG model 1 date equals today.
                    // The checks run in order and the first failure stops the send with its
                    // message constant, before anything is sent. These exceptions are not caught
                    // here.
                    if (depot.DepotActeDeVente.ExtraitM1Collection.Any(extraitM1 => extraitM1.RGModele1EgaleDateDuJour()))
                        throw new Exception(Constantes.Teleactes.MessageDateM1);
                    if (!depot.NbInsciptionsValid())
                        throw new Exception(Constantes.Teleactes.MessageNbInscriptions);
                    if (!depot.NbPVIsValid())
                        throw new Exception(Constantes.Teleactes.MessageNbPVIs);
                }
                // Formalities are marked as sent only after EnvoyerDepot returns true. A false
                // result leaves them unmarked and is passed back to the caller.
                bool result = depot.EnvoyerDepot();
                if (result)
                    depot.MarqueFormalitesCommeEnvoyees();
                return result;
            }
            return false;
        }

        private bool SendFluxInscription()
        {
            InscriptionHypothecaire inscription = InscriptionHypothecaire.LoadFromDocNum(DocNum);
            // Inscriptions send directly through the loaded object, with no pre-checks.
            if (inscription != null)
                return inscription.EnvoyerInscription();
            return false;
        }

        private bool SendFluxRadiation()
        {
            // Same two-step Radiat dispatch, ending in EnvoyerRadiation. A null at either step
            // gives false.
            Radiat radiation = Radiat.GetRadiatFromDocNum(DocNum);
            if (radiation != null)
            {
                if (radiation.RadiationSimplifiee)
                {
                    RadiationHypothequaireSimple radSimple = RadiationHypothequaireSimple.LoadFromDocNum(DocNum);
                    if (radSimple == null)
                        return false;
                    else
                        return radSimple.EnvoyerRadiation();
                }
                else
                {
                    RadiationHypothequaire radiationTeleactes = RadiationHypothequaire.LoadFromDocNum(DocNum);
                    if (radiationTeleactes == null)
                        return false;
                    else
                        return radiationTeleactes.EnvoyerRadiation();
                }
            }
            return false;
        }

        private bool SendFluxPerval()
        {
            // Loaded with DepotPerval.Load, as in SignCopiePerval, then sent with Envoyer.
            DepotPerval perval = DepotPerval.Load(DocNum);
            if (perval != null)
                return perval.Envoyer();
            return false;
        }

        private bool SendFluxTac()
        {
            // The pre-contract is loaded through its controller type by DocNum, and that
            // controller sends it.
            AvantContratController tac = AvantContratController.Load(DocNum);
            if (tac != null)
                return tac.Envoyer();
            return false;
        }

        private bool SendFluxEtatCivil()
        {
            // Loaded by LoadByDocnum, then sent through the request's own send method.
            DemandeEtatCivil demEtatCivil = DemandeEtatCivil.LoadByDocnum(DocNum);
            if (demEtatCivil != null)
                return demEtatCivil.EnvoyerDemandeetatCivil();
            return false;
        }

        private bool SendFluxDdeCopie()
        {
            // The copy-request number builds a controller, which sends the request.
            DemCopie demCopie = DemCopie.GetDemCopieFromDocNum(DocNum);
            if (demCopie != null)
            {
                DdeCopieControleur controleur = new DdeCopieControleur((int)demCopie.Numero);
                return controleur.EnvoyerDemandeCopie();
            }
            return false;
        }

        private bool SendFluxCasierJudiciaire()
        {
            // Loaded by LoadByDocnum, then sent through the request's own send method.
            DemandeCasierJudiciaire demCasierJudiciaire = DemandeCasierJudiciaire.LoadByDocnum(DocNum);
            if (demCasierJudiciaire != null)
                return demCasierJudiciaire.EnvoyerDemandeCasierJudiciaire();
            return false;
        }

        #endregion

        #region Copie authentique

        /// <summary>
        /// Returns the result of the object's MHT method: PathMHTActeVente for deposits,
        /// PathMHTBordereau for inscriptions and ToMhtFile for radiations. Any other tag, or an
        /// object that fails to load, gives an empty string, which callers can test for.
        /// </summary>
        public string GetCopieAuthentique()
        {
            switch (TypeFormalite)
            {
                case SuiviTypeFormaliteAll.FileDepotCopieExecFusion:
                case SuiviTypeFormaliteAll.DepotActe:
                case SuiviTypeFormaliteAll.FileDepotPieceJointeAE:
                case SuiviTypeFormaliteAll.FileDepotPouvoirSpeciaux:
                case SuiviTypeFormaliteAll.FileDepotMentionAENotaire:
                    return GetCopieDepot();
                case SuiviTypeFormaliteAll.InsciptBordereaux:
                case SuiviTypeFormaliteAll.FileInscriptionCopieAuthentique:
                    return GetCopieInscript();
                case SuiviTypeFormaliteAll.Radiation:
                    return GetCopieRadiat();
            }
            return string.Empty;
        }

        private string GetCopieDepot()
        {
            // All five deposit tags use the sale deed MHT, whatever kind of deposit the row shows.
            DepotActeVente depot = DepotActeVente.LoadFromDocNum(DocNum);
            if (depot != null)
                return depot.PathMHTActeVente();
            return string.Empty;
        }

        private string GetCopieInscript()
        {
            InscriptionHypothecaire inscription = InscriptionHypothecaire.LoadFromDocNum(DocNum);
            if (inscription != null)
                return inscription.PathMHTBordereau();
            return string.Empty;
        }

        private string GetCopieRadiat()
        {
            // A missing Radiat record ends the lookup with an empty string before either radiation
            // class is loaded.
            Radiat radiation = Radiat.GetRadiatFromDocNum(DocNum);
            if (radiation == null)
                return string.Empty;
            if (radiation.RadiationSimplifiee)
            {
                // The simplified radiation is reloaded from the same DocNum. A null result gives
                // an empty string instead of calling ToMhtFile.
                RadiationHypothequaireSimple teleactes = RadiationHypothequaireSimple.LoadFromDocNum(DocNum);
                {                
                    return teleactes != null ? teleactes.ToMhtFile() : string.Empty;
                }
            }
            else
            {
                // The full radiation follows the same rule: null gives an empty string, otherwise
                // ToMhtFile.
                RadiationHypothequaire teleactes = RadiationHypothequaire.LoadFromDocNum(DocNum);
                {
                    return teleactes != null ? teleactes.ToMhtFile() : string.Empty;
                }
            }
        }

        #endregion

        #region Propriétés ADistance

        /// <summary>
        /// The remote-session properties from here on pass the formality's values through. The
        /// dates are strings and are not parsed here.
        /// </summary>
        public string ReferencePlanete
        {
            get { return _formalite.ReferencePlanete; }
        }

        public string AADObjet
        {
            get { return _formalite.AADObjet; }
        }

        public string AADSeanceId
        {
            get { return _formalite.AADSeanceId; }
        }

        public string AADDateMaj
        {
            get { return _formalite.AADDateMaj; }
        }

        public string AADCrpcenNI
        {
            get { return _formalite.AADCrpcenNI; }
        }

        public string AADCrpcenNPs
        {
            get { return _formalite.AADCrpcenNPs; }
        }

        public string AADDateInitialisation
        {
            get { return _formalite.AADDateInitialisation; }
        }

        public string AADDateCloture
        {
            get { return _formalite.AADDateCloture; }
        }

        public string AADDatePurge
        {
            get { return _formalite.AADDatePurge; }
        }

        public string AADDateDemarrage
        {
            get { return _formalite.AADDateDemarrage; }
        }

        /// <summary>
        /// Environment and state are returned as enums, unlike the string properties around them.
        /// </summary>
        public EnvironnementType AADEnvironnement
        {
            get { return _formalite.AADEnvironnement; }
        }

        public EtatAaseDistance AADEtat
        {
            get { return _formalite.AADEtat; }
        }

        /// <summary>
        /// The recipient is passed through as stored, so it can be null.
        /// </summary>
        public string Destinataire
        {
            get { return _formalite.Destinataire; }
        }

        #endregion

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached, so notifying with no
        /// subscribers does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
