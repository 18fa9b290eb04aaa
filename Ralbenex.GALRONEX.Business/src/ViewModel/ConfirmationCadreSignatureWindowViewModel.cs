/*
 * Prepares the signature frame held in a SignatureWindowViewModel, using the user's signature
 * preferences. The constructor works out the main and alternative place strings and then fills in
 * the signer wording on the shared CadreSignatureContent. Display properties combine a place with
 * today's date, and the two public methods copy one of the places, with the current time, into
 * that same CadreSignatureContent object. Every member reads or writes through
 * SignatureWindowViewModel, so it must not be null.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using System.ComponentModel;
using Ralbenex.GALRONEX.Services.OpenTrust;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    /// <summary>
    /// Classe représentant le modele des données de la vue ConfirmationCadreSignatureWindow
    /// </summary>
    public class ConfirmationCadreSignatureWindowViewModel : INotifyPropertyChanged, IDisposable
    {
        #region Propriétés
        public SignatureWindowViewModel SignatureWindowViewModel { get; private set; }

        public string LieuSignature { get; private set; }

        public string LieuSignatureAlternatif { get; private set; }

        /// <summary>
        /// Read through to CadreSignatureContent on each access, so it follows any later change
        /// made there.
        /// </summary>
        public FormatDateSignature FormatDateSignature { get { return SignatureWindowViewModel.CadreSignatureContent.FormatDateSignature; } }

        public string DateEtLieuSignatureDefaut
        {
            get
            {
                // Produces the place, then ", le ", then the local date as two-digit day,
                // two-digit month and four-digit year; the "/" in the custom format is replaced by
                // the current culture's date separator.
                return LieuSignature + ", le " + DateTime.Now.ToString("dd/MM/yyyy");
            }
        }

        public string DateEtLieuSignatureAlternatifDefaut
        {
            get
            {
                // A null, empty or whitespace-only alternative place gives an empty string rather
                // than a dangling ", le " prefix.
                if (!string.IsNullOrWhiteSpace(LieuSignatureAlternatif))
                    return LieuSignatureAlternatif + ", le " + DateTime.Now.ToString("dd/MM/yyyy");
                else
                    return string.Empty;
            }
        }

        public MentionsManuscrites MentionsManuscritesPredefinies { get; private set; }
        #endregion

        #region Constructeurs
        public ConfirmationCadreSignatureWindowViewModel(
            RoleNotaire roleUtilisateur,
            bool IsActeADistance,
            SignatureWindowViewModel signatureWindowViewModel,
            CadreSignaturePreferences cadreSignaturePreferences)
        {
            SignatureWindowViewModel = signatureWindowViewModel;

            LieuSignature = cadreSignaturePreferences.LieuSignature;

            // For a remote deed, signers that are neither NotaireRecueil nor ClercRecueil get " de
            // Me " plus the key holder's name appended, so "Paris" becomes "Paris de Me " followed
            // by that name.
            if (IsActeADistance)
            {
                if (!(signatureWindowViewModel.Signataire is NotaireRecueil) && !(signatureWindowViewModel.Signataire is ClercRecueil))
                {
                    LieuSignature += " de Me " + CleRealManager.Instance.NomDetenteur;
                }
            }
            
            LieuSignatureAlternatif = cadreSignaturePreferences.LieuSignatureAlternatif;

            // Clearing the alternative place for clerks makes DateEtLieuSignatureAlternatifDefaut
            // empty and makes SetDefautDateLieuSignatureAlternatif write an empty place.
            if (roleUtilisateur == RoleNotaire.Clerc)
                LieuSignatureAlternatif = string.Empty;

            MentionsManuscritesPredefinies = cadreSignaturePreferences.MentionsManuscritesPredefinies;

            // Runs last because it reads SignatureWindowViewModel.Signataire, which is only
            // available once the field above is assigned.
            SetCadreSignatureContent();
        }
        #endregion

        #region Methodes private
        private void SetCadreSignatureContent()
        {
            // Only notary and clerk signers have their wording set here; any other signer leaves
            // EtTexte, FullName and IntituleSignataire as they were.
            if (SignatureWindowViewModel.Signataire is NotaireRecueil)
            {
                SignatureWindowViewModel.CadreSignatureContent.EtTexte = "et le notaire ";
                SignatureWindowViewModel.CadreSignatureContent.FullName = CleRealManager.Instance.NomDetenteur;
                SignatureWindowViewModel.CadreSignatureContent.IntituleSignataire = CleRealManager.Instance.NomDetenteur;
            }
            else if (SignatureWindowViewModel.Signataire is ClercRecueil)
            {
                SignatureWindowViewModel.CadreSignatureContent.EtTexte = "et le clerc ";
                SignatureWindowViewModel.CadreSignatureContent.FullName = CleRealManager.Instance.NomDetenteur;
                SignatureWindowViewModel.CadreSignatureContent.IntituleSignataire = CleRealManager.Instance.NomDetenteur;
            }
        }
        #endregion

        #region Methodes public
        /// <summary>
        /// Overwrites whatever place and date the frame held; DateSignature keeps the full current
        /// time, while the display strings show only the date.
        /// </summary>
        public void SetDefautDateLieuSignature()
        {
            SignatureWindowViewModel.CadreSignatureContent.LieuSignature = LieuSignature;
            SignatureWindowViewModel.CadreSignatureContent.DateSignature = DateTime.Now;
        }

        /// <summary>
        /// Same as the default variant but uses the alternative place, which may be empty for
        /// clerks or when none is configured.
        /// </summary>
        public void SetDefautDateLieuSignatureAlternatif()
        {
            SignatureWindowViewModel.CadreSignatureContent.LieuSignature = LieuSignatureAlternatif;
            SignatureWindowViewModel.CadreSignatureContent.DateSignature = DateTime.Now;
        }
        #endregion

        #region Notify interface
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Dispose pattern
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
            }
        }
        #endregion
    }
}
