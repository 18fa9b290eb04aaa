using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Débiteur]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Debiteur:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPER" keys the rows of the shared extension table for this record, so it must not
        // collide with another record's code. Nom and Voir map to slots 'A' and 'B' with no type
        // conversion, so they are read and written as raw strings and may be null.
        get{ return "XPER";}
      }
    
        /// <summary>
        /// Nom
        /// Code : -1, 'U'(Unicode) : oexA
        /// </summary>
        [InotProperty("tObjectExtension", "oexA", MapperHelperEnum.None, 'A', 0)]
        public virtual string Nom { get; set; }
    
        /// <summary>
        /// Voir
        /// Code : -1, 'U'(Unicode) : oexA_it
        /// </summary>
        [InotProperty("tObjectExtension", "oexA_it", MapperHelperEnum.None, 'B', 0)]
        public virtual string Voir { get; set; }
    }
}
