using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Autres]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Autres:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPTA" keys this record's rows. The three options are independent nullable booleans in
        // slots 'A' to 'C'; since reading goes by slot letter, adding an option means taking the
        // next free letter, not reusing one.
        get{ return "XPTA";}
      }
    
        /// <summary>
        /// Activer le glisser-déplacer dans la grille des dossiers
        /// Code : -1, 'U'(Unicode) : oexAGSL
        /// </summary>
        [InotProperty("tObjectExtension", "oexAGSL", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_le_glisserdeplacer_dans_la_grille_des_dossiers { get; set; }
    
        /// <summary>
        /// Activer la gestion de dossiers en suite
        /// Code : -1, 'U'(Unicode) : oexDESU
        /// </summary>
        [InotProperty("tObjectExtension", "oexDESU", MapperHelperEnum.Boolean, 'B', 0)]
        public virtual bool? Activer_la_gestion_de_dossiers_en_suite { get; set; }
    
        /// <summary>
        /// Versioner par défaut
        /// Code : -1, 'U'(Unicode) : oexZPP2
        /// </summary>
        [InotProperty("tObjectExtension", "oexZPP2", MapperHelperEnum.Boolean, 'C', 0)]
        public virtual bool? Versionner_par_defaut { get; set; }
    }
}
