namespace ZalsaRen.WinNotaires.Planete.Services.Properties
{
    /// <summary>
    /// Settings of the Planète web references (applicationSettings section of the calling program's config); the
    /// defaults point at the services' stand-in on this machine (stubs/PlaneteServices).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8098/planete/message")]
        public string ZalsaRen_WinNotaires_Planete_Services_MessageService_MessageService
        {
            get { return ((string)(this["ZalsaRen_WinNotaires_Planete_Services_MessageService_MessageService"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8098/planete/anonymousMessage")]
        public string ZalsaRen_WinNotaires_Planete_Services_AnonymousMessageService_AnonymousMessageService
        {
            get { return ((string)(this["ZalsaRen_WinNotaires_Planete_Services_AnonymousMessageService_AnonymousMessageService"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8098/planete/user")]
        public string ZalsaRen_WinNotaires_Planete_Services_userService_userService
        {
            get { return ((string)(this["ZalsaRen_WinNotaires_Planete_Services_userService_userService"])); }
        }

        /// <summary>Address of the RealSsl host service (IRealSslService) that relays the network's services.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8099/RealSslService")]
        public string RealSslServiceAddress
        {
            get { return ((string)(this["RealSslServiceAddress"])); }
        }

        /// <summary>Port of the Planète proxy on the client workstation of a remote-desktop session.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProxyPlanetePort
        {
            get { return ((int)(this["ProxyPlanetePort"])); }
        }
    }
}
