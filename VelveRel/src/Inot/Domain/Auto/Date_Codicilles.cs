using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Date]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Date_Codicilles:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XTES" keys this record's single row. Its only field is a nullable date in slot 'A', so
        // a value never saved reads as null.
        get{ return "XTES";}
      }
    
        /// <summary>
        /// XTDA_EXT
        /// Code : -1, 'U'(Unicode) : oexXTDA
        /// </summary>
        [InotProperty("tObjectExtension", "oexXTDA", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? XTDA_EXT { get; set; }
    }
}
