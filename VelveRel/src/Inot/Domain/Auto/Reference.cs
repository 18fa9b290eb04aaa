using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Référence VOL]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Reference:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XVOL" keys this record's rows. The volume and the number are kept as strings, so
        // leading zeros and non-digit characters survive; the date is a separate nullable slot.
        get{ return "XVOL";}
      }
    
        /// <summary>
        /// Date
        /// Code : -1, 'U'(Unicode) : oexDPB1
        /// </summary>
        [InotProperty("tObjectExtension", "oexDPB1", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? Date { get; set; }
    
        /// <summary>
        /// Volume
        /// Code : -1, 'U'(Unicode) : oexVOL1
        /// </summary>
        [InotProperty("tObjectExtension", "oexVOL1", MapperHelperEnum.None, 'B', 0)]
        public virtual string Volume { get; set; }
    
        /// <summary>
        /// Numéro
        /// Code : -1, 'U'(Unicode) : oexNUM1
        /// </summary>
        [InotProperty("tObjectExtension", "oexNUM1", MapperHelperEnum.None, 'C', 0)]
        public virtual string Numero { get; set; }
    }
}
