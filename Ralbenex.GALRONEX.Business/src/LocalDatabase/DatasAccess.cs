using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.LocalDatabase.Data
{
    /// <summary>The local data of the dossiers: their working folders and their rows in the local database.</summary>
    public class DatasAccess
    {
        private static readonly Lazy<DatasAccess> _instance = new Lazy<DatasAccess>(() => new DatasAccess());
        public static DatasAccess Instance => _instance.Value;

        private DatasAccess() { }

        /// <summary>
        /// Drops the dossier in progress from this computer (its deed moved or closed at the MICEN): the working folder
        /// of the deed to sign, or of the closed deed, and the deed's row in the local database.
        /// </summary>
        public Task DetruireDossierMicenEnCours(DossierMicenParametres dossierMicen, bool isASigner, bool isCloture) => Task.Run(() =>
        {
            if (dossierMicen == null)
                return;
            string chronoOffice = dossierMicen.ChronoOffice;
            var dossiers = new List<string> { new UserPathes(chronoOffice, false).DossierLocalPath };
            if (isCloture || !isASigner)
                dossiers.Add(new UserPathes(chronoOffice, true).DossierLocalPath);
            foreach (string dossier in dossiers)
                if (Directory.Exists(dossier))
                    Directory.Delete(dossier, true);
            ActesMicen.Delete(chronoOffice);
        });
    }

    /// <summary>
    /// Writes to the local database made together: the rows are kept until Commit, which saves each of them in its
    /// table (one JSON file per row under RalbenexPath.CommonApplicationDataLocalDatabasePath/&lt;table&gt;).
    /// </summary>
    public class LocalDatabaseTransaction
    {
        private readonly Dictionary<string, object> _lignes = new Dictionary<string, object>();

        public static string Racine { get; set; } = RalbenexPath.CommonApplicationDataLocalDatabasePath;

        public void Enregistrer(string table, string cle, object ligne) => _lignes[Path.Combine(table, cle + ".json")] = ligne;

        public void Commit()
        {
            foreach (var ligne in _lignes)
            {
                string fichier = Path.Combine(Racine, ligne.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(fichier));
                File.WriteAllText(fichier, JsonConvert.SerializeObject(ligne.Value, Formatting.Indented));
            }
            _lignes.Clear();
        }
    }
}
