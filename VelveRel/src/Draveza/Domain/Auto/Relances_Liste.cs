using System;
using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Draveza;
using VelveRel.Draveza.DataMapping.Sql;
namespace VelveRel.Draveza.Domain.Auto
{
    /// <summary>
    /// [Relances]
    /// </summary>
    [DravezaClass("tObjectExtension", "oex", true)]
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
        [DravezaProperty("tObjectExtension", "oexXDRA", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? Relance_a_faire_EXT { get; set; }
    
        /// <summary>
        /// Relance
        /// Code : -1, 'U'(Unicode) : oexXDRE
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexXDRE", MapperHelperEnum.Date, 'B', 0)]
        public virtual DateTime? Relance_EXT { get; set; }
    }
}
