/*
 * Records web sessions in a stored table, keyed by session id, and caps how many sessions a client
 * may hold for a module. Opening a session first looks for an earlier row with the same browser,
 * client and module. If one exists, it is replaced without checking the cap; otherwise the rows
 * for that client and module are counted against the cap. Any exception is logged and reported as
 * false. Sessions of a browser are removed one row at a time until none match.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Each property maps to a column through StorageInfo, and each setter reports its own name to
    /// NotifyChange after storing the value.
    /// </summary>
    [Serializable()]
    [StorageInfo("secunav.SESSION_WEB", "ID_SESSION_WEB", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public sealed class SessionWeb : StoredObject<SessionWeb, string>
    {
        private string _idModule;
        private string _codeClient;
        private string _loginUtilisateur;
        private Guid? _idBrowser;
        private string _userAgent;

        public SessionWeb()
            : base()
        {
        }

        [StorageInfo("ID_MODULE")]
        public string IdModule
        {
            get { return _idModule; }
            set
            {
                _idModule = value;
                NotifyChange("IdModule");
            }
        }

        [StorageInfo("CODE_CLIENT")]
        public string CodeClient
        {
            get { return _codeClient; }
            set
            {
                _codeClient = value;
                NotifyChange("CodeClient");
            }
        }

        [StorageInfo("LOGIN_UTILISATEUR")]
        public string LoginUtilisateur
        {
            get { return _loginUtilisateur; }
            set
            {
                _loginUtilisateur = value;
                NotifyChange("LoginUtilisateur");
            }
        }

        [StorageInfo("ID_BROWSER")]
        public Guid? IdBrowser
        {
            get { return _idBrowser; }
            set
            {
                _idBrowser = value;
                NotifyChange("IdBrowser");
            }
        }

        [StorageInfo("USER_AGENT")]
        public string UserAgent
        {
            get { return _userAgent; }
            set
            {
                _userAgent = value;
                NotifyChange("UserAgent");
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example l'a
        /// becomes l''a; null stays null.
        /// </summary>
        private static string EchapperSql(string valeur)
        {
            return valeur == null ? null : valeur.Replace("'", "''");
        }

        /// <summary>
        /// Returns true once a session is saved. Returns false when the cap is reached or when an
        /// error is caught.
        /// </summary>
        public static bool OuvrirNouvelleSession(string idModule, string codeClient, string idSession, Guid? idBrowser, string userAgent, int max)
        {
            try
            {
                // With no connected user the session is stored with a null login.
                Utilisateur User = Utilisateur.ObtenirUtilisateurConnecte();

                SessionWeb sessionWeb = new SessionWeb
                                            {
                                                Id = idSession,
                                                LoginUtilisateur = (User != null ? User.Login : null),
                                                IdBrowser = idBrowser,
                                                UserAgent = userAgent,
                                                CodeClient = codeClient,
                                                IdModule = idModule
                                            };

                // A null idBrowser is formatted by string.Format as an empty string, so the filter
                // compares ID_BROWSER to ''.
                SessionWeb ancienneSession = StoredObject<SessionWeb>.LoadInstanceFromCustomFilter(string.Format("ID_BROWSER = '{0}' AND CODE_CLIENT = '{1}' AND ID_MODULE = '{2}'", idBrowser, EchapperSql(codeClient), EchapperSql(idModule)));
                if (ancienneSession != null)
                {
                    // The old row is deleted before the new one is saved, and the cap is not
                    // consulted on this path.
                    ancienneSession.Delete();
                    sessionWeb.Save();
                    Log.WriteSync("SecuNav : Module sécurité", string.Format("Ouverture de session pour le client {0}", codeClient), LogType.Log);
                    return true;
                }

                // With max 3, two existing rows let the save proceed, while three refuse it; max 0
                // refuses every session that does not replace an earlier one.
                int count = StoredObject<SessionWeb>.Count(string.Format("CODE_CLIENT = '{0}' AND ID_MODULE = '{1}'", EchapperSql(codeClient), EchapperSql(idModule)));
                if (count >= max)
                {
                    Log.WriteSync("SecuNav : Module sécurité", string.Format("Nombre de sessions dépassées pour le client {0}", codeClient), LogType.Error);
                    return false;
                }

                sessionWeb.Save();
                Log.WriteSync("SecuNav : Module sécurité", string.Format("Ouverture de session pour le client {0}", codeClient), LogType.Log);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteSync("SecuNav : Module sécurité", new Exception("Erreur lors de l'ouverture de session", ex));
            }
            // Reached only after the catch block has logged the error.
            return false;
        }

        public static void SupprimerSessionsByBrowser(Guid idBrowser)
        {
            try
            {
                // Each session that matches is loaded and deleted in turn.
                SessionWeb sessionWeb = LoadInstanceFromCustomFilter("ID_BROWSER = " + SQLUtil.ToSql(idBrowser.ToString()));
                // The loop ends when the filter no longer finds a row.
                while (sessionWeb != null)
                {
                    sessionWeb.Delete();
                    sessionWeb = LoadInstanceFromCustomFilter("ID_BROWSER = " + SQLUtil.ToSql(idBrowser.ToString()));
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves any rows already deleted as gone; the error is
                // logged and not rethrown.
                Log.Write("SecuNav : Module sécurité", new Exception("Erreur lors de la suppression de la session web", ex));
            }
        }
    }
}
