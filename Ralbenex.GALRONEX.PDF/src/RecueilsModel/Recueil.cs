/*
 * Models one office's signing record: it holds the PDF document, the notary key holder, an
 * optional clerk key holder, the witnessing parties and a workflow state, and exposes display
 * strings and button flags for a UI bound through INotifyPropertyChanged. The flags set a signing
 * order: every signatory first, then the clerk if one exists, then the notary. Buttons appear only
 * in demo mode or when the key manager's CRPCEN equals the record's own. The button flags have no
 * setters and raise nothing when signatures change, so the caller must invoke ActualiserUI
 * afterwards. Disposing releases the Document once.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.OpenTrust;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
    public class Recueil : INotifyPropertyChanged, IDisposable
    {
        private Document _recueilDocument;
        private ClercRecueil _clercRecueil;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name, or does nothing when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// The four button flags are computed from signature state, preferences and the key
        /// manager, none of which notify this object, so bindings only re-read them when this is
        /// called.
        /// </summary>
        public void ActualiserUI()
        {
            NotifyPropertyChanged("uiEnableClercButton");
            NotifyPropertyChanged("uiEnableNotaireButton");
            NotifyPropertyChanged("uiShowClercButton");
            NotifyPropertyChanged("uiShowNotaireButton");
        }

        public TypeProjetSignature TypeProjet { get; set; }

        public string IdentifiantRecueil { get; set; }
        public Etablissement EtablissementOfficeRecueil { get; set; }
        public string CrpcenRecueil { get; set; }

        /// <summary>
        /// Reads through NotaireRecueil, so this and UIRoleNotaireDescription require a notary to
        /// be set.
        /// </summary>
        public RoleNotaire RoleNotaire { get { return NotaireRecueil.RoleNotaire; } }

        public PartiesTemoins PartiesTemoins { get; set; }

        /// <summary>
        /// A notary or clerk party expects its own key; any other party expects the clerk's key
        /// when a clerk exists, otherwise the notary's. For a witness on a record with clerk key C
        /// and notary key N, the result is C.
        /// </summary>
        public string NumeroCleAttendue(PartieTemoin partie)
        {
            if (partie is NotaireRecueil)
                return partie.Identifiant;
            if (partie is ClercRecueil)
                return partie.Identifiant;

            if (ClercRecueilExist)
                return ClercRecueil.Identifiant;
            return NotaireRecueil.Identifiant;

        }

        /// <summary>
        /// Same choice as NumeroCleAttendue, but returns the key user's display name instead of the
        /// key number.
        /// </summary>
        public string DenominationUtilisateurCleAttendue(PartieTemoin partie)
        {
            if (partie is NotaireRecueil)
                return NotaireRecueil.UtilisateurCleDenomination;
            if (partie is ClercRecueil)
                return ClercRecueil.UtilisateurCleDenomination;

            if (ClercRecueilExist)
                return ClercRecueil.UtilisateurCleDenomination;
            return NotaireRecueil.UtilisateurCleDenomination;
        }

        /// <summary>
        /// The signing parties are taken from PartiesTemoins, so this requires PartiesTemoins to be
        /// set.
        /// </summary>
        public PartiesTemoins Signataires { get { return PartiesTemoins.Signataires; } }

        public Document RecueilDocument
        {
            get { return _recueilDocument; }
            // Raises only its own name, so nothing else bound to the document is refreshed by this
            // setter.
            set
            {
                _recueilDocument = value;
                NotifyPropertyChanged("RecueilDocument");
            }
        }
        public ClercRecueil ClercRecueil
        {
            get { return _clercRecueil; }
            set
            {
                _clercRecueil = value;
                NotifyPropertyChanged("ClercRecueil");
                NotifyPropertyChanged("UIClercRecueilIdentifiant");
                NotifyPropertyChanged("ClercRecueilExist");
            }
        }

        public string UIClercRecueilIdentifiant
        {
            get { return ClercRecueil?.Identifiant; }
        }

        /// <summary>
        /// Prefers the key user's name and falls back to "Clé n° " plus the identifier when the
        /// name is blank.
        /// </summary>
        public string UIClercRecueilDenomination
        {
            get
            {
                if (ClercRecueil == null)
                    return "Aucun";

                if (!string.IsNullOrWhiteSpace(ClercRecueil.UtilisateurCleDenomination))
                    return ClercRecueil.UtilisateurCleDenomination;
                return "Clé n° " + ClercRecueil.Identifiant;
            }
        }

        /// <summary>
        /// Gives two lines when a name is present and one otherwise; AppendLine leaves a trailing
        /// line break after the last line.
        /// </summary>
        public string UIClercRecueilTooltip
        {
            get
            {
                if (ClercRecueil == null)
                    return "Aucun";

                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(ClercRecueil.UtilisateurCleDenomination))
                    sb.AppendLine(ClercRecueil.UtilisateurCleDenomination);
                sb.AppendLine("Clé n° " + ClercRecueil.Identifiant);
                return sb.ToString();
            }
        }

        public string UINotaireRecueilTooltip
        {
            get
            {
                if (NotaireRecueil == null)
                    return "Aucun";

                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(NotaireRecueil.UtilisateurCleDenomination))
                    sb.AppendLine(NotaireRecueil.UtilisateurCleDenomination);
                sb.AppendLine("Clé n° " + NotaireRecueil.Identifiant);
                return sb.ToString();
            }
        }

        /// <summary>
        /// A clerk object without an identifier counts as no clerk.
        /// </summary>
        public bool ClercRecueilExist
        {
            get { return ClercRecueil != null && ClercRecueil.Identifiant != null; }
        }

        public bool uiShowClercButton
        {
            get
            {
                // Returning false here also keeps uiEnableClercButton from dereferencing a missing
                // clerk, because && stops at the first false.
                if (!ClercRecueilExist)
                    return false;

                return Preferences.Preferences.Instance.ModeDemoActif() || (CleRealManager.Instance.Crpcen == CrpcenRecueil);

            }
        }
        public bool uiEnableClercButton
        {
            get
            {
                // The clerk may sign only after all signatories have signed and only once.
                return uiShowClercButton && Signataires.AllSignaturesApposees && !ClercRecueil.IsSignatureApposee;

            }
        }

        public NotaireRecueil NotaireRecueil { get; set; }

        public string UINotaireRecueilIdentifiant
        {
            get { return NotaireRecueil == null ? "Aucun" : NotaireRecueil.Identifiant; }
        }

        public string UINotaireRecueilDenomination
        {
            get
            {
                if (NotaireRecueil == null)
                    return "Aucun";
                if (!string.IsNullOrWhiteSpace(NotaireRecueil.UtilisateurCleDenomination))
                    return NotaireRecueil.UtilisateurCleDenomination;
                return "Clé n° " + NotaireRecueil.Identifiant;
            }
        }

        public string UIRoleNotaireDescription
        {
            get { return RoleNotaire.GetDescription(); }
        }

        public bool uiShowNotaireButton
        {
            get
            {
                bool isModeDemo = Preferences.Preferences.Instance.ModeDemoActif();

                if (isModeDemo)
                    return true;

                if (CleRealManager.Instance.Crpcen != CrpcenRecueil)
                    return false;

                return true;
            }
        }

        public bool uiEnableNotaireButton
        {
            get
            {
                if (!uiShowNotaireButton)
                    return false;

                if (!Signataires.AllSignaturesApposees)
                    return false;

                // A clerk, if present, must sign before the notary can.
                if (ClercRecueilExist && !ClercRecueil.IsSignatureApposee)
                    return false;

                return !NotaireRecueil.IsSignatureApposee;
            }
        }

        public void AjouterUneNouvellePageDansRecueil()
        {
            RecueilDocument.AjouterUneNouvellePage();
        }
        public void InsererImageCadreSignature(PdfImage signatureAppose, double calibrageX, double calibrageY)
        {
            RecueilDocument.InsererImage(signatureAppose, calibrageX, calibrageY);
        }
        public byte[] ToByteArray()
        {
            return RecueilDocument.ToByteArray();
        }

        /// <summary>
        /// Certificates are checked unless the key manager is in demonstration mode.
        /// </summary>
        public bool VerifieCertificat { get { return !CleRealManager.Instance.IsModeDemonstration; } }

        /// <summary>
        /// True as soon as any party, the clerk or the notary has signed; a missing collection or
        /// holder is skipped rather than counted.
        /// </summary>
        public bool ExistsSignaturesApposees()
        {
            if(PartiesTemoins!=null &&  PartiesTemoins.Exists(p=>p.IsSignatureApposee))
                return true;
            if(ClercRecueil!=null && ClercRecueil.IsSignatureApposee)
                return true;
            if (NotaireRecueil != null && NotaireRecueil.IsSignatureApposee)
                return true;
            
            return false;
        }

        /// <summary>
        /// A new record starts waiting for signatures.
        /// </summary>
        EtatRecueil _etatRecueil = EtatRecueil.MapWaitingSignatures;
        public EtatRecueil EtatRecueil
        {
            get { return _etatRecueil; }
            set
            {
                _etatRecueil = value;
                // UIEtatRecueil is derived from this value, so both names are raised to refresh
                // the label.
                NotifyPropertyChanged("EtatRecueil");
                NotifyPropertyChanged("UIEtatRecueil");
            }
        }

        public string UIEtatRecueil { get { return EtatRecueil.GetDescription(); } }

        public string UIEtatRecueilActualiserButtonContentValue {
            get
            {
                // Yields the state description, a line break, then "Actualiser" followed by a
                // trailing line break.
                return new StringBuilder(UIEtatRecueil).AppendLine().AppendLine("Actualiser").ToString();
            }
        }

        /// <summary>
        /// Libération explicite des resources de ce Document !
        /// Attention il n'y a pas de destructeur.
        /// La classe implemente l'interface IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        private bool disposed = false;

        /// <summary>
        /// The disposed flag makes repeated calls no-ops. Assigning null through the property
        /// setter raises a RecueilDocument notification.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Clean up managed objects
                if (RecueilDocument != null)
                    RecueilDocument.Dispose();
                RecueilDocument = null;
            }
            disposed = true;

        }
        /// <summary>
        /// Picks the key expected next, following the same order as the buttons: the clerk's while
        /// a clerk exists and has not signed, otherwise the notary's. cn receives the given user
        /// name, sn the key identifier, and ou stays empty.
        /// </summary>
        public void SetCleDemonstrationExpected(string userNotaire, string userClerc)
        {
            string cn = "";
            string ou = "";
            string sn = "";
            if (ClercRecueilExist && !ClercRecueil.IsSignatureApposee)
            {
                cn = userClerc;
                sn = ClercRecueil.Identifiant;
            }
            else
            {
                cn = userNotaire;
                sn = NotaireRecueil.Identifiant;
            }
            CleRealManager.Instance.SetDnCleDemonstration(cn, ou, sn);
        }
    }
}
