using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Référence modèle 1]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Reference_modele_1:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XRM1" keys this record's rows. The reference is a free, possibly null string in slot
        // 'A'; the date is nullable in slot 'B', so either may be missing without the other.
        get{ return "XRM1";}
      }
    
        /// <summary>
        /// Référence
        /// Code : -1, 'U'(Unicode) : oexXRRE
        /// </summary>
        [InotProperty("tObjectExtension", "oexXRRE", MapperHelperEnum.None, 'A', 0)]
        public virtual string Reference_EXT { get; set; }
    
        /// <summary>
        /// Date
        /// Code : -1, 'U'(Unicode) : oexXRDA
        /// </summary>
        [InotProperty("tObjectExtension", "oexXRDA", MapperHelperEnum.Date, 'B', 0)]
        public virtual DateTime? Date_EXT { get; set; }
    }
}
