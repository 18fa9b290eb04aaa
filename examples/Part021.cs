/*
 * The "log" job times the setup of log4net through Log.InitLog and one Info entry. It prints the
 * settings file and, for each file appender, its path and last line, then the elapsed time. Any
 * other job prints the job list and returns 2.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using Ralbenex.Common.LogWinnot;

namespace Examples
{
    // 021: log4net set up from the settings beside the assembly, then a log entry written.
    public static class Part021
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "log": // log <message> [nomAppelant]
                {
                    DebugTools.StartChrono();
                    // The message must be in args[1]. The caller name in args[2] is optional and
                    // empty when absent.
                    Log.InitLog(args.Length > 2 ? args[2] : "");
                    Log.GlobalLogger.Info(args[1]);
                    // The timer stops here, so the printing below is not part of the duration.
                    DebugTools.StopChrono();
                    Console.WriteLine("Configuration : " + Log.fichierConfig + (DebugTools.IsTraceActive ? " (mode debug)" : ""));
                    foreach (var appender in LogManager.GetRepository().GetAppenders().OfType<FileAppender>())
                    {
                        string fichier = appender.File;
                        // Each appender is closed before its file is read back with
                        // File.ReadLines.
                        appender.Close();
                        Console.WriteLine("Fichier : " + fichier);
                        Console.WriteLine(File.ReadLines(fichier).Last());
                    }
                    Console.WriteLine("Duree : " + DebugTools.GetChronoElapsedTime().TotalMilliseconds + " ms");
                    return 0;
                }
                default:
                    Console.WriteLine("jobs: log");
                    return 2;
            }
        }
    }
}
