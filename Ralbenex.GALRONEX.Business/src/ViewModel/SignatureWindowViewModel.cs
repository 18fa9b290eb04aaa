/*
 * Holds what a signing window needs for one signer: the act document, the recueil, the signer, the
 * signature frame content and the notary/participant signing flux facade. The constructor takes
 * the signature image from the shared CleRealManager instance when the signer's setting allows it.
 * Preview sizes, boxes and the signing outcome are set from outside through the writable
 * properties. For a notary signer, ModifierDocuments stamps the signature date into the act and
 * then merges the recueil into it. The act's bytes are exposed only for notary signers.
 */
using System;

using Ralbenex.GALRONEX.Business.Rules;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Image;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Services.OpenTrust;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class SignatureWindowViewModel : IDisposable
    {
        public SignatureWindowViewModel(PDF.Document acte, Recueil recueil, PartieTemoin signataire, CadreSignatureContent cadreSignatureContent, FluxRecueilSignatureNotaireParticipantFacade fluxRecueilSignatureNotaireParticipant)
        {
            Acte = acte;
            Recueil = recueil;
            Signataire = signataire;
            CadreSignatureContent = cadreSignatureContent;
            FluxRecueilSignatureNotaireParticipant = fluxRecueilSignatureNotaireParticipant;


            // Any SigneAvecCleReal value other than Yes or YesAndDelegate leaves this null; the
            // image is read once, here, not on each access.
            ImageSignatureToUse = null;
            if (Signataire.SigneAvecCleReal == UseImageSignature.YesAndDelegate
                || Signataire.SigneAvecCleReal == UseImageSignature.Yes)
                ImageSignatureToUse = CleRealManager.Instance.ImageSignature;
        }

        public double PdfPageHeight { get; set; }

        public double DpiPagePreview { get; set; }

        public PdfBox CadreSignatureBox { get; set; }

        public PdfBox EspaceSignatureBox { get; set; }

        public ImageFromFile LastPagePreview { get; set; }

        public PDF.Document Acte { get; private set; }

        public Recueil Recueil { get; private set; }


        public PartieTemoin Signataire { get; private set; }

        public CadreSignatureContent CadreSignatureContent { get; private set; }

        public FluxRecueilSignatureNotaireParticipantFacade FluxRecueilSignatureNotaireParticipant { get; private set; }


        public byte[] ImageSignatureToUse { get; }

        public byte[] SignatureApposeeByte { get; set; }

        public byte[] ActeModifieParNotaireInstrumentaire
        {
            get
            {
                // Signers who are not notaries never modify the act, so callers get null rather
                // than unchanged bytes.
                if (Signataire.NaturePartie != NaturePartie.Notaire)
                    return null;
                return Acte.ToByteArray();
            }
        }

        public bool? SignatureAnnulee { get; set; }

        public string RecueilAvecCadreSignaturePath { get; set; }




        internal void ModifierDocuments()
        {
            if (Signataire.NaturePartie == NaturePartie.Notaire)
                ModifierDocumentActe();
        }

        internal void ModifierDocumentActe()
        {
            // Year and day are formatted separately with the frame's chosen date format, because
            // the date fields are filled from these two strings.
            FormatDateSignature formatDateSignature = CadreSignatureContent.FormatDateSignature;
            string anneeDateSignatureFr = CadreSignatureContent.DateSignature.OSFAnnee(formatDateSignature);
            string jourDateSignatureFr = CadreSignatureContent.DateSignature.OSFJour(formatDateSignature);

            // The date-filled file is recorded as the act's latest version before the merge below
            // runs.
            Acte.SetCheminDerniereVersion(PDFHelper.RemplacerChampsDateSignature(Acte.WorkingFolder,  Acte.CheminDerniereVersion, anneeDateSignatureFr, jourDateSignatureFr, true));

            // The merge result replaces the latest version path again, so the act ends up holding
            // both the dates and the recueil.
            Acte.SetCheminDerniereVersion(Acte.MergeDocument(Recueil.RecueilDocument));
        }

        #region les interfaces implementées
        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the page preview is released here; a call with disposing false releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LastPagePreview?.Dispose();
            }
        }

        #endregion

        #endregion
    }
}
