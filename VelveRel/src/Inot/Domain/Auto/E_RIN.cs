using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [E_RIN]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class E_RIN:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT3" keys this record's single row. It must stay distinct from the neighbouring XPT
        // codes, since each one selects the rows of a different record.
        get{ return "XPT3";}
      }
    
        /// <summary>
        /// Activer E_RIN
        /// Code : -1, 'U'(Unicode) : oexERIN
        /// </summary>
        [InotProperty("tObjectExtension", "oexERIN", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_E_RIN { get; set; }
    }
}
