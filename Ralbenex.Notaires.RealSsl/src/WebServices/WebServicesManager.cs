namespace Ralbenex.Notaires.RealSsl.WebServices
{
    /// <summary>
    /// The helpers of each network service, as handed out by RealSslManager.
    /// </summary>
    public class WebServicesManager
    {
        public CguHelper CguHelper { get; private set; }

        public PlaneteHelper PlaneteHelper { get; private set; }

        public WebServicesManager(string urlCguRestService, string urlPlaneteMessageService)
        {
            CguHelper = new CguHelper(urlCguRestService);
            PlaneteHelper = new PlaneteHelper(urlPlaneteMessageService);
        }
    }
}
