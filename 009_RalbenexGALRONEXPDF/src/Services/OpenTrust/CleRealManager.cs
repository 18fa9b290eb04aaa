using Ralbenex.GALRONEX.Common.SacreUserParser;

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

        public void SetDnCleDemonstration(string cn, string ou, string sn)
        {
            DnCleDemonstration = SacreUserNumber.ToDN(cn, ou, sn);
            if (IsModeDemonstration)
                _detenteur = SacreUserNumber.ParseDN(DnCleDemonstration);
        }
    }
}
