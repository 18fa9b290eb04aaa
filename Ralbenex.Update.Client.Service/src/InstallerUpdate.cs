/*
 * Registers the Windows service at install time. The RunInstaller(true) attribute lets installer
 * tools find this class, and its constructor adds a service installer and a process installer to
 * the Installers collection.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using Ralbenex.Update.Client.Metier;

namespace Ralbenex.Update.Client.Service
{
    [RunInstaller(true)]
    public class InstallerUpdate : Installer
    {
        public InstallerUpdate()
        {
            ServiceInstaller installeur = new ServiceInstaller();
            ServiceProcessInstaller installeurDeProcessus = new ServiceProcessInstaller();

            installeur.ServiceName = Metier.Constantes.NomDuService;
            installeur.DisplayName = Metier.Constantes.NomAffichageDuService;
            installeur.Description = "Le service RALBENEX Update tient vos applications RALBENEX à jour et vous fait profiter des dernières nouveautés.";
            // Automatic starts the service when Windows boots, with no user logon needed.
            installeur.StartType = ServiceStartMode.Automatic;

            this.Installers.Add(installeur);

            //Compte d'exécution
            installeurDeProcessus.Account = ServiceAccount.LocalSystem;

            // The process installer sets the account for the whole service process; LocalSystem
            // needs no user name or password.
            this.Installers.Add(installeurDeProcessus);
        }
    }
}
