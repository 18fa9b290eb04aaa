namespace Ralbenex.Common.SecuNav.RalbenexBiz {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    public delegate void GetAgencyDetailsCompletedEventHandler(object sender, GetAgencyDetailsCompletedEventArgs e);
}
