using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// Members of OSFModel that ProjetSignature's partial files call and OSFModel.cs does not hold: the document
    /// groups sent to the LRA, the copy options of the office, the signature of the deed and the saving of the model.
    /// </summary>
    public partial class OSFModel
    {
        /// <summary>
        /// Opens a dossier for ProjetSignature.OuvrirDossierOSFAsync: the deed to sign is fetched from the LRA when
        /// only its key is given, then the model is built (ProjetSignature.OpenDossierMicen).
        /// </summary>
        public static Task OuvrirDossierAsync(DossierMicenKeyParametres dossierMicenKey, DossierMicenParametres dossierMicen, UserParametres userParametres,
                                              CustomDataLRACollection customDataLRA, ProgressionViewModel progression)
            => ProjetSignature.Instance.OpenDossierMicen(dossierMicenKey, dossierMicen, userParametres, ProjetSignature.Instance.OSFHorsConnexion, customDataLRA, progression);

        /// <summary>The office's options for the authentic copies (the text and the model of its mention).</summary>
        public OptionsAAE OptionsAAE { get; set; } = new OptionsAAE();

        public SaveListParameters SaveListParameters { get; } = new SaveListParameters();

        public OSFSignatureActe OSFSignatureActe { get; } = new OSFSignatureActe();

        /// <summary>The clerk's session that sealed the deed, when a clerk did.</summary>
        public ClerkSessionInfos ClerkSessionInfos { get; set; }

        /// <summary>What has been sent to the back office so far.</summary>
        public MicenMetadatasEnvoyees MicenMetadatasEnvoyees { get; } = new MicenMetadatasEnvoyees();

        /// <summary>The enforceable copies asked for (their files, ';' between two).</summary>
        public string FichiersJoints { get; set; }

        /// <summary>Saves the dossier's parameters in its working folder (not while the documents are in non-save mode).</summary>
        public void Save()
        {
            if (DossierMicen != null && UserPathes != null && !_sauvegardeSuspendue)
                DossierMicen.SaveLocal(UserPathes);
        }

        private bool _sauvegardeSuspendue;

        /// <summary>The documents, for a non-save scope (_Documents._NonSaveMode(false)).</summary>
        internal OSFModel _Documents => this;

        /// <summary>While the scope is open (save false), Save does not write the dossier.</summary>
        internal IDisposable _NonSaveMode(bool save)
        {
            bool avant = _sauvegardeSuspendue;
            _sauvegardeSuspendue = !save;
            return new Portee(() => _sauvegardeSuspendue = avant);
        }

        private sealed class Portee : IDisposable
        {
            private readonly Action _fin;
            public Portee(Action fin) { _fin = fin; }
            public void Dispose() => _fin();
        }

        /// <summary>Fills the authentic copy's mention (its PDF) with its text.</summary>
        internal void GererAutomationsMentionCopieAuthentique()
        {
            if (MentionCopieAuthentique == null || !MentionCopieAuthentique.Existe())
                return;
            MentionCopieAuthentique.SetCheminDerniereVersion(
                Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.FillMentionCopieExecutoireOuConformite(UserPathes.DiversTempPath, MentionCopieAuthentique.CheminDerniereVersion, MentionCopieAuthentique.Texte));
        }

        private HistoriqueManager _historiqueManager;
        public HistoriqueManager HistoriqueManager => _historiqueManager ?? (_historiqueManager = new HistoriqueManager(this));

        public CollaborateursModel Collaborateurs { get; } = new CollaborateursModel();
    }

    /// <summary>The office's options for the authentic copies.</summary>
    public class OptionsAAE
    {
        public string MentionCopieAuthentique { get; set; }
        public bool ModifierMentionCopieAuthentique { get; set; }
        public string ModelMentionCopieAuthentique { get; set; }
    }

    public class ClerkSessionInfos
    {
        public ContextClerkSession ContextClerkSession { get; set; } = new ContextClerkSession();
    }

    public class ContextClerkSession
    {
        public Guid SessionId { get; set; }
        public Guid ClerkId { get; set; }
    }

    public class MicenMetadatasEnvoyees
    {
        public EnvoiMetadatas Mentions { get; } = new EnvoiMetadatas();
        public EnvoiMetadatas Notes { get; } = new EnvoiMetadatas();
    }

    public class EnvoiMetadatas
    {
        public bool Complet { get; set; }
    }

    /// <summary>
    /// The deed's signature when it is made here (paper copies, simple copies): how it was signed and when, and
    /// the hand-over of the signed deed to the drafting software (LRA).
    /// </summary>
    public class OSFSignatureActe
    {
        public MethodeSignature MethodeSignature { get; private set; } = MethodeSignature.Electronique;

        public DateTime? DateHeureSignature { get; set; }

        public void SetMethodeSignature(MethodeSignature methode) => MethodeSignature = methode;

        /// <summary>
        /// Hands the deed's last version to the LRA as the document of the given nature (the dossier by default);
        /// null when the LRA took it, else the error. Offline, nothing is sent.
        /// </summary>
        public async Task<OSFErreurArgs> SignerActeLocal(OSFModel model, bool notifierLRA, CustomDataLRACollection customDataLRA, NatureDocument natureDocument = NatureDocument.DossierMicen)
        {
            var projet = ProjetSignature.Instance;
            if (!notifierLRA || projet.OSFHorsConnexion || projet.BaseAddressLRA == null)
                return null;
            var resultat = await ServicesLRAPostHelper.PostDocumentAsync(projet.BaseAddressLRA, model.DossierMicen.ChronoOffice, natureDocument, model.Acte.CheminDerniereVersion,
                                                                         null, new WCFDateTime(DateHeureSignature ?? DateTime.Now), customDataLRA, null, projet.Progression);
            return resultat.Success ? null
                : OSFErreurArgs.OSFError(model.DossierMicen.ChronoOffice, model.DossierMicen.ChronoMicen, Evenements.SignerDocument, Erreurs.ErreurTechnique, resultat.GetErreurDescription(), true);
        }
    }

}
