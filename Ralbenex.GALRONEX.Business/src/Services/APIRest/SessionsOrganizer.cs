using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.APIRest
{
    /// <summary>A user's MICEN session on a dossier, as kept in the sessions data (Sessions/&lt;environment&gt;/&lt;user&gt;/&lt;chrono&gt;.json).</summary>
    public class SessionDossier
    {
        public string ChronoOffice { get; set; }
        public string ChronoMicen { get; set; }
        /// <summary>The day the session was opened.</summary>
        public DateTime JJMMAA { get; set; }
        public Environnement WCFEnvironment { get; set; }
    }

    /// <summary>A user's sessions on the dossiers, in every environment.</summary>
    public class SessionsOrganizer
    {
        private readonly string _matricule;

        public SessionsOrganizer(string matricule) { _matricule = matricule ?? string.Empty; }

        /// <summary>The user's latest session on the chrono in any environment; null when there is none.</summary>
        public SessionDossier GetLastSessionDossierInAllEnvironments(string chronoMicen)
        {
            string racine = Path.Combine(RalbenexPath.CommonApplicationDataMicenServicesPath, "Sessions");
            if (string.IsNullOrWhiteSpace(chronoMicen) || !Directory.Exists(racine))
                return null;
            return Enum.GetValues(typeof(Environnement)).Cast<Environnement>()
                .Select(e => Path.Combine(racine, e.ToString(), _matricule, chronoMicen + ".json"))
                .Where(File.Exists)
                .Select(f => JsonConvert.DeserializeObject<SessionDossier>(File.ReadAllText(f)))
                .Where(s => s != null)
                .OrderByDescending(s => s.JJMMAA)
                .FirstOrDefault();
        }
    }
}
