/*
 * The host side of SecuNav. Before any job runs, a non-empty RALBENEX_SQLSERVER sets the SecuNav
 * connection string, and a new StockageHote is installed as the storage plug-in for the process.
 * The first argument picks the job, which prints its result and returns 0 on success or 1 on
 * refusal; an unknown job returns 2. Any exception is printed along its chain of inner exceptions
 * and returns 1. StockageHote keeps licence strings, client codes, sync dates, personal codes,
 * proxy and site in memory. Its credit, consumption and session members store nothing and return
 * null, empty or zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.SecuNav.Plugins;

namespace Examples
{
    // Part 022 (SecuNav: users, rights, screens, licences). The example is the host program: it hands SecuNav its
    // storage plug-in (kept in memory for the run, like the office program's own) and calls the jobs.
    //   licence <module> "<chaîne>"...        register the licence strings, then check the module's licence
    //   credit <module> <codeClient> "<chaîne>"... the post-paid credit of the module, behind its licence check
    //   maj <codeClient> <module>             licence update from the licence service (stubs/LicenceService refuses it)
    //   motdepasse <Clair|Crypte|Hashe> <mot de passe> <essai>   a user's password check
    //   auth <login> <mot de passe> | jeton <jeton> | droit <login> <module> <droit> [périmètre]
    //   groupe <code> [login à ajouter] | ecran <module> <écran> | session <module> <codeClient> <max>
    // The last six need the secunav base (SQL Server): connection from RALBENEX_SQLSERVER or the program's config.
    public static class Part022
    {
        public static int Run(string[] args)
        {
            // Only a non-empty variable replaces the configured connection string.
            string conn = Environment.GetEnvironmentVariable("RALBENEX_SQLSERVER");
            if (!string.IsNullOrEmpty(conn))
                Ralbenex.Common.RalbenexConfManager.SetConnectionString("Ralbenex.Common.SecuNav", conn, false);
            // A new plug-in is created on each run, so its in-memory storage starts empty.
            SecuNavPluginHelper.SecuNavPlugin = new StockageHote();
            try
            {
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "licence":
                        // Arguments from index 2 on are licence strings, each saved before the
                        // module in args[1] is checked.
                        foreach (string chaine in args.Skip(2))
                            new Licence(chaine, true).Save();
                        // Afficher returns 0 only for CodeVerificationLicence.Valide.
                        return Afficher(Module.VerifierLicence(args[1]));
                    case "credit":
                        // The client code in args[2] becomes the main one before the licence
                        // strings from index 3 are saved.
                        CodeClient.ChangerCodeClientPrincipal(args[2], false);
                        foreach (string chaine in args.Skip(3))
                            new Licence(chaine, true).Save();
                        VerificationCredit credit = CreditPostPaye.VerifierAutorisationCredit(args[1]);
                        Console.WriteLine("Crédit : " + credit.Autorisation + " (restantes " + credit.UtilisationsRestantes + ")");
                        // Only CreditValide gives exit code 0.
                        return credit.Autorisation == AutorisationCredit.CreditValide ? 0 : 1;
                    case "maj":
                        // acces starts as AccesValide and is passed by ref, so the exit code
                        // follows whatever value the update leaves in it.
                        AccesWebService acces = AccesWebService.AccesValide;
                        var maj = Licence.MettreAJourLesLicences(args[1], null, null, args[2], ref acces, null, null, null);
                        // A null result from the update is printed as no licence received.
                        Console.WriteLine("Mise à jour des licences : " + acces + (maj == null ? ", aucune licence reçue" : ", " + maj.NombreMisesAJours + " mises à jour"));
                        return acces == AccesWebService.AccesValide ? 0 : 1;
                    case "motdepasse":
                        // Enum.Parse is case-sensitive here, so "clair" throws an
                        // ArgumentException, which the catch below turns into exit code 1.
                        var u = new Utilisateur { Login = "utilisateur", FormatMotDePasse = (FormatMotDePasse)Enum.Parse(typeof(FormatMotDePasse), args[1]) };
                        u.Id = Guid.NewGuid();
                        u.ChangerMotDePasse(args[2]);
                        // The password in args[3] is checked against the one just set from
                        // args[2].
                        bool ok = u.VerifierMotDePasse(args[3]);
                        Console.WriteLine(ok ? "Mot de passe accepté" : "Mot de passe refusé");
                        return ok ? 0 : 1;
                    case "auth":
                        ResultatAuthentification res = Utilisateur.Authentifier(args[1], args[2]);
                        Console.WriteLine(res.Code + " : " + res.Message);
                        // Only VALIDE gives exit code 0.
                        return res.Code == CODE_RESULTAT_AUTHENTIFICATION.VALIDE ? 0 : 1;
                    case "jeton":
                        // The user found by the token carries a renewed token, which is printed.
                        Utilisateur parJeton = Utilisateur.ObtenirUtilisateurAvecJetonSessionPuisRenouvelerJetonSession(args[1]);
                        Console.WriteLine(parJeton == null ? "Jeton inconnu" : "Utilisateur : " + parJeton.Login + ", nouveau jeton " + parJeton.JetonSession);
                        return parJeton == null ? 1 : 0;
                    case "droit":
                        Utilisateur user = Utilisateur.Load(args[1]);
                        if (user == null) { Console.WriteLine("Utilisateur inconnu"); return 1; }
                        // The scope in args[4] is optional and null when absent. Only REFUSEE
                        // gives exit code 1; every other code counts as success.
                        VerificationAutorisation verif = user.VerifierAutorisation(args[2], args[3], args.Length > 4 ? args[4] : null);
                        Console.WriteLine("Autorisation : " + verif.Code);
                        return verif.Code == CODE_VERIFICATION_AUTORISATION.REFUSEE ? 1 : 0;
                    case "groupe":
                        Groupe groupe = Groupe.LoadFromCode(args[1]);
                        if (groupe == null) { Console.WriteLine("Groupe inconnu"); return 1; }
                        // A third argument adds that user to the group, which is then saved before
                        // printing.
                        if (args.Length > 2)
                        {
                            groupe.Utilisateurs.Add(Utilisateur.Load(args[2]));
                            groupe.Save();
                        }
                        // The rights are printed as module/code pairs.
                        Console.WriteLine(groupe.Nom + " : " + string.Join(", ", groupe.Utilisateurs.Select(x => x.Login)) + " ; droits " + string.Join(", ", groupe.Droits.Select(d => d.IdModule + "/" + d.Code)));
                        return 0;
                    case "ecran":
                        Ecran ecran = Ecran.LoadInstanceFromCode(args[1], args[2]);
                        Console.WriteLine(ecran == null ? "Ecran inconnu" : ecran.Code + " : " + ecran.Titre + ", " + ecran.ElementsNavigation.Count + " éléments de navigation");
                        return ecran == null ? 1 : 0;
                    case "session":
                        // A new client session id and a new Guid are made on each call. args[3] is
                        // parsed as an int, and a non-number throws a FormatException, caught
                        // below.
                        bool ouverte = SessionWeb.OuvrirNouvelleSession(args[1], args[2], Guid.NewGuid().ToString(), Guid.NewGuid(), "Examples", int.Parse(args[3]));
                        Console.WriteLine(ouverte ? "Session ouverte" : "Session refusée");
                        return ouverte ? 0 : 1;
                    default:
                        Console.WriteLine("usage: 022 licence|credit|maj|motdepasse|auth|jeton|droit|groupe|ecran|session ...");
                        return 2;
                }
            }
            catch (Exception ex)
            {
                // The loop walks from the outermost exception to the innermost.
                for (Exception e = ex; e != null; e = e.InnerException)
                    Console.WriteLine(e.GetType().Name + " : " + e.Message);
                return 1;
            }
        }

        private static int Afficher(VerificationLicence verif)
        {
            // DateTime.MinValue means no expiry date, so the date is left out. Otherwise it is
            // printed in the current culture's short date format.
            Console.WriteLine("Licence : " + verif.Code + (verif.DateExpiration != DateTime.MinValue ? ", expiration " + verif.DateExpiration.ToShortDateString() : ""));
            Console.WriteLine(verif.Message);
            return verif.Code == CodeVerificationLicence.Valide ? 0 : 1;
        }

        // The host's storage of licences, client codes and settings for the run. Like the office program's,
        // it keeps no pre-paid credits.
        private class StockageHote : ISecuNavPlugin
        {
            /// <summary>
            /// Licence strings are keyed by licence id, so saving the same id again replaces the
            /// string.
            /// </summary>
            private readonly Dictionary<string, string> _licences = new Dictionary<string, string>();
            private readonly List<CodeClient> _codesClients = new List<CodeClient>();
            /// <summary>
            /// Sync dates are keyed by client code and module code joined with "/".
            /// </summary>
            private readonly Dictionary<string, DateTime> _synchros = new Dictionary<string, DateTime>();
            private readonly List<string[]> _codesPersonnels = new List<string[]>();
            private readonly Guid _idBase = Guid.NewGuid();
            private string[] _proxy, _site;

            public string[] ObtenirChainesLicence() { return _licences.Values.ToArray(); }
            public void EnregistrerChaineLicence(string idLicence, string chaineLicence) { _licences[idLicence] = chaineLicence; }
            public void SupprimerChaineLicence(string idLicence) { _licences.Remove(idLicence); }
            /// <summary>
            /// Client "C1" and module "M" use the key "C1/M". A key never saved gives null.
            /// </summary>
            public DateTime? ObtenirDateSynchroLicence(string codeClient, string codeModule) { DateTime d; return _synchros.TryGetValue(codeClient + "/" + codeModule, out d) ? d : (DateTime?)null; }
            public void EnregistrerDateSynchroLicence(string codeClient, string codeModule, DateTime date) { _synchros[codeClient + "/" + codeModule] = date; }
            public CodeClient[] ObtenirCodesClients() { return _codesClients.ToArray(); }
            /// <summary>
            /// A client code with the same Id is removed before the new one is appended, so the
            /// replaced code moves to the end of the list.
            /// </summary>
            public void EnregistrerCodeClient(CodeClient client) { _codesClients.RemoveAll(c => c.Id == client.Id); _codesClients.Add(client); }
            /// <summary>
            /// The Id is compared through its string form with the id given.
            /// </summary>
            public void SupprimerCodeClient(string idCodeClient) { _codesClients.RemoveAll(c => c.Id.ToString() == idCodeClient); }
            /// <summary>
            /// The list of pairs becomes an n by 2 array: column 0 holds the id, column 1 the
            /// encrypted code. An empty list gives a 0 by 2 array.
            /// </summary>
            public string[,] ObtenirCodesPersonnels()
            {
                var res = new string[_codesPersonnels.Count, 2];
                for (int i = 0; i < _codesPersonnels.Count; i++) { res[i, 0] = _codesPersonnels[i][0]; res[i, 1] = _codesPersonnels[i][1]; }
                return res;
            }
            /// <summary>
            /// Adding does not check for an existing id, and removing deletes every pair with that
            /// id.
            /// </summary>
            public void AjouterCodePersonnel(string idCodePersonnel, string codePersonnelCrypte) { _codesPersonnels.Add(new[] { idCodePersonnel, codePersonnelCrypte }); }
            public void SupprimerCodePersonnel(string idCodePersonnel) { _codesPersonnels.RemoveAll(c => c[0] == idCodePersonnel); }
            /// <summary>
            /// These return null until AjouterIdentifiantsProxy or EnregistrerSite is called. Each
            /// later call replaces the pair.
            /// </summary>
            public string[] ObtenirIdentifiantsProxy() { return _proxy; }
            public void AjouterIdentifiantsProxy(string proxyLogin, string proxyPwd) { _proxy = new[] { proxyLogin, proxyPwd }; }
            /// <summary>
            /// The credit and consumption members keep nothing: their writes do nothing, and their
            /// reads return null.
            /// </summary>
            public Credit[] ObtenirCreditsActifsParModule(string idModule) { return null; }
            public Credit[] ObtenirCreditsParLicence(string idLicence) { return null; }
            public void EnregistrerCredit(Credit credit) { }
            public void AjouterConsommation(Consommation consommation) { }
            public Consommation[] ObtenirConsommationsAvantDate(DateTime dateLimite) { return null; }
            public CreditPostPaye ObtenirCreditPostPayeParModule(string idModule, string codeClient) { return null; }
            public CreditPostPaye ObtenirCreditPostPayeParId(Guid idCreditPostpaye) { return null; }
            public void EnregistrerCreditPostPaye(CreditPostPaye credit) { }
            public void MettreAJourDateSynchroCreditPostPaye(Guid idCredit, DateTime dateSynchro) { }
            /// <summary>
            /// This read returns an empty array rather than null, and the count below is always 0.
            /// </summary>
            public ConsommationPostPayee[] ObtenirConsommationsPostPayeesEntreDates(Guid idCredit, DateTime? dateDebut, DateTime? dateFin, bool dateDebutStrict) { return new ConsommationPostPayee[0]; }
            public ConsommationPostPayee ObtenirConsommationPostPayeParId(Guid idConsoPostPayee) { return null; }
            public int CompterNombreDeConsommationsPostPayees(Guid idCredit) { return 0; }
            public void EnregistrerConsommationPostPayee(ConsommationPostPayee consommation) { }
            public string[] ObtenirSite() { return _site; }
            public void EnregistrerSite(string idSite, string adresse) { _site = new[] { idSite, adresse }; }
            /// <summary>
            /// Each call returns a new empty list, and saving or deleting a session does nothing.
            /// </summary>
            public IList<SessionLogiciel> ObtenirSessionsLogiciel(string idModule, string codeClient) { return new List<SessionLogiciel>(); }
            public void EnregistrerSessionLogiciel(SessionLogiciel session) { }
            public void SupprimerSessionLogiciel(SessionLogiciel session) { }
            /// <summary>
            /// The time returned is the local clock of the host.
            /// </summary>
            public DateTime ObtenirDateHeureActuelle() { return DateTime.Now; }
            /// <summary>
            /// The base id is fixed for this plug-in instance and changes with each run.
            /// </summary>
            public Guid ObtenirIdentifiantBase() { return _idBase; }
        }
    }
}
