using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [RADAR]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class RADAR:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT5" keys this record's rows. The activation flag and the activation date are separate
        // slots, and nothing here keeps them in step: one can be set while the other stays null.
        // The office code is a free, possibly null string.
        get{ return "XPT5";}
      }
    
        /// <summary>
        /// Activer RADAR V2
        /// Code : -1, 'U'(Unicode) : oexARDR
        /// </summary>
        [InotProperty("tObjectExtension", "oexARDR", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_RADAR_V2 { get; set; }
    
        /// <summary>
        /// Date d'activation du module RADAR
        /// Code : -1, 'U'(Unicode) : oexDRDR
        /// </summary>
        [InotProperty("tObjectExtension", "oexDRDR", MapperHelperEnum.Date, 'B', 0)]
        public virtual DateTime? Date_dactivation_du_module_RADAR { get; set; }
    
        /// <summary>
        /// Code CSN de l'étude
        /// Code : -1, 'U'(Unicode) : oexECSN
        /// </summary>
        [InotProperty("tObjectExtension", "oexECSN", MapperHelperEnum.None, 'C', 0)]
        public virtual string Code_CSN_de_letude { get; set; }
    }
}
