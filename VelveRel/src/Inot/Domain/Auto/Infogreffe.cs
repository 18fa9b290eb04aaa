using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Infogreffe]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Infogreffe:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT6" keys this record's rows. The subscriber code and the password map to plain string
        // slots with no conversion, so they are read and written exactly as stored in the shared
        // extension table, and either may be null.
        get{ return "XPT6";}
      }
    
        /// <summary>
        /// Activer Infogreffe
        /// Code : -1, 'U'(Unicode) : oexAIGF
        /// </summary>
        [InotProperty("tObjectExtension", "oexAIGF", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_Infogreffe { get; set; }
    
        /// <summary>
        /// Code abonné
        /// Code : -1, 'U'(Unicode) : oexIGCA
        /// </summary>
        [InotProperty("tObjectExtension", "oexIGCA", MapperHelperEnum.None, 'B', 0)]
        public virtual string Code_abonne { get; set; }
    
        /// <summary>
        /// Mot de passe
        /// Code : -1, 'U'(Unicode) : oexIGMP
        /// </summary>
        [InotProperty("tObjectExtension", "oexIGMP", MapperHelperEnum.None, 'C', 0)]
        public virtual string Mot_de_passe { get; set; }
    }
}
