/*
 * Starts the update client either as a Windows service or, with a console switch, inside the
 * current process.
 */
using System;
using System.ServiceProcess;
using System.Threading;

using Ralbenex.Update.Client.Metier.Helpers;

namespace Ralbenex.Update.Client.Service
{
    static class Program
    {
        static void Main(string[] args)
        {
            FU_LogHelper.InfoApplication("Démarrage RalbenexUpdate.Client.Service.exe");

            // A switch needs a prefix of - or / and at least one more character. Example: -C or
            // /console selects console mode, while any other switch exits without starting.
            if (args != null && args.Length >= 1 && args[0].Length > 1 && ((args[0][0] == '-') || (args[0][0] == '/')))
            {
                switch (args[0].Substring(1).ToLower())
                {
                    case "console":
                    case "c":

                        FU_LogHelper.InfoApplication("Démarrage Ralbenex Update en mode console");

                        var service = new ServiceUpdate();
                        service.DemarrerService();
                        // Blocks the main thread indefinitely so the process keeps running after
                        // the service start.
                        Thread.Sleep(Timeout.Infinite);
                        return;

                    default:
                        return;
                }
            }
            FU_LogHelper.InfoApplication("Démarrage Ralbenex Update en mode service");
            
            ServiceBase[] servicesToRun = new ServiceBase[]
			{
				new ServiceUpdate()
			};
            ServiceBase.Run(servicesToRun);
        }
    }
}
