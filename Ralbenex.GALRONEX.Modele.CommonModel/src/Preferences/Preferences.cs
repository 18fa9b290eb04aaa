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

        /// <summary>Resolution (dots per inch) of the page preview shown in the signing window.</summary>
        public double DpiPageSignaturePreview { get; set; } = 96;

        /// <summary>Offsets (PDF points) added to the signature frame's position, set by calibrating the printer.</summary>
        public double CalibrageX { get; set; }
        public double CalibrageY { get; set; }

        /// <summary>Sends the deed's notes to the back office with its minute.</summary>
        public bool EnvoyerLesNotes { get; set; } = true;

        /// <summary>Shows the cartouche (the frame with the office's details) on the mentions.</summary>
        public bool AffichageCartouche { get; set; } = true;

        /// <summary>Where SauvearderEvenements writes the preferences; a test or a host may point it elsewhere.</summary>
        public string FichierPreferences { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RALBENEX Informatique", "OSF", "Preferences.xml");

        /// <summary>Saves the preferences (and the events they record) for the next start.</summary>
        public void SauvearderEvenements()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FichierPreferences));
            using (var flux = File.Create(FichierPreferences))
                new System.Xml.Serialization.XmlSerializer(typeof(Preferences)).Serialize(flux, this);
        }
    }
}
