/*
 * Carries error and event data between parts of the program as EventArgs. OSFErreurArgs can only
 * be built through OSFError, which writes the error to the Trace log before returning it. It
 * offers two texts: a detailed one with the chrono numbers and every nested exception message, and
 * a shorter one for display. OSFEventArgs and OSFEventSimpleArgs hold event data that is read-only
 * outside them, with a larger and a smaller set of fields.
 */
using System;
using System.Linq;
using System.Text;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Ralbenex.GALRONEX.Modele.Evenements
{
    public class OSFErreurArgs : EventArgs
    {
        #region Ctor
        /// <summary>
        /// Defaults: message empty, showAlertWindow true, ex null. Each instance is traced once
        /// here at creation; later property changes reach the log only through DisplayInfoToTrace.
        /// </summary>
        public static OSFErreurArgs OSFError(string chronoOffice, string chronoMicen, Enumerations.Evenements evenement, Erreurs codeErreur, string message = "", bool showAlertWindow = true, Exception ex = null)
        {
            //log error
            OSFErreurArgs erreur = new OSFErreurArgs(chronoOffice, chronoMicen, evenement, codeErreur, message, showAlertWindow, ex);
            Trace.TraceOSFError(erreur);
            return erreur;
        }

        /// <summary>
        /// Private, so OSFError is the only way to create an instance.
        /// </summary>
        private OSFErreurArgs(string chronoOffice, string chronoMicen, Enumerations.Evenements evenement, Erreurs codeErreur, string message, bool showAlertWindow, Exception ex)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Evenement = evenement;
            CodeErreur = codeErreur;
            MessageErreur = message;
            ShowAlertWindow = showAlertWindow;
            Exception = ex;
        }
        #endregion

        #region Properties
        /// <summary>
        /// ChronoOffice and ChronoMicen are fixed at creation; the remaining properties have public
        /// setters and can change after the error has been traced.
        /// </summary>
        public string ChronoOffice { get; private set; }

        public string ChronoMicen { get; private set; }

        public Enumerations.Evenements Evenement { get; set; }

        public Erreurs CodeErreur { get; set; }

        public string MessageErreur { get; set; }

        public bool ShowAlertWindow { get; set; }

        public Exception Exception { get; set; }

        /// <summary>The error's full text (MessageErreurDetaille).</summary>
        public string Description => MessageErreurDetaille;

        /// <summary>Writes the error in the trace.</summary>
        public void DisplayInfoToTrace() => Log.Trace.TraceOSFError(this);

        /// <summary>
        /// Example: ChronoMicen M1, code Erreurs.x0000, MessageErreur Failed and an exception with
        /// message A whose inner exception has message B give "ChronoMicen M1 : Failed", then A and
        /// B on separate lines.
        /// </summary>
        public string MessageErreurDetaille
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(ChronoOffice)) sb.Append("ChronoOffice ").Append(ChronoOffice).Append(" : ");
                if (!string.IsNullOrEmpty(ChronoMicen)) sb.Append("ChronoMicen ").Append(ChronoMicen).Append(" : ");
                if (CodeErreur != Erreurs.x0000) sb.Append(CodeErreur.GetDescription()).Append(" ");
                if (!string.IsNullOrEmpty(MessageErreur)) sb.Append(MessageErreur);
                InsertDetailException(sb, Exception);

                return sb.ToString();
            }
        }

        /// <summary>
        /// Joins the trimmed code description, MessageErreur and the exception's Message. It
        /// inserts ". " when the text so far does not end with a period, and a single space when it
        /// does. The exception's Message is skipped if the text already contains it. Example:
        /// description Code A, message Retry later and exception Timeout give "Code A. Retry later.
        /// Timeout". Chrono numbers and inner exceptions are left out.
        /// </summary>
        public string FriendlyMessage
        {
            get
            {
                string message = string.Empty;
                if (CodeErreur != Erreurs.x0000) message = CodeErreur.GetDescription().Trim();
                if (!string.IsNullOrWhiteSpace(MessageErreur))
                {
                    if (string.IsNullOrWhiteSpace(message)) message = MessageErreur;
                    else if (message[message.Length - 1] != '.') message = message + ". " + MessageErreur;
                    else message = message + " " + MessageErreur;
                    message = message.Trim();
                }
                if (Exception != null && !message.Contains(Exception.Message))
                {
                    if (string.IsNullOrWhiteSpace(message)) message = Exception.Message;
                    else if (message[message.Length - 1] != '.') message = message + ". " + Exception.Message;
                    else message = message + " " + Exception.Message;
                    message = message.Trim();
                }
                return message;
            }
        }

        /// <summary>
        /// Recurses down the InnerException chain, adding each Message on a new line, and stops at
        /// the first null.
        /// </summary>
        private static void InsertDetailException(StringBuilder sb, Exception exception)
        {
            if (exception == null) return;
            sb.AppendLine().Append(exception.Message);
            InsertDetailException(sb, exception.InnerException);
        }
        #endregion
    }
    public class OSFEventArgs : EventArgs
    {
        #region Ctor
        /// <summary>
        /// Every property has a private setter, so the values given here stay fixed for the life of
        /// the object.
        /// </summary>
        public OSFEventArgs(Logiciel logiciel, string chronoOffice, string chronoMicen, Enumerations.Evenements evenement, string idRecueil, string idPartie, string crpcenRecueil, string libellePartie, NaturePartie naturePartie, DateTime dateEvenement)
        {
            Logiciel = logiciel;
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Evenement = evenement;
            IdRecueil = idRecueil;
            IdPartie = idPartie;
            DateEvenement = dateEvenement;
            CrpcenRecueil = crpcenRecueil;
            LibellePartie = libellePartie;
            NaturePartie = naturePartie;
            // TypeDocument is not a parameter: it is always Consentement, and its private setter
            // keeps it so.
            TypeDocument = TypeDocumentSignable.Consentement;
        }

        #endregion

        #region Properties
        public Logiciel Logiciel { get; private set; }

        public string IdRecueil { get; private set; }

        public string IdPartie { get; private set; }

        public DateTime DateEvenement { get; private set; }

        public string CrpcenRecueil { get; private set; }

        public TypeDocumentSignable TypeDocument { get; private set; }

        public string LibellePartie { get; private set; }

        public NaturePartie NaturePartie { get; private set; }

        public Enumerations.Evenements Evenement { get; private set; }

        public string ChronoOffice { get; private set; }

        public string ChronoMicen { get; private set; }
        #endregion
    }

    public class OSFEventSimpleArgs : EventArgs
    {
        #region Ctor
        /// <summary>
        /// Holds the same kind of event data as OSFEventArgs without the IdRecueil, IdPartie,
        /// CrpcenRecueil, party and document fields; every value is fixed here.
        /// </summary>
        public OSFEventSimpleArgs(Logiciel logiciel, string chronoOffice, string chronoMicen, Enumerations.Evenements evenement, DateTime dateEvenement)
        {
            Logiciel = logiciel;
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Evenement = evenement;
            DateEvenement = dateEvenement;
        }

        #endregion

        #region Properties
        public Logiciel Logiciel { get; private set; }

        public DateTime DateEvenement { get; private set; }

        public Enumerations.Evenements Evenement { get; private set; }

        public string ChronoOffice { get; private set; }

        public string ChronoMicen { get; private set; }
        #endregion
    }
}
