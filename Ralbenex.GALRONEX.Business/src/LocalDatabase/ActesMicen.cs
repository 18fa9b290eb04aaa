using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.LocalDatabase.Data
{
    /// <summary>A deed to sign locally that the signing tool opened (a row of the local database).</summary>
    public class ActeMicen
    {
        public Environnement Environnement { get; set; }
        public string Matricule { get; set; }
        public string Office { get; set; }
        public string ChronoOffice { get; set; }
        public string Titre { get; set; }
        public bool IsActeASignerLocal { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime DateModification { get; set; }
        /// <summary>Last time the purge looked for the deed without finding it; null before any attempt.</summary>
        public DateTime? DateTentativePurge { get; set; }
    }

    /// <summary>
    /// The local database of the deeds opened to be signed here, one JSON file in
    /// RalbenexPath.CommonApplicationDataLocalDatabasePath. A deed becomes purgeable once untouched for
    /// RetentionJours days, and is tried again at most once a day.
    /// </summary>
    public static class ActesMicen
    {
        public const int RetentionJours = 30;
        private static readonly object _verrou = new object();

        /// <summary>The database file; a test or another host may point it elsewhere.</summary>
        public static string FichierBase { get; set; } = Path.Combine(RalbenexPath.CommonApplicationDataLocalDatabasePath, "ActesMicen.json");

        public static List<ActeMicen> LoadAll()
        {
            lock (_verrou)
                return File.Exists(FichierBase) ? JsonConvert.DeserializeObject<List<ActeMicen>>(File.ReadAllText(FichierBase)) ?? new List<ActeMicen>() : new List<ActeMicen>();
        }

        private static void Update(Action<List<ActeMicen>> action)
        {
            lock (_verrou)
            {
                var actes = LoadAll();
                action(actes);
                FileUtil.CreateDirectoryIfNotExist(Path.GetDirectoryName(FichierBase));
                File.WriteAllText(FichierBase, JsonConvert.SerializeObject(actes, Formatting.Indented));
            }
        }

        public static void InsertOrUpdate(Environnement environnement, UserParametres userParametres, string chronoOffice, string titre, bool isActeASignerLocal)
        {
            Update(actes =>
            {
                var acte = actes.FirstOrDefault(a => a.ChronoOffice == chronoOffice && a.Environnement == environnement);
                if (acte == null)
                    actes.Add(acte = new ActeMicen { ChronoOffice = chronoOffice, Environnement = environnement, DateCreation = DateTime.Now });
                acte.Matricule = userParametres?.Matricule;
                acte.Office = userParametres?.Office;
                acte.Titre = titre;
                acte.IsActeASignerLocal = isActeASignerLocal;
                acte.DateModification = DateTime.Now;
                acte.DateTentativePurge = null;
            });
        }

        public static List<ActeMicen> LoadActesMicenPurgeable(Environnement environnement)
        {
            var limite = DateTime.Now.AddDays(-RetentionJours);
            return LoadAll().Where(a => a.Environnement == environnement
                                        && a.DateModification < limite
                                        && (a.DateTentativePurge == null || a.DateTentativePurge.Value.Date < DateTime.Today)).ToList();
        }

        public static void SetDateTentativePurge(string chronoOffice)
        {
            Update(actes => actes.Where(a => a.ChronoOffice == chronoOffice).ToList().ForEach(a => a.DateTentativePurge = DateTime.Now));
        }

        public static void Delete(string chronoOffice)
        {
            Update(actes => actes.RemoveAll(a => a.ChronoOffice == chronoOffice));
        }
    }
}
