using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Autorisation
{
    /// <summary>
    /// The office's subscriptions: to the drafting software's link (LRA) and to the signing services. They are granted
    /// by the publisher's subscription service, which this installation does not reach: no subscription is known, so
    /// every check refuses (demo mode, where the code skips them, stays off: Preferences.ModeDemoActif).
    /// </summary>
    public class Abonnement
    {
        public static Abonnement Instance { get; } = new Abonnement();

        private Abonnement() { }

        public bool AbonnementLRAOK(Logiciel logiciel, Environnement environnement, string crpcen) => false;

        public bool AbonnementServiceOK(Logiciel logiciel, Environnement environnement, string crpcen, TypeProjetSignature typeProjet, bool horsConnexion, int currentMonitor) => false;
    }
}
