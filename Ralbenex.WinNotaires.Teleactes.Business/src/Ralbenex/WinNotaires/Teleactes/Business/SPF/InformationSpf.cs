/*
 * Fetches SPF office data from a web service at most once a day and merges it into the local
 * SagesInfo table. TraiterInfoSpf is guarded by a lock file and by the last update date kept in
 * ParametresEtude, then calls Helper.DemandeFusionSPF. On HTTP 201 it upserts each returned office
 * through UpdateSagesInfos, recomputes absorbing codes and the ANF flag, packs the table and
 * records today's date. On other answers it sleeps and calls itself again, reporting the outcome
 * only through its ref parameters. The static helpers convert, copy and save SagesInfo records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

using Newtonsoft.Json;

using Ralbenex.Common.LogWinnot;
using Ralbenex.Notaires.RealSsl;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;

using ZalsaRen.Common.IO;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Planete.Services;
using ZalsaRen.WinNotaires.Planete.Services.Models;
using ZalsaRen.WinNotaires.Planete.Services.Models.Spf;


namespace Ralbenex.WinNotaires.Teleactes.Business.SPF
{
    public class InformationSpf
    {
        #region Properties
        /// <summary>
        /// TimeSpan.FromMinutes reads this value, so the pause between retries is sixty minutes.
        /// </summary>
        private const Int32 IntervalleAppelWS = 60; // 1 heure
        private const Int32 NombreMaxAppels = 2;
        /// <summary>
        /// This counter goes up before each web service call and is never reset. With
        /// NombreMaxAppels at 2, calls run while it is 0, 1 or 2, so an instance makes at most
        /// three calls. Once it is above zero, the lock-file check and lock creation are skipped.
        /// </summary>
        private Int32 _nombreAppelsEffectues = 0;

        /// <summary>
        /// This is the earliest time of day for a call. Only its hours, minutes and seconds are
        /// used, combined with today's date.
        /// </summary>
        private TimeSpan HeureMiniAppelWS = new TimeSpan(07, 0, 0);

        private readonly string _serverTempFolder = Parametres.RepertoireReceptionFlux;
        /// <summary>
        /// The lock file lives in _serverTempFolder. A concurrent first call finds it locked and
        /// gives up, so two requests never run at once.
        /// </summary>
        private const string LockFileName = "LockSPF.lck";

        public const string MessageErreurReal = @"Le service d'interrogation de demande d'informations n'a pu être joint pour une raison technique (erreur 500).
Veuillez contacter le support technique de Real-Not.";
        public const string EnTeteErreurReal = "Erreur de demande d'informations SPF";
        public const string TitreErreurReal = "Demande d'informations SPF";
        public const string DetailsErreurReal = "« 500 » => Erreur système : l’accès aux données de la DGFIP n’est pas possible.";

        public const string MessageErreurLra = @"Le service d'interrogation de demande d'informations SPF n'a pu être joint pour une raison technique (erreur 400) depuis le {0}.
Veuillez contacter le support client de RALBENEX Informatique au 01 23 45 67 89.";
        public const string MessageErreur = @"Le service d'interrogation de demande d'informations SPF n'a pu être joint pour une raison technique depuis le {0}.
Veuillez contacter le support client de RALBENEX Informatique au 01 23 45 67 89.";
        public const string EnTeteErreurLra = "Erreur de demande d'informations SPF";
        public const string TitreErreurLra = "Demande d'informations SPF";
        public const string DetailsErreurLra = "« 400 » => une erreur a été détectée dans la demande faite par le LRA.";
        #endregion

        /// <summary>
        /// success and errorType are written only on some paths, so the caller's values survive
        /// otherwise. For example, a call before 7:00 touches neither of them.
        /// </summary>
        public void TraiterInfoSpf(ref Boolean success, ref SpfErrorType errorType)
        {
            FileStream lockFile = null;
            try
            {
                // Only the first call checks the lock. Retries run while this same instance
                // already holds it.
                if (_nombreAppelsEffectues == 0 && Files.IsFileLocked(_serverTempFolder, LockFileName))
                {
                    Log.GlobalLogger.Info("Fusion SPF - Annulation de l'appel du WS de demande d'information SPF. Une demande est déjà en cours.");
                    return;
                }
                DateTime dateParametresEtude = ParametresEtude.Current.DateMajSpf;
                // If the data was already merged today, the call counts as a success and the
                // service is not called.
                if (dateParametresEtude.Date >= DateTime.Today.Date)
                {
                    success = true;
                    return;
                }
                // à 7h du matin ou plus tard dans la journée
                if (DateTime.Now < new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, HeureMiniAppelWS.Hours, HeureMiniAppelWS.Minutes, HeureMiniAppelWS.Seconds))
                    return;

                if (_nombreAppelsEffectues > NombreMaxAppels) return;

                // Only the first call takes the lock. Retries run nested inside its try block, so
                // its finally releases the lock after every retry has ended.
                if (_nombreAppelsEffectues == 0)
                {
                    lockFile = Files.LockFile(_serverTempFolder, LockFileName);
                }

                Log.GlobalLogger.Info("Début TraiterInfoSpf");

                _nombreAppelsEffectues++;

                EnvelopRetourRest demandeFusionSpfResult = Helper.DemandeFusionSPF();

                Log.GlobalLogger.Info($"DemandeFusionSPF - StatusCode : {demandeFusionSpfResult.StatusCode}");

                // HTTP 201 Created is the only status that leads to a database update and marks
                // the day as done.
                if (demandeFusionSpfResult.StatusCode == HttpStatusCode.Created)
                {
                    // on Traite le résultat
                    DemandeSpfOkResponse demandeSpfOkResponse = JsonConvert.DeserializeObject<DemandeSpfOkResponse>(demandeFusionSpfResult.FluxJson);
                    // A missing body or a missing array ends the call without setting success.
                    // DateMajSpf stays unchanged, so a later call tries again.
                    if (demandeSpfOkResponse?.Spf == null)
                    {
                        return;
                    }

                    Log.GlobalLogger.Info($"TraiterInfoSpf - Mise à jour de la base : {demandeSpfOkResponse.Spf.Length} éléments");
                    foreach (SpfResponse spfResponse in demandeSpfOkResponse.Spf)
                    {
                        UpdateSagesInfos(spfResponse);

                    }

                    // All is also true for an empty array. In that case, or when the service sends
                    // no absorbing codes at all, they are derived locally from the planned merge
                    // dates.
                    if (demandeSpfOkResponse.Spf.All(f => String.IsNullOrWhiteSpace(f.SagesAbsorbant)))
                    {
                        // ATTENTION ATTENTION : Mise à jour du code ABSORBANT
                        UpdateSagesAbsorbant();
                    }

                    // ATTENTION ATTENTION : ANF ACTIF
                    UpdateAnfActif();

                    // Réindexation de la table sagesinfo

                    Boolean packTableSpfInfo = true;
                    // The pack runs as a script on the table, then a bare USE closes it. A failure
                    // here is logged but does not stop the update from being recorded.
                    try
                    {
                        using (IDbConnection conn = WinnotDB.Connection.GetDBConnection())
                        {
                            conn.Open();
                            using (IDbCommand cmd = conn.CreateCommand())
                            {
                                cmd.CommandText =
                                    "EXECSCRIPT([USE sagesinfo EXCLUSIVE]+CHR(13)+[pack])";
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "EXECSCRIPT([USE])";
                                cmd.ExecuteNonQuery();
                            }
                            conn.Close();
                        }
                        // This line is reached only when both commands succeed. Otherwise the flag
                        // stays true and is stored in PackTableSpfInfo.
                        packTableSpfInfo = false;
                    }

                    catch (Exception exindex)
                    {
                        Log.ExceptionLogger.Info("impossible de reindexer sagesinfo", exindex);
                    }

                    errorType = SpfErrorType.None;
                    success = true;
                    ParametresEtude.Current.PackTableSpfInfo = packTableSpfInfo;
                    // Storing today's date makes any later call today return early at the date
                    // check.
                    ParametresEtude.Current.DateMajSpf = DateTime.Today;
                    ParametresEtude.Current.Save();
                }
                else
                {
                    if (demandeFusionSpfResult.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // Example: last update on Monday, Thursday gives 3 days, which is more
                        // than 2. So Lra is reported and there is no retry. On Wednesday, 2 days
                        // is not more than 2, so the error is only logged and the call is retried.
                        if (DateTime.Now.Date.Subtract(ParametresEtude.Current.DateMajSpf.Date) > TimeSpan.FromDays(2)) // date mini remontée évènement SPF
                        {
                            errorType = SpfErrorType.Lra;
                            return;
                        }
                        BadRequestResponse badRequestResponse = JsonConvert.DeserializeObject<BadRequestResponse>(demandeFusionSpfResult.FluxJson);
                        Log.GlobalLogger.Info(badRequestResponse.ToString());
                    }
                    else if (demandeFusionSpfResult.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // A 500 always records Real and still falls through to the hourly retry
                        // below.
                        errorType = SpfErrorType.Real;
                        InternalServerErrorResponse internalServerErrorResponse = JsonConvert.DeserializeObject<InternalServerErrorResponse>(demandeFusionSpfResult.FluxJson);
                        Log.GlobalLogger.Info(internalServerErrorResponse.ToString());
                    }

                    // au cas où on est pas connecté Internet et on a pas 500 ou 400 dans le FluxJson, on recommence dans 1 heure
                    Thread.Sleep(TimeSpan.FromMinutes(IntervalleAppelWS));
                    // Each retry adds a stack frame and counts toward the three-call limit. After
                    // the third call, the next invocation returns at the counter guard.
                    TraiterInfoSpf(ref success, ref errorType);
                    return;
                }
                Log.GlobalLogger.Info("Fin TraiterInfoSpf");
            }
            catch (Exception ex)
            {
                // Example: last update on Monday, Friday gives 4 days, which is more than 3, so
                // Unknown is reported. On Thursday the exception is only logged.
                if (DateTime.Now.Date.Subtract(ParametresEtude.Current.DateMajSpf.Date) > TimeSpan.FromDays(3)) // date mini remontée évènement SPF
                {
                    errorType = SpfErrorType.Unknown;
                    return;
                }
                Log.ExceptionLogger.Info("TraiterInfoSpf Erreur appel WS demande info SPF : ", ex);
            }
            finally
            {
                Files.UnLockFile(lockFile);
            }
        }

        /// <summary>
        /// When DateTime.TryParse fails, including on null, it sets dateTemp to default(DateTime).
        /// So any unreadable date is stored as that default. UpdateSagesAbsorbant treats a default
        /// Dateprevi as no planned merge.
        /// </summary>
        public static SagesInfo ConvertSpfResponseToSagesInfo(SpfResponse spfResponse)
        {
            SagesInfo sageInfo = new SagesInfo();

            sageInfo.Code = spfResponse.Sages;
            sageInfo.Nom = spfResponse.LibelleSages;
            sageInfo.Codeactiv = spfResponse.CodeActivite;
            sageInfo.Indicateur = spfResponse.IndicateurDecisionCH;
            sageInfo.CodeSagesActif = spfResponse.SagesAbsorbant;

            DateTime dateTemp;

            DateTime.TryParse(spfResponse.DateInactivite, out dateTemp);
            sageInfo.Dateinacti = dateTemp;

            DateTime.TryParse(spfResponse.DatePrevisionnelleFusion, out dateTemp);
            sageInfo.Dateprevi = dateTemp;

            DateTime.TryParse(spfResponse.DateTraitementDonnees, out dateTemp);
            sageInfo.Datetrt = dateTemp;

            DateTime.TryParse(spfResponse.DateEnregistrement, out dateTemp);
            sageInfo.Dateenr = dateTemp;

            DateTime.TryParse(spfResponse.DateFichier, out dateTemp);
            sageInfo.Datefichie = dateTemp;

            return sageInfo;
        }

        /// <summary>
        /// Ten fields are copied. Anfactif is not among them, so an update from the service keeps
        /// an office's existing ANF flag.
        /// </summary>
        public static void AffectValueToSageInfo(SagesInfo source, SagesInfo destination)
        {
            destination.Code = source.Code;
            destination.Nom = source.Nom;
            destination.Codeactiv = source.Codeactiv;
            destination.Indicateur = source.Indicateur;
            destination.CodeSagesActif = source.CodeSagesActif;
            destination.Dateinacti = source.Dateinacti;
            destination.Dateprevi = source.Dateprevi;
            destination.Datetrt = source.Datetrt;
            destination.Dateenr = source.Dateenr;
            destination.Datefichie = source.Datefichie;
        }

        /// <summary>
        /// Offices are matched on the Sages code. An existing record is overwritten field by field
        /// and saved, and an unknown code is saved as a new record.
        /// </summary>
        public static void UpdateSagesInfos(SpfResponse spfResponse)
        {
            SagesInfo sageInfo = SagesInfo.GetSagesInfo(spfResponse.Sages, true);

            if (sageInfo != null)
            {
                // update le code sage" existant
                AffectValueToSageInfo(ConvertSpfResponseToSagesInfo(spfResponse), sageInfo);
                sageInfo.Save();
            }
            else
            {
                // crée un nouveau le code sages
                SagesInfo sageInfoCree = ConvertSpfResponseToSagesInfo(spfResponse);

                sageInfoCree.Save();
            }
        }

        public static void UpdateSagesAbsorbant()
        {
            // on met à jour les codes SAGES absorbants
            SagesInfoCollection sagesInfoCollection = SagesInfoCollection.GetAllSagesInfo();
            // Offices are grouped by the first two characters of their code, taken as the
            // department. A code shorter than two characters, or a null one, is left out.
            IEnumerable<IGrouping<string, SagesInfo>> sagesFusions = sagesInfoCollection
                .Where(s => !String.IsNullOrWhiteSpace(s.Code) && s.Code.Length > 1)
                .GroupBy(s => s.Code.Substring(0, 2));
            foreach (IGrouping<string, SagesInfo> sagesFusion in sagesFusions)
            {
                // The group is touched only if at least one office has a planned merge date. A
                // group where every office has one gets no absorbing office and is left unchanged.
                if (sagesFusion.Any(dg => dg.Dateprevi != default(DateTime)))
                {
                    // The first office without a planned merge date, in collection order, becomes
                    // the absorbing one for the whole department.
                    SagesInfo sageAbsorbant = sagesFusion.FirstOrDefault(dg => dg.Dateprevi == default(DateTime));
                    if (sageAbsorbant != null)
                    {
                        foreach (SagesInfo sage in sagesFusion)
                        {
                            // si c'est le code sage pas de code absorbant
                            sage.CodeSagesActif = (sage.Code == sageAbsorbant.Code) ? String.Empty : sageAbsorbant.Code;
                            sage.Save();
                        }
                    }
                }
                else
                {
                    // on met pas de code abosrbant pour les codes sages non OK
                    foreach (SagesInfo sage in sagesFusion)
                    {
                        // In a department with no planned merge at all, every absorbing code is
                        // cleared.
                        sage.CodeSagesActif = String.Empty;
                        sage.Save();
                    }
                }
            }
        }

        public static void UpdateAnfActif()
        {
            List<string> departementDejaActif;
            SagesInfoCollection sagesInfoCollection = SagesInfoCollection.GetAllSagesInfo();
            // The method stops as soon as any office already has Anfactif set, so the activation
            // below runs at most once over the life of the table.
            if (sagesInfoCollection == null || sagesInfoCollection.Any(s => s.Anfactif)) return;
            //L'ANF est déjà activée dans ces département :
            departementDejaActif = new List<string> { "2A", "2B", "31", "33", "45", "58", "72", "76", "75", "93", "94" };

            // on met à jour le l'ANF actif
            //Dans return ANF est déjà actif.
            //Déclenchement de l'activation ANF sur base de Interrogation SPF (et non SPF seul) 01/09/2016
            List<SagesInfo> sageInfoAnfActif = sagesInfoCollection
                .Where(s => !String.IsNullOrWhiteSpace(s.Code) 
                            && s.Code.Length > 1 
                            && departementDejaActif.Contains(s.Code.Substring(0, 2))).ToList();
            // Each office whose first two code characters are in the list is flagged and saved.
            // Offices of other departments are left as they are.
            foreach (SagesInfo sageInfo in sageInfoAnfActif)
            {
                sageInfo.Anfactif = true;
                sageInfo.Save();
            }
        }
    }
}
