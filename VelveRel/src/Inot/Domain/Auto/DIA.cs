using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [DIA]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class DIA:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT4" keys this record's single row in the shared extension table. The on/off value is
        // nullable, so a null reading means the option was never saved.
        get{ return "XPT4";}
      }
    
        /// <summary>
        /// Activer Dia / DPU
        /// Code : -1, 'U'(Unicode) : oexADIA
        /// </summary>
        [InotProperty("tObjectExtension", "oexADIA", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_Dia_Dpu { get; set; }
    }
}
