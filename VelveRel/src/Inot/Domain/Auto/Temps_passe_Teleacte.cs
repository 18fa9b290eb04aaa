using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Temps passé Teleacte]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Temps_passe_Teleacte:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT2" keys this record's single row in the shared extension table. The switch is a
        // nullable boolean, so an office that has never saved it reads null, not false.
        get{ return "XPT2";}
      }
    
        /// <summary>
        /// Activer temps passé
        /// Code : -1, 'U'(Unicode) : oexTIMT
        /// </summary>
        [InotProperty("tObjectExtension", "oexTIMT", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_temps_passe { get; set; }
    }
}
