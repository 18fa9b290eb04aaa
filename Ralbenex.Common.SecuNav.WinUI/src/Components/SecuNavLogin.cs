using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace Ralbenex.Common.SecuNav.Components
{
    /// <summary>
    /// Ouverture de session SecuNav : authentifie l'utilisateur (mot de passe, compte Windows ou jeton de session
    /// retenu), garde le dernier nom d'utilisateur et, si RememberIdentity, le jeton de session pour la fois suivante.
    /// Le nom et le jeton sont rangés sous HKCU\Software\Ralbenex\SecuNav.
    /// </summary>
    public class SecuNavLogin : Component
    {
        private const string Cle = @"Software\Ralbenex\SecuNav";
        private string _derniereErreur = string.Empty;

        public SecuNavLogin() { }
        public SecuNavLogin(IContainer container) { if (container != null) container.Add(this); }

        public string Username { get; set; }
        public string Password { get; set; }
        public bool RememberIdentity { get; set; }
        public bool AfficherDernierNomDUtilisateur { get; set; } = true;

        /// <summary>Authentifie Username / Password ; false, avec le message de GetLastErrorMessage, sinon.</summary>
        public bool Login()
        {
            return Valider(() => Utilisateur.Authentifier(Username ?? string.Empty, Password ?? string.Empty));
        }

        /// <summary>Authentifie le compte Windows (SID) associé à un utilisateur par l'annuaire.</summary>
        public bool LoginAD(string windowsSid)
        {
            return Valider(() => Utilisateur.Authentifier(windowsSid, true));
        }

        /// <summary>Reprend la session retenue (jeton) si RememberIdentity l'avait gardée ; false sinon.</summary>
        public bool AutoLogin()
        {
            string jeton = Lire("JetonSession");
            if (string.IsNullOrEmpty(jeton)) return false;
            try
            {
                Utilisateur u = Utilisateur.ObtenirUtilisateurAvecJetonSessionPuisRenouvelerJetonSession(jeton);
                if (u == null) { Ecrire("JetonSession", null); return false; }
                Ecrire("JetonSession", u.JetonSession.ToString());
                return true;
            }
            catch (SecuNavException ex)
            {
                _derniereErreur = ex.Message;
                return false;
            }
        }

        public string LireDernierNomDUtilisateur()
        {
            return Lire("DernierUtilisateur") ?? string.Empty;
        }

        public string GetLastErrorMessage()
        {
            return _derniereErreur;
        }

        private bool Valider(Func<ResultatAuthentification> authentifier)
        {
            try
            {
                ResultatAuthentification res = authentifier();
                if (res.Code != CODE_RESULTAT_AUTHENTIFICATION.VALIDE)
                {
                    _derniereErreur = res.Message;
                    return false;
                }
            }
            catch (SecuNavException ex)
            {
                _derniereErreur = ex.Message;
                return false;
            }
            _derniereErreur = string.Empty;
            Ecrire("DernierUtilisateur", Username);
            Utilisateur connecte = Utilisateur.ObtenirUtilisateurConnecte();
            Ecrire("JetonSession", RememberIdentity && connecte != null ? connecte.JetonSession.ToString() : null);
            return true;
        }

        private static string Lire(string nom)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Cle))
                return k == null ? null : k.GetValue(nom) as string;
        }

        private static void Ecrire(string nom, string valeur)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Cle))
            {
                if (valeur == null) k.DeleteValue(nom, false);
                else k.SetValue(nom, valeur);
            }
        }
    }
}
