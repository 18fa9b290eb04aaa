using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Paramètres]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Parametres:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XUSR" keys this record's rows. All ten preferences are stored as raw strings, including
        // the values that look numeric or boolean, such as the icon size and the connected flag,
        // so callers parse them and must cope with null or malformed text. Slots 'A' to 'J' fix
        // each value's position; inserting a field in the middle would shift stored data onto the
        // wrong property.
        get{ return "XUSR";}
      }
    
        /// <summary>
        /// Identifiant
        /// Code : -1, 'U'(Unicode) : oexULOG
        /// </summary>
        [InotProperty("tObjectExtension", "oexULOG", MapperHelperEnum.None, 'A', 0)]
        public virtual string Identifiant { get; set; }
    
        /// <summary>
        /// Mot de passe
        /// Code : -1, 'U'(Unicode) : oexUPWD
        /// </summary>
        [InotProperty("tObjectExtension", "oexUPWD", MapperHelperEnum.None, 'B', 0)]
        public virtual string Mot_de_passe { get; set; }
    
        /// <summary>
        /// Modèle
        /// Code : -1, 'U'(Unicode) : oexUTMP
        /// </summary>
        [InotProperty("tObjectExtension", "oexUTMP", MapperHelperEnum.None, 'C', 0)]
        public virtual string Modele { get; set; }
    
        /// <summary>
        /// Style
        /// Code : -1, 'U'(Unicode) : oexUSTY
        /// </summary>
        [InotProperty("tObjectExtension", "oexUSTY", MapperHelperEnum.None, 'D', 0)]
        public virtual string Style { get; set; }
    
        /// <summary>
        /// Brique démarrage
        /// Code : -1, 'U'(Unicode) : oexUDBR
        /// </summary>
        [InotProperty("tObjectExtension", "oexUDBR", MapperHelperEnum.None, 'E', 0)]
        public virtual string Brique_demarrage { get; set; }
    
        /// <summary>
        /// Id brique démarrage
        /// Code : -1, 'U'(Unicode) : oexUBID
        /// </summary>
        [InotProperty("tObjectExtension", "oexUBID", MapperHelperEnum.None, 'F', 0)]
        public virtual string Id_brique_demarrage { get; set; }
    
        /// <summary>
        /// Repertoire
        /// Code : -1, 'U'(Unicode) : oexUREP
        /// </summary>
        [InotProperty("tObjectExtension", "oexUREP", MapperHelperEnum.None, 'G', 0)]
        public virtual string Repertoire { get; set; }
    
        /// <summary>
        /// Connecté
        /// Code : -1, 'U'(Unicode) : oexUCNX
        /// </summary>
        [InotProperty("tObjectExtension", "oexUCNX", MapperHelperEnum.None, 'H', 0)]
        public virtual string Connecte { get; set; }
    
        /// <summary>
        /// Taille icone
        /// Code : -1, 'U'(Unicode) : oexUICO
        /// </summary>
        [InotProperty("tObjectExtension", "oexUICO", MapperHelperEnum.None, 'I', 0)]
        public virtual string Taille_icone { get; set; }
    
        /// <summary>
        /// Langage
        /// Code : -1, 'U'(Unicode) : oexULNG
        /// </summary>
        [InotProperty("tObjectExtension", "oexULNG", MapperHelperEnum.None, 'J', 0)]
        public virtual string Langage { get; set; }
    }
}
