using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Numéros d'Archive et classement]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Compteurs_Numeros_Archive_et_Classement:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // The four-letter code "XPCA" selects which rows of the shared tObjectExtension table
        // belong to this record, so it must stay unique across every extension record; changing it
        // detaches the already stored values. The letters 'A' to 'K' in the attributes below give
        // each field's slot, so reordering or reusing a letter would map a value onto another
        // field's data. Every field is nullable, so a value that was never stored reads as null
        // rather than zero or false.
        get{ return "XPCA";}
      }
    
        /// <summary>
        /// Numéro de classement étude
        /// Code : -1, 'U'(Unicode) : oexNARE
        /// </summary>
        [InotProperty("tObjectExtension", "oexNARE", MapperHelperEnum.Integer, 'A', 0)]
        public virtual long? Numero_de_classement_etude { get; set; }
    
        /// <summary>
        /// Annexe 1
        /// Code : -1, 'U'(Unicode) : oexNAA1
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA1", MapperHelperEnum.Integer, 'B', 0)]
        public virtual long? Annexe_1 { get; set; }
    
        /// <summary>
        /// Annexe 2
        /// Code : -1, 'U'(Unicode) : oexNAA2
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA2", MapperHelperEnum.Integer, 'C', 0)]
        public virtual long? Annexe_2 { get; set; }
    
        /// <summary>
        /// Annexe 3
        /// Code : -1, 'U'(Unicode) : oexNAA3
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA3", MapperHelperEnum.Integer, 'D', 0)]
        public virtual long? Annexe_3 { get; set; }
    
        /// <summary>
        /// Annexe 4
        /// Code : -1, 'U'(Unicode) : oexNAA4
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA4", MapperHelperEnum.Integer, 'E', 0)]
        public virtual long? Annexe_4 { get; set; }
    
        /// <summary>
        /// Annexe 5
        /// Code : -1, 'U'(Unicode) : oexNAA5
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA5", MapperHelperEnum.Integer, 'F', 0)]
        public virtual long? Annexe_5 { get; set; }
    
        /// <summary>
        /// Annexe 6
        /// Code : -1, 'U'(Unicode) : oexNAA6
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA6", MapperHelperEnum.Integer, 'G', 0)]
        public virtual long? Annexe_6 { get; set; }
    
        /// <summary>
        /// Annexe 7
        /// Code : -1, 'U'(Unicode) : oexNAA7
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA7", MapperHelperEnum.Integer, 'H', 0)]
        public virtual long? Annexe_7 { get; set; }
    
        /// <summary>
        /// Annexe 8
        /// Code : -1, 'U'(Unicode) : oexNAA8
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA8", MapperHelperEnum.Integer, 'I', 0)]
        public virtual long? Annexe_8 { get; set; }
    
        /// <summary>
        /// Annexe 9
        /// Code : -1, 'U'(Unicode) : oexNAA9
        /// </summary>
        [InotProperty("tObjectExtension", "oexNAA9", MapperHelperEnum.Integer, 'J', 0)]
        public virtual long? Annexe_9 { get; set; }
    
        /// <summary>
        /// Numéro de classement automatique
        /// Code : -1, 'U'(Unicode) : oexNARA
        /// </summary>
        [InotProperty("tObjectExtension", "oexNARA", MapperHelperEnum.Boolean, 'K', 0)]
        public virtual bool? Numero_de_classement_automatique { get; set; }
    }
}
