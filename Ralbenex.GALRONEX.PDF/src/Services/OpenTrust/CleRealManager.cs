using Ralbenex.GALRONEX.Common.SacreUserParser;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.OpenTrust
{
    /// <summary>
    /// The REAL key (the notary's smart card) in use: who holds it and for which office. In demonstration mode no card is
    /// read: the key expected at each step is given by SetDnCleDemonstration.
    /// </summary>
    public class CleRealManager
    {
        private static readonly CleRealManager _instance = new CleRealManager();
        public static CleRealManager Instance => _instance;

        private SacreUserNumber _detenteur = SacreUserNumber.ParseDN(null);

        public bool IsModeDemonstration => Preferences.Preferences.Instance.ModeDemoActif();

        /// <summary>The DN of the key that holds for the holder while in demonstration mode.</summary>
        public string DnCleDemonstration { get; private set; }

        public string Crpcen => _detenteur.Crpcen;
        public string NumeroDetenteur => _detenteur.Numero;
        public string NomDetenteur => _detenteur.Nom;

        /// <summary>True once a key has been read (TerminePret).</summary>
        public bool CleRealPresente => EtatLecture == CleRealEtat.TerminePret;

        /// <summary>The state of the last read (TerminePret once a key has been read).</summary>
        public CleRealEtat EtatLecture { get; private set; } = CleRealEtat.Aucun;

        /// <summary>The error of the last read, empty when it succeeded.</summary>
        public string LastErreur { get; private set; } = string.Empty;

        /// <summary>The holder's handwritten signature image kept on the card (read when images are asked for).</summary>
        public byte[] ImageSignature { get; private set; }

        /// <summary>Notary or collaborator, from the organisation unit of the card's DN.</summary>
        public CleRealRole RoleDetenteur
        {
            get
            {
                string ou = _detenteur.OrganisationUnit;
                if (string.IsNullOrWhiteSpace(ou)) return CleRealRole.Aucun;
                return ou.IndexOf("notaire", System.StringComparison.OrdinalIgnoreCase) >= 0 ? CleRealRole.Notaire : CleRealRole.Collaborateur;
            }
        }

        /// <summary>Forgets the key read last.</summary>
        public void Reset()
        {
            _detenteur = SacreUserNumber.ParseDN(null);
            ImageSignature = null;
            EtatLecture = CleRealEtat.Aucun;
            LastErreur = string.Empty;
        }

        /// <summary>
        /// Reads the key in the card reader (through the OpenTrust middleware); in demonstration mode the
        /// demonstration key stands for it. chargerOID is kept for the callers: the certificate policies are not used here.
        /// </summary>
        public void LireCleReal(bool chargerImages = false, bool chargerOID = false)
        {
            Reset();
            EtatLecture = CleRealEtat.LectureEnCours;
            if (IsModeDemonstration)
            {
                _detenteur = SacreUserNumber.ParseDN(DnCleDemonstration);
                EtatLecture = CleRealEtat.TerminePret;
                return;
            }
            try
            {
                com.opentrust.spi.sdk.OtSpiApi.initialize();
                // The card now in the reader is read, not the one logged in at a previous read.
                com.opentrust.spi.sdk.OtSpiApi.logoutAllTokens();
                var certificat = com.opentrust.spi.sdk.OtSpiApi.getSignerCertificate(null);
                _detenteur = SacreUserNumber.ParseDN(certificat.getCertificateInfo().getSubjectDN());
                if (chargerImages)
                {
                    try { ImageSignature = certificat.getToken().getDataOnToken("GRAPHSIG", false); }
                    catch (com.opentrust.spi.sdk.OTObjectNotFoundException) { ImageSignature = null; }
                }
                EtatLecture = CleRealEtat.TerminePret;
            }
            catch (com.opentrust.spi.sdk.OTException ex)
            {
                _detenteur = SacreUserNumber.ParseDN(null);
                EtatLecture = CleRealEtat.EchecLecture;
                LastErreur = ex.Message;
            }
        }

        public void SetDnCleDemonstration(string cn, string ou, string sn)
        {
            DnCleDemonstration = SacreUserNumber.ToDN(cn, ou, sn);
            if (IsModeDemonstration)
                _detenteur = SacreUserNumber.ParseDN(DnCleDemonstration);
        }
    }
}
