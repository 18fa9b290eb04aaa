using System;
using System.ServiceProcess;

namespace Ralbenex.Common.Windows
{
    /// <summary>
    /// Classe permettant de gérer les services
    /// </summary>
    public static class ServicesUtil
    {
        #region Enums
        /// <summary>
        /// Enumération contenant les différents états d'un service
        /// </summary>
        public enum ServiceState
        {
            /// <summary>
            /// Continue Pending
            /// </summary>
            ContinuePending = 0,
            /// <summary>
            /// Pause
            /// </summary>
            Paused = 1,
            /// <summary>
            /// Pause Pending
            /// </summary>
            PausePending = 2,
            /// <summary>
            /// Démarré
            /// </summary>
            Running = 3,
            /// <summary>
            /// Démarrage en cours
            /// </summary>
            StartPending = 4,
            /// <summary>
            /// Arrêté
            /// </summary>
            Stopped = 5,
            /// <summary>
            /// Arrêt en cours
            /// </summary>
            StopPending = 6,
        }
        #endregion		// Enums

        #region Gestion d'un service

        /// <summary>
        /// Obtenir l'état d'un service
        /// </summary>
        /// <param name="servicename"></param>
        /// <returns></returns>
        public static ServiceState GetServiceState(string servicename)
        {
            ServiceController sc = new ServiceController(servicename);
            // Parses by name, not by number: the member names match ServiceControllerStatus but
            // the numeric values differ, so a direct cast would give the wrong state. Reading
            // Status throws if the service does not exist, and that exception is not caught here.
            ServiceState eState = (ServiceState)Enum.Parse(typeof(ServiceState), sc.Status.ToString(), true);
            sc.Close();
            return eState;
        }

        /// <summary>
        /// Démarre un service
        /// </summary>
        /// <param name="servicename">Nom du service à démarrer</param>
        /// <returns>true si le service a bien démarré</returns>
        public static bool StartService(string servicename)
        {
            ServiceController sc = new ServiceController(servicename);
            try
            {
                // Only Running is skipped, so a service that is StartPending gets Start() called
                // again, which throws and yields false.
                if (sc.Status != ServiceControllerStatus.Running)
                {
                    sc.Start();
                    // Waits at most 2 minutes; the timeout throws and yields false.
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 2, 0));
                }

                return true;
            }
            catch
            {
                // Any failure (unknown service, access denied, timeout) becomes false and the
                // cause is lost.
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns.
                sc.Close();
            }
        }

        /// <summary>
        /// Arrête un service
        /// </summary>
        /// <param name="servicename">Nom du service à arrêter</param>
        /// <returns>true si le service a bien été arrêté</returns>
        public static bool StopService(string servicename)
        {
            ServiceController sc = new ServiceController(servicename);
            try
            {
                // A Paused or pending service is left as is and still returns true.
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 2, 0));
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                sc.Close();
            }
        }

        #endregion
    }
}
