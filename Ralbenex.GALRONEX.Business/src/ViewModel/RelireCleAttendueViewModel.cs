/*
 * Describes which key the user is expected to insert and holds the outcome of the reading. The
 * recueil constructor serves an OSF signing request. It takes the expected key number and user
 * name from the recueil for the given party, the CRPCEN, and the signature image from
 * CleRealManager when the party calls for it. The use-case constructor sets only the use case and
 * the office CRPCEN. VerifieCertificat and the UI properties are computed on each read from these
 * values. Success and DescriptionEchec are plain settable results for whoever performs the
 * reading.
 */
using System;
using System.ComponentModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Services.OpenTrust;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    public class RelireCleAttendueViewModel : System.IDisposable, INotifyPropertyChanged
    {
        #region 'contexte de signature' attendu
        /// <summary>
        /// Set only by the recueil constructor, and only when the party's SigneAvecCleReal is Oui
        /// or Speciale; otherwise it stays null.
        /// </summary>
        public byte[] ImageSignatureToUse
        {
            get; private set;

        }
        public string NumeroCleAttendue
        {
            get; private set;

        }
        public string DenominationUtilisateurCleAttendu
        {
            get; private set;

        }
        /// <summary>
        /// The use-case constructor never assigns this, so it keeps Implicite there.
        /// </summary>
        public UseImageSignature PartieSigneAvecCleReal
        {
            get; private set;

        } = UseImageSignature.Implicite;

        /// <summary>
        /// >Cas de la signature par cle CPS, attend la cle du compte de l'utilisateur connecté
        /// OU Demo
        /// >Cas de la signature par cle REAL attend la clé du notaire déclaré dans le recueil
        ///
        /// Le crpcen reste un paramétre meme en mode déconnecté puiqu'il sert à :
        /// * identifier le cache des fichiers de clé
        /// * forcer la relecture de certificat
        /// </summary>
        public RelireCleAttendueViewModel(Recueil recueil, PartieTemoin partie, string crpcenUtilisateurOSF, bool modeDeconnecte)
        {
            // Mode requete de signature OSF
            ModeDeconnecte = modeDeconnecte;
            // This constructor always uses Default, so UICleAttendueMessage shows the expected key
            // number and CleNotaireExpected is false.
            UseCase = LectureCleRealUseCase.Default;

            // The image is copied from the CleRealManager singleton once, here, not on each read.
            if (partie.SigneAvecCleReal == UseImageSignature.Oui || partie.SigneAvecCleReal == UseImageSignature.Speciale)
                ImageSignatureToUse = CleRealManager.Instance.ImageSignature;

            PartieSigneAvecCleReal = partie.SigneAvecCleReal;
            CrpcenAttendu = crpcenUtilisateurOSF;
            NumeroCleAttendue = recueil.NumeroCleAttendue(partie);
            DenominationUtilisateurCleAttendu = recueil.DenominationUtilisateurCleAttendue(partie);
        }

        /// <summary>
        /// Mode contexte de signature metier attend une cle notaire avec le crpcen de l'utilisateur en cours sur l'OSF
        /// </summary>
        public RelireCleAttendueViewModel(LectureCleRealUseCase useCase, string crpcenOffice)
        {
            // Pas de requete OSF
            ModeDeconnecte = false;
            // Pas de demo
            UseCase = useCase;
            // NumeroCleAttendue, DenominationUtilisateurCleAttendu and ImageSignatureToUse are not
            // set by this constructor and stay null.
            CrpcenAttendu = crpcenOffice;
            // Pas de relecture
            ForceRelecture = false;
        }

        public string CrpcenAttendu { get; private set; }

        /// <summary>
        /// Get-only, so it is fixed by whichever constructor ran.
        /// </summary>
        public bool ModeDeconnecte
        {
            get;
        }

        public LectureCleRealUseCase UseCase { get; private set; }

        /// <summary>
        /// Disconnected mode gives false whatever the demo state. Connected mode gives true unless
        /// CleRealManager is in demonstration mode, which is read live on each access.
        /// </summary>
        public bool VerifieCertificat
        {
            get
            {
                if (ModeDeconnecte)
                    return false;

                return !CleRealManager.Instance.IsModeDemonstration;
            }
        }

        /// <summary>
        /// Starts false from both constructors; the recueil constructor leaves the default and the
        /// use-case one assigns it.
        /// </summary>
        public bool ForceRelecture { get; set; }

        #endregion
        #region Résultat
        /// <summary>
        /// Setting these raises no PropertyChanged.
        /// </summary>
        public bool Success
        {
            get;
            set;
        }
        public string DescriptionEchec
        {
            get; set;
        }
        #endregion

        #region UI
        public string UICleAttendueMessage
        {
            get
            {
                // Default ends with NumeroCleAttendue. The form-signature cases ask for a NOTAIRE
                // key, and the two select cases for a NOTAIRE or CLERC HABILITE key, both followed
                // by CrpcenAttendu. Any other enum value throws ArgumentOutOfRangeException.
                switch (UseCase)
                {
                    case LectureCleRealUseCase.Default:
                        return $"Clé attendue : " + NumeroCleAttendue;
                    case LectureCleRealUseCase.FormSignature:
                    case LectureCleRealUseCase.FormSignatureDistanceNotaire:
                    case LectureCleRealUseCase.FormSignatureDistanceClerc:
                    case LectureCleRealUseCase.FormSignatureDistanceNotaireSansContexte:
                    case LectureCleRealUseCase.FormSignatureDistanceClercSansContexte:
                    case LectureCleRealUseCase.FormSignatureExlusiveClerc: 
                    case LectureCleRealUseCase.FormSignatureExlusiveNotaire:
                        return $"Insérer une clé NOTAIRE avec le Crpcen " + CrpcenAttendu;
                    case LectureCleRealUseCase.SelectSignature:
                    case LectureCleRealUseCase.SelectSignatureDistance:
                        return $"Insérer une clé NOTAIRE ou CLERC HABILITE  avec le Crpcen " + CrpcenAttendu;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(UseCase));
                }
            }
        }
        public bool CleNotaireExpected
        {
            get
            {
                // True for the seven form-signature use cases that the message maps to a NOTAIRE
                // key. Default, the select cases and any other value return false rather than
                // throwing.
                switch (UseCase)
                {
                    case LectureCleRealUseCase.FormSignature:
                    case LectureCleRealUseCase.FormSignatureDistanceNotaire:
                    case LectureCleRealUseCase.FormSignatureDistanceClerc:
                    case LectureCleRealUseCase.FormSignatureDistanceNotaireSansContexte:
                    case LectureCleRealUseCase.FormSignatureDistanceClercSansContexte:
                    case LectureCleRealUseCase.FormSignatureExlusiveClerc:
                    case LectureCleRealUseCase.FormSignatureExlusiveNotaire:
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Protected so subclasses can raise it; with no subscribers nothing is invoked.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base implementation releases nothing, so Dispose only has an effect if a subclass
        /// overrides this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }

        #endregion
    }
}
