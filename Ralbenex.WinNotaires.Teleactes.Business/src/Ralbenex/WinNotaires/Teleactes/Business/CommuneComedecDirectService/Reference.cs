namespace Ralbenex.WinNotaires.Teleactes.Business.CommuneComedecDirectService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void communeCompletedEventHandler(object sender, communeCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void liste_communesCompletedEventHandler(object sender, liste_communesCompletedEventArgs e);
}
