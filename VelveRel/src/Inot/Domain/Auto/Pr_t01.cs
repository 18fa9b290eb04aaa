using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// Prêt
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Prêt:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPRT" keys this record's rows. The total amount is mapped as text with no numeric
        // conversion, so it is kept exactly as entered; sums or comparisons need explicit parsing,
        // and a value that cannot be parsed must be handled by the caller.
        get{ return "XPRT";}
      }
    
        /// <summary>
        /// Nature
        /// Code : -1, 'U'(Unicode) : oexPNAT
        /// </summary>
        [InotProperty("tObjectExtension", "oexPNAT", MapperHelperEnum.None, 'A', 0)]
        public virtual string Nature { get; set; }
    
        /// <summary>
        /// Montant total
        /// Code : -1, 'U'(Unicode) : oexPMNT
        /// </summary>
        [InotProperty("tObjectExtension", "oexPMNT", MapperHelperEnum.None, 'B', 0)]
        public virtual string Montant_total { get; set; }
    
        /// <summary>
        /// Date Acte
        /// Code : -1, 'U'(Unicode) : oexPDAT
        /// </summary>
        [InotProperty("tObjectExtension", "oexPDAT", MapperHelperEnum.Date, 'C', 0)]
        public virtual DateTime? Date_acte { get; set; }
    
        /// <summary>
        /// Notaire
        /// Code : -1, 'U'(Unicode) : oexPNOR
        /// </summary>
        [InotProperty("tObjectExtension", "oexPNOR", MapperHelperEnum.None, 'D', 0)]
        public virtual string Notaire { get; set; }
    
        /// <summary>
        /// Ville
        /// Code : -1, 'U'(Unicode) : oexPVIL
        /// </summary>
        [InotProperty("tObjectExtension", "oexPVIL", MapperHelperEnum.None, 'E', 0)]
        public virtual string Ville { get; set; }
    }
}
