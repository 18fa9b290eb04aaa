/*
 * String constants for job group names and log settings; as const values, they are compiled into
 * each place in this assembly that uses them.
 */
namespace Ralbenex.Update.Client.Service
{
    internal static class Constantes
    {
        //Noms des groupes de Job
        public const string GroupeJobSuspensionArret = "FU_SuspensionArret";
        public const string GroupeJobInstallation = "FU_Installation";

        //Paramètres du log4net
        public const string LogPattern = "%message";
        public const string LogName = "FidUpdate";
        public const string LogApplicationName = "RALBENEX Update Client";
        public const string LogLevelConfigurationKey = "LogLevel";
    }
}
