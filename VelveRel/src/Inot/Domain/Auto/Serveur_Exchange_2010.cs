using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Serveur Exchange 2010+]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Serveur_Exchange_2010:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPFE" keys this record's single row in the shared extension table. The fax domain is
        // kept as a plain, possibly null string; no format check is made here.
        get{ return "XPFE";}
      }
    
        /// <summary>
        /// Domaine FAX
        /// Code : -1, 'U'(Unicode) : oexFAEX
        /// </summary>
        [InotProperty("tObjectExtension", "oexFAEX", MapperHelperEnum.None, 'A', 0)]
        public virtual string Domaine_FAX { get; set; }
    }
}
