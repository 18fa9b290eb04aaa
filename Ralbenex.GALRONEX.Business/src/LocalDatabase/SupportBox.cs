using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ralbenex.GALRONEX.LocalDatabase.Data;
using Ralbenex.GALRONEX.LocalDatabase.Modele.Flux.JSON;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.LocalDatabase.Modele.Flux.JSON
{
    /// <summary>The index of the support box's chronos for one business code.</summary>
    public class ChronosSupportBoxOsf
    {
        public string CodeMetier { get; set; }
        public List<string> ListeChrono { get; set; } = new List<string>();
    }
}

namespace Ralbenex.GALRONEX.LocalDatabase.Toolbox
{
    public static class LocalDatabaseSupportBox
    {
        /// <summary>Reads the index file; false when it can't be read or belongs to another business code.</summary>
        public static bool TryParseGetChronosByCodeMetier(string fichier, string codeMetier, out ChronosSupportBoxOsf chronos)
        {
            chronos = null;
            try
            {
                var lu = JsonConvert.DeserializeObject<ChronosSupportBoxOsf>(File.ReadAllText(fichier));
                if (lu?.ListeChrono == null || !string.Equals(lu.CodeMetier, codeMetier, StringComparison.OrdinalIgnoreCase))
                    return false;
                chronos = lu;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>The files of the support box's chronos.</summary>
    public static class ConsultFiletUtil
    {
        /// <summary>
        /// A chrono's file holds its expiry date (DateExpiration). It is expired once that date is past, and also
        /// when the file can't be read or has no date: nothing unreadable is kept.
        /// </summary>
        public static bool SupportBoxChronoEstExpire(string fichier)
        {
            try
            {
                var date = (DateTime?)JObject.Parse(File.ReadAllText(fichier))["DateExpiration"];
                return date == null || date.Value < DateTime.Now;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }

    public static class LocalDatabaseHelper
    {
        /// <summary>The office member chosen to close the current reading session (SelectMembreOfficeRequestViewModel).</summary>
        public static string MembreOfficeLectureId { get; set; }

        /// <summary>
        /// Drops from the local database the deeds of this user (matricule) not opened for a year.
        /// </summary>
        public static void DeleteOldData(Logiciel logiciel, UserParametres userParametres)
        {
            var limite = DateTime.Now.AddYears(-1);
            foreach (var acte in ActesMicen.LoadAll().Where(a => a.Matricule == userParametres?.Matricule && a.DateModification < limite))
                ActesMicen.Delete(acte.ChronoOffice);
        }
    }
}
