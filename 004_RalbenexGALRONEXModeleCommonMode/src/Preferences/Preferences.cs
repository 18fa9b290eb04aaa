using System;
using System.IO;

namespace Ralbenex.GALRONEX.Preferences
{
    /// <summary>
    /// The user's OSF preferences. RepertoireDeTravailLocal is the folder that holds one working
    /// folder per office dossier (UserPathes); by default "RALBENEX Informatique\OSF" under the
    /// user's local application data.
    /// </summary>
    public class Preferences
    {
        private static readonly Lazy<Preferences> _instance = new Lazy<Preferences>(() => new Preferences());

        public static Preferences Instance => _instance.Value;

        public string RepertoireDeTravailLocal { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RALBENEX Informatique", "OSF");

        /// <summary>The screen on which the OSF opens its dialogs (0 = the primary screen).</summary>
        public int CurrentMonitor { get; set; }

        /// <summary>Writes the OSF's detailed information traces (PDF field changes...).</summary>
        public bool TraceOSF { get; set; }

        /// <summary>
        /// Demonstration mode (no REAL key read, no subscription check) needs the demonstration licence, which this
        /// installation does not hold: it stays off.
        /// </summary>
        public bool ModeDemoActif() => false;
    }
}
