using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace BRINETRO.Interop.OutlookTools
{
    /// <summary>Fonction qui prépare un email pour Outlook</summary>
    public class OutlookEmail
    {
        public OutlookEmail(ILogger<OutlookEmail> logger)
        {
            Logger = logger;
        }

        public ILogger<OutlookEmail> Logger { get; }

        /// <summary>prépare Outlook pour envoyer un email en affichant une nouvelle fenêtre</summary>
        public bool PrepareEmail(String recipient, String subject, String body)
        {
            // Si la plateforme Windows
            if (Environment.OSVersion.Platform != PlatformID.Win32NT ||
                Environment.OSVersion.ToString().Contains("Server")) // Ou Windows Server
                return false; // Logiciel fonctionne uniquement sous Windows

            // Both start as null so the finally block releases only the COM objects that were
            // actually obtained before any failure.
            var outlook = (Application) null;
            var inspector = (Inspector) null;
            try
            {
                // --- Etape 1 on récupère Outlook (soit il existe déjà, soit on le crée)
                int currentSession = Process.GetCurrentProcess().SessionId;

                // Si un process outlook de la session couramment utilisé par le même utilisateur est en cours :
                if (Process.GetProcessesByName("OUTLOOK").Any(p => p.SessionId == currentSession))
                {
                    // Ok, Outlook est déjà ouvert, on se raccroche à lui.
                    try
                    {
                        // Outlook allows a single instance per session, so creating the
                        // application object here attaches to the Outlook already running; reading
                        // Version forces the connection so a failure surfaces in this catch.
                        outlook = new ApplicationClass();
                        // Ecriture d'un log si on ne peut pas se raccrocher à Outlook déjà ouvert
                        outlook.Version.ToString();
                    }
                    catch (Exception exception)
                    {
                        // A failed attach is only logged; a second creation attempt follows, and
                        // if that also throws, the outer catch returns false.
                        Logger.LogWarning(exception,
                            "Exception on Marshal.GetActiveObject(outlook). Now going to new Outlook.Application()");
                        outlook = new ApplicationClass();
                    }
                }
                else
                {
                    // Sinon on crée une nouvelle instance d'Outlook
                    outlook = new ApplicationClass();
                }

                // Obtention d'un objet "Inspector" qui représente l'inspecteur d'item/email/dossier dans Outlook
                inspector = outlook.ActiveInspector();

                // Obtention d'un objet "namespace" (espace de nom) contenant le nom de formatage pour les messages Outlook
                NameSpace ns = outlook.GetNamespace("MAPI");

                // Obtention d'un objet MAPIFolder correspondant au dossier de la boite de réception de l'utilisateur
                MAPIFolder folder = ns.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

                // Obtention de la collection Items du dossier puis création d'un objet mail avec la méthode Add
                MailItem mail = folder.Items.Add(OlItemType.olMailItem) as MailItem;

                // Testons que le mail soit bien créé
                if (mail == null)
                {
                    // Thrown on purpose so the outer catch logs it and the method returns false
                    // instead of showing an empty window.
                    throw new NullReferenceException("Création d'un nouveau mail refusé par Outlook");
                }

                mail.Subject = subject;

                // Pour chaque adresse email
                foreach (string adresse in recipient.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries))
                    mail.Recipients.Add(adresse);

                // The inspector is activated before HTMLBody is read so that Outlook has already
                // placed the default signature in the body that is then edited.
                mail.GetInspector.Activate();

                // Get HTML Message Content
                string current = mail.HTMLBody;

                // Add text above Outlook default text
                try
                {
                    // On récupère tout ce qui correspond aux "<span style='STYLE DES TEXTE FORME'>" càd à la forme dans laquelle sera inséré le message
                    // NB je bidouille un peu les splits et substring pour être le plus ouvert possible à d'éventuelles autres design (comme la phrase "l'acceptation du maitre d'oeuvre vaut bon pour accord"
                    string styleSpan =
                        current.Substring(current.IndexOf("<span style='", StringComparison.Ordinal) + 13);
                    // The offset 13 is the length of "<span style='", so styleSpan keeps only the
                    // style value. For example, "<span style='font-size:11.0pt'>" gives
                    // "font-size:11.0pt". The message then reuses the signature's text style.
                    styleSpan = styleSpan.Substring(0, styleSpan.IndexOf("'>", StringComparison.Ordinal));

                    // On rajoute le texte dans le div WordSection1, entre le <body> et le premier <div>
                    current = current.Insert(
                        current.IndexOf("<div class=WordSection1>", StringComparison.Ordinal) + 24,
                        "<p class=MsoNormal><span style='" + styleSpan + "'>" + body + "<span></p>");

                    // The body is replaced only after every search and insert has succeeded. A
                    // failure in any of them leaves the signature body untouched for the fallback.
                    mail.HTMLBody = current;
                }
                catch (Exception exception)
                {
                    Logger.LogWarning(exception,
                        "Error when trying to insert formatted message. HtmlBody was" + mail.HTMLBody);
                    // Si ça ne marche pas, essayons sans la mise en forme
                    try
                    {
                        // In the fallback a fixed sentence is put before the unchanged body, and
                        // the body parameter is not used. If this fails too, the mail is still
                        // displayed and true is returned.
                        mail.HTMLBody = "Veuillez trouver ci-attaché le(s) document(s) numérisé(s).";
                        mail.HTMLBody += current;
                    }
                    catch (Exception exception2)
                    {
                        Logger.LogWarning(exception2, "old method failed too. HtmlBody was" + mail.HTMLBody);
                    }
                }

                // Ouverture de la fenêtre du message sans mode modal
                mail.Display();

                // Dégager l'objet mail
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mail);

                // Confirmation que ça à marché
                return true;
            }
            catch (Exception exception)
            {
                // En cas d'erreur, on l'affiche vers le log
                Logger.LogWarning(exception,
                    "Exception on Marshal.GetActiveObject(outlook). Now going to new Outlook.Application()");
                // Any failure while getting Outlook or building the mail ends here. The caller
                // only receives false, and the details are in the log.
                return false;
            }
            finally
            {
                // Releasing in finally runs on success and on failure, so no reference to the
                // inspector or to Outlook is kept beyond this call.
                if (inspector != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(inspector);
                if (outlook != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(outlook);
            }
        }
    }
}
