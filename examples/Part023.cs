/*
 * Drives the SecuNav screens from the command line: Run chooses a job from args[0], sets the
 * connection string from RALBENEX_SQLSERVER when it is present, and starts a timer that prints and
 * closes modal windows unless the last argument is "montrer". Login fills in the login control and
 * clicks its button inside the login form's message loop. Navigation sends screens through a
 * session's NavigationManager and prints each change. LicenceActivation installs an in-memory
 * plugin store and then drives the licence form with timers. Each job runs its own Application.Run
 * loop, and Run returns 0 on success, 1 for a refused login and 2 for an unknown job.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.SecuNav.Plugins;
using Ralbenex.Common.SecuNav.WinUI;
using Ralbenex.Common.SecuNav.WinUI.Licences;

namespace Examples
{
    // Part 023 (SecuNav screens), the host program's part, under a screen (xvfb-run -a). Users, rights and screens
    // live in the secunav base (SQL Server: RALBENEX_SQLSERVER or the program's config); without it a log-in is
    // refused with SecuNav's error and the secured screens stay closed.
    //   login <identifiant> <mot de passe>   the log-in dialog, filled and validated; on success it opens the main form
    //   navigation                          a session showing two screens open to everyone, back and forth, then a
    //                                       secured screen (refused to a user who isn't connected)
    //   licence <module> [code client]      the licence activation form: the client code is entered and validated, which
    //                                       asks the licence service (its stand-in, stubs/LicenceService, refuses)
    // A message box is answered (closed) after it is printed; "montrer" last leaves the windows open.
    public static class Part023
    {
        /// <summary>
        /// When it is shown, it prints the display name of the connected user and closes itself,
        /// which ends the message loop that shows it.
        /// </summary>
        public class FormPrincipale : Form
        {
            public FormPrincipale() { Text = "Programme"; Shown += (s, e) => { Console.WriteLine("Fenêtre principale ouverte pour " + Utilisateur.ObtenirUtilisateurConnecte().NomAffiche); Close(); }; }
        }

        /// <summary>
        /// Exposes the base login form's LoginControl through Controle, so that Login can look up
        /// the named fields inside it.
        /// </summary>
        private class Connexion : SecuNavLoginForm<FormPrincipale>
        {
            public Connexion(ApplicationContext ctx) : base(ctx, "Connexion") { }
            public UCSecuNavLogin Controle { get { return LoginControl; } }
        }

        /// <summary>
        /// Every screen built by Ecran points at this type, so each screen in the demo only shows a
        /// label with this class's name.
        /// </summary>
        public class EcranDemo : UCSecuNavEcranBase
        {
            public EcranDemo() { Controls.Add(new Label { Text = GetType().Name, AutoSize = true }); }
        }

        public static int Run(string[] args)
        {
            // The connection string is overridden only when the variable holds text; otherwise
            // SecuNav keeps the one from the program's configuration.
            string conn = Environment.GetEnvironmentVariable("RALBENEX_SQLSERVER");
            if (!string.IsNullOrEmpty(conn))
                Ralbenex.Common.RalbenexConfManager.SetConnectionString("Ralbenex.Common.SecuNav", conn, false);
            // For "licence M montrer", args[2] is "montrer", and the licence case checks for this
            // so the word is not taken as the client code.
            bool montrer = args[args.Length - 1] == "montrer";
            // The timer is started before any form exists, so a message box opened by a screen is
            // answered instead of blocking the run; with "montrer" the boxes wait for the user.
            if (!montrer) RepondreAuxMessages();
            switch (args[0])
            {
                case "login": return Login(args[1], args[2]);
                case "navigation": return Navigation(montrer);
                // The client code is taken from the arguments: "licence M" and "licence M montrer"
                // both use the default code, while "licence M 42" uses "42".
                case "licence": return LicenceActivation(args[1], args.Length > 2 && args[2] != "montrer" ? args[2] : "00012345", montrer);
                default: Console.WriteLine("Jobs : login <identifiant> <mot de passe> | navigation | licence <module>"); return 2;
            }
        }

        /// <summary>Prints and closes the message boxes (and error windows) the screens open.</summary>
        private static void RepondreAuxMessages()
        {
            // A WinForms Timer ticks on the UI thread and keeps ticking while a modal dialog runs
            // its own loop, so every 300 ms the open forms are checked.
            var t = new Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                // The break closes at most one modal window per tick; any further dialog is
                // handled on a later tick.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                    {
                        Console.WriteLine("Message \"" + f.Text + "\" : " + TexteDe(f));
                        f.Close();
                        break;
                    }
            };
            t.Start();
        }

        /// <summary>
        /// Builds the text depth-first: first string fields of the control whose name contains
        /// "text" (case-sensitive), then the non-empty Label and TextBox texts of each child,
        /// followed by that child's own subtree. Newlines become spaces and every piece is followed
        /// by a space.
        /// </summary>
        private static string TexteDe(Control c)
        {
            string s = "";
            // Mono's message box draws its text itself and keeps it in a private field.
            foreach (var f in c.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                if (f.FieldType == typeof(string) && f.Name.Contains("text")) s += ((string)f.GetValue(c) ?? "").Replace("\n", " ") + " ";
            foreach (Control e in c.Controls)
            {
                if ((e is Label || e is TextBox) && !string.IsNullOrEmpty(e.Text)) s += e.Text.Replace("\n", " ") + " ";
                s += TexteDe(e);
            }
            return s;
        }

        /// <summary>
        /// The login form is the context's MainForm, so closing it ends Application.Run.
        /// </summary>
        private static int Login(string identifiant, string motDePasse)
        {
            var ctx = new ApplicationContext();
            var connexion = new Connexion(ctx);
            ctx.MainForm = connexion;
            connexion.Shown += (s, e) =>
            {
                // Find(..., true)[0] searches nested controls and requires that controls named
                // tbUtilisateur, tbMotDePasse and btnLogin exist in the login control.
                connexion.Controle.Controls.Find("tbUtilisateur", true)[0].Text = identifiant;
                connexion.Controle.Controls.Find("tbMotDePasse", true)[0].Text = motDePasse;
                ((Button)connexion.Controle.Controls.Find("btnLogin", true)[0]).PerformClick();
                // PerformClick runs the login synchronously, so the connected user can be checked
                // right away; on refusal the form is closed here so the loop ends, and the success
                // path is left to the login form.
                if (Utilisateur.ObtenirUtilisateurConnecte() == null)
                {
                    Console.WriteLine("Connexion refusée pour " + identifiant);
                    connexion.Close();
                }
            };
            Application.Run(ctx);
            // The connected user is read again after the loop: 0 when someone is logged in, 1
            // otherwise.
            return Utilisateur.ObtenirUtilisateurConnecte() == null ? 1 : 0;
        }

        private static Ecran Ecran(string code, bool toutLeMonde)
        {
            // ToutLeMonde is the flag Navigation varies: true for the two open screens, false for
            // the secured one that it expects to be refused.
            return new Ecran { Code = code, LibelleHistorique = "Écran " + code, TypeUsercontrol = typeof(EcranDemo).AssemblyQualifiedName, ToutLeMonde = toutLeMonde };
        }

        private static int Navigation(bool montrer)
        {
            var form = new Form { Text = "Session", Size = new Size(600, 400) };
            var session = new UCSecuNavSessionBase { Dock = DockStyle.Fill };
            form.Controls.Add(session);
            NavigationManager.FormPrincipaleApplication = form;
            NavigationManager nav = session.NavigationManager;
            // Prints the current code with Index + 1 over the history size; for example, with two
            // screens in the history and the second one current, Index 1 prints "historique 2/2".
            nav.EcranChanged += (s, e) => Console.WriteLine("Écran affiché : " + nav.EcranCourant.Code + " (historique " + (nav.Index + 1) + "/" + nav.Historique.Count + ")");
            form.Shown += (s, e) =>
            {
                // Only the first screen receives a parameter table; the other arguments are the
                // same in every call here.
                nav.Naviguer(Ecran("Dossiers", true), new Hashtable { { "dossier", 2026 } }, false, 0, null);
                nav.Naviguer(Ecran("Actes", true), null, false, 0, null);
                // Going back and then forward again exercises the history in both directions after
                // the two screens.
                nav.Naviguer(TypeNavigation.Precedent);
                nav.Naviguer(TypeNavigation.Suivant);
                // A refusal arrives as a SecuNavException, whose message is printed; Run still
                // returns 0 in that case.
                try { nav.Naviguer(Ecran("AdministrationDroits", false), null, false, 0, null); }
                catch (SecuNavException ex) { Console.WriteLine("Refusé : " + ex.Message); }
                // Without "montrer" the form closes at the end of its own Shown handler, so
                // Application.Run returns once the sequence is done.
                if (!montrer) form.Close();
            };
            Application.Run(form);
            return 0;
        }

        private static int LicenceActivation(string module, string codeClient, bool montrer)
        {
            // The in-memory store is installed before the form is built and shown, so the licence
            // checks of the form, and the final check after the loop, use this store.
            SecuNavPluginHelper.SecuNavPlugin = new StockageHote();
            var form = new LicenceForm(module);
            form.Shown += (s, e) =>
            {
                Console.WriteLine("Activation de licence pour " + module + ", code client saisi : " + codeClient);
                // The client code step shows once the form has checked the stored licences.
                var saisie = new Timer { Interval = 1500 };
                saisie.Tick += (t, a) =>
                {
                    saisie.Stop();
                    // The step is looked up by name among nested controls and must exist when the
                    // tick fires, as must its uiCodeClient and uiValiderCodeClient children.
                    Control etape = form.Controls.Find("ucSaisieCodeClient", true)[0];
                    etape.Controls.Find("uiCodeClient", true)[0].Text = codeClient;
                    ((Button)etape.Controls.Find("uiValiderCodeClient", true)[0]).PerformClick();
                };
                saisie.Start();
                // With "montrer" no closing timer is started, so the form stays open until the
                // user closes it.
                if (montrer) return;
                // Ten seconds after the form is shown, the visible UserControls among the form's
                // direct children are printed as the current step, and the form is closed, which
                // ends Application.Run.
                var fin = new Timer { Interval = 10000 };
                fin.Tick += (t, a) =>
                {
                    fin.Stop();
                    foreach (Control c in form.Controls)
                        if (c.Visible && c is UserControl) Console.WriteLine("Étape affichée : " + c.GetType().Name);
                    form.Close();
                };
                fin.Start();
            };
            Application.Run(form);
            // Runs after the form has closed, so it reports what the licence check finds in the
            // store after the activation attempt.
            Console.WriteLine("Licence du module : " + Module.VerifierLicence(module).Code);
            return 0;
        }

        // The host's storage of licences, client codes and settings for the run. Like the office program's,
        // it keeps no pre-paid credits.
        private class StockageHote : ISecuNavPlugin
        {
            /// <summary>
            /// Licence strings keyed by licence id; saving the same id again replaces the string,
            /// and ObtenirChainesLicence returns only the values.
            /// </summary>
            private readonly Dictionary<string, string> _licences = new Dictionary<string, string>();
            private readonly List<CodeClient> _codesClients = new List<CodeClient>();
            /// <summary>
            /// The key joins client and module with a slash: client "42" and module "M" give
            /// "42/M". A missing key makes ObtenirDateSynchroLicence return null.
            /// </summary>
            private readonly Dictionary<string, DateTime> _synchros = new Dictionary<string, DateTime>();
            /// <summary>
            /// Each entry is a pair [id, encrypted code]. Adding does not check for duplicates, so
            /// the same id can appear twice, and SupprimerCodePersonnel removes every entry with
            /// that id.
            /// </summary>
            private readonly List<string[]> _codesPersonnels = new List<string[]>();
            /// <summary>
            /// A new Guid is drawn each time the store is built, so the base identifier is stable
            /// within one run but differs from run to run.
            /// </summary>
            private readonly Guid _idBase = Guid.NewGuid();
            /// <summary>
            /// Each holds only the last pair saved and is null until the first save.
            /// </summary>
            private string[] _proxy, _site;

            public string[] ObtenirChainesLicence() { return _licences.Values.ToArray(); }
            public void EnregistrerChaineLicence(string idLicence, string chaineLicence) { _licences[idLicence] = chaineLicence; }
            public void SupprimerChaineLicence(string idLicence) { _licences.Remove(idLicence); }
            public DateTime? ObtenirDateSynchroLicence(string codeClient, string codeModule) { DateTime d; return _synchros.TryGetValue(codeClient + "/" + codeModule, out d) ? d : (DateTime?)null; }
            public void EnregistrerDateSynchroLicence(string codeClient, string codeModule, DateTime date) { _synchros[codeClient + "/" + codeModule] = date; }
            public CodeClient[] ObtenirCodesClients() { return _codesClients.ToArray(); }
            /// <summary>
            /// Saving removes any client with the same Id and then appends, so a client saved again
            /// moves to the end of the list.
            /// </summary>
            public void EnregistrerCodeClient(CodeClient client) { _codesClients.RemoveAll(c => c.Id == client.Id); _codesClients.Add(client); }
            /// <summary>
            /// Compares the string form of each client's Id with the given id.
            /// </summary>
            public void SupprimerCodeClient(string idCodeClient) { _codesClients.RemoveAll(c => c.Id.ToString() == idCodeClient); }
            public string[,] ObtenirCodesPersonnels()
            {
                // Copies the pairs into an n×2 array, with the id in column 0 and the encrypted
                // code in column 1; with no entries the result is 0×2.
                var res = new string[_codesPersonnels.Count, 2];
                for (int i = 0; i < _codesPersonnels.Count; i++) { res[i, 0] = _codesPersonnels[i][0]; res[i, 1] = _codesPersonnels[i][1]; }
                return res;
            }
            public void AjouterCodePersonnel(string idCodePersonnel, string codePersonnelCrypte) { _codesPersonnels.Add(new[] { idCodePersonnel, codePersonnelCrypte }); }
            public void SupprimerCodePersonnel(string idCodePersonnel) { _codesPersonnels.RemoveAll(c => c[0] == idCodePersonnel); }
            public string[] ObtenirIdentifiantsProxy() { return _proxy; }
            public void AjouterIdentifiantsProxy(string proxyLogin, string proxyPwd) { _proxy = new[] { proxyLogin, proxyPwd }; }
            /// <summary>
            /// The credit and consumption members keep nothing: lookups return null, the post-paid
            /// consumption queries return an empty array or 0, and saves do nothing.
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
            public ConsommationPostPayee[] ObtenirConsommationsPostPayeesEntreDates(Guid idCredit, DateTime? dateDebut, DateTime? dateFin, bool dateDebutStrict) { return new ConsommationPostPayee[0]; }
            public ConsommationPostPayee ObtenirConsommationPostPayeParId(Guid idConsoPostPayee) { return null; }
            public int CompterNombreDeConsommationsPostPayees(Guid idCredit) { return 0; }
            public void EnregistrerConsommationPostPayee(ConsommationPostPayee consommation) { }
            public string[] ObtenirSite() { return _site; }
            public void EnregistrerSite(string idSite, string adresse) { _site = new[] { idSite, adresse }; }
            public IList<SessionLogiciel> ObtenirSessionsLogiciel(string idModule, string codeClient) { return new List<SessionLogiciel>(); }
            public void EnregistrerSessionLogiciel(SessionLogiciel session) { }
            public void SupprimerSessionLogiciel(SessionLogiciel session) { }
            /// <summary>
            /// The current time is the local machine time.
            /// </summary>
            public DateTime ObtenirDateHeureActuelle() { return DateTime.Now; }
            public Guid ObtenirIdentifiantBase() { return _idBase; }
        }
    }
}
