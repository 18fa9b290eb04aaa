using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Relances]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Relances_Liste:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XREL" keys this record's rows. The two reminder dates are independent nullable slots;
        // nothing here enforces any order between the planned date and the actual date.
        get{ return "XREL";}
      }
    
        /// <summary>
        /// Relance à faire
        /// Code : -1, 'U'(Unicode) : oexXDRA
        /// </summary>
        [InotProperty("tObjectExtension", "oexXDRA", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? Relance_a_faire_EXT { get; set; }
    
        /// <summary>
        /// Relance
        /// Code : -1, 'U'(Unicode) : oexXDRE
        /// </summary>
        [InotProperty("tObjectExtension", "oexXDRE", MapperHelperEnum.Date, 'B', 0)]
        public virtual DateTime? Relance_EXT { get; set; }
    }
}
