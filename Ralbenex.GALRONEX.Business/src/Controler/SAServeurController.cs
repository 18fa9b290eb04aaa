/*
 * Starts the local SA server and reports whether it answers, storing the result in the static
 * connection flag on RestServeur.
 */
using Ralbenex.GALRONEX.Middleware.ClientMicen.Business;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.APIRest.Model;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
using System;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Business.Controler
{
	public static class SAServeurController
	{
        public static bool StartSAServeur()
        {
            // The flag is cleared only when the server was not yet running, so a probe that throws
            // after a fresh start leaves it false.
            if (!SAServeurApplication.Started) RestServeur.ConnexionSAServeurOk = false;
            SAServeurApplication.Start();

            // Demo mode reports success without probing the server.
            if (Preferences.Preferences.Instance.ModeDemoActif()) return true;

            try
            {
                RestServeur serveur = new RestServeur(ServeurType.SAServeurLocal);
                bool SAServeurOK = serveur.CheckUrlAlive(out _);
                RestServeur.ConnexionSAServeurOk = SAServeurOK;

                return SAServeurOK;
            }
            catch (Exception)
            {
                // A probe that throws yields false without updating the flag.
                return false;
            }
        }

    }
}
