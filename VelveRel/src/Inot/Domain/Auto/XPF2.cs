using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [XPF2]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class XPF2:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPF2" keys this record's rows in the shared extension table. The period start and end
        // dates are four independent nullable slots ('D' to 'G'); nothing here keeps a start
        // before its end or requires both ends to be set together, so callers must check these
        // themselves.
        get{ return "XPF2";}
      }
    
        /// <summary>
        /// Gestion n° rep manuelle
        /// Code : -1, 'U'(Unicode) : oexPGNM
        /// </summary>
        [InotProperty("tObjectExtension", "oexPGNM", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Gestion_n_rep_manuelle { get; set; }
    
        /// <summary>
        /// Rep officiel
        /// Code : -1, 'U'(Unicode) : oexRENO
        /// </summary>
        [InotProperty("tObjectExtension", "oexRENO", MapperHelperEnum.Integer, 'B', 0)]
        public virtual long? Rep_officiel { get; set; }
    
        /// <summary>
        /// Prochain n° de page
        /// Code : -1, 'U'(Unicode) : oexPPNP
        /// </summary>
        [InotProperty("tObjectExtension", "oexPPNP", MapperHelperEnum.Integer, 'C', 0)]
        public virtual long? Prochain_n_de_page { get; set; }
    
        /// <summary>
        /// Début période éditée
        /// Code : -1, 'U'(Unicode) : oexPERF
        /// </summary>
        [InotProperty("tObjectExtension", "oexPERF", MapperHelperEnum.Date, 'D', 0)]
        public virtual DateTime? Debut_periode_editee { get; set; }
    
        /// <summary>
        /// Fin période éditée
        /// Code : -1, 'U'(Unicode) : oexPERT
        /// </summary>
        [InotProperty("tObjectExtension", "oexPERT", MapperHelperEnum.Date, 'E', 0)]
        public virtual DateTime? Fin_periode_editee { get; set; }
    
        /// <summary>
        /// Début période validée
        /// Code : -1, 'U'(Unicode) : oexPEAF
        /// </summary>
        [InotProperty("tObjectExtension", "oexPEAF", MapperHelperEnum.Date, 'F', 0)]
        public virtual DateTime? Debut_periode_validee { get; set; }
    
        /// <summary>
        /// Fin période validée
        /// Code : -1, 'U'(Unicode) : oexPEAT
        /// </summary>
        [InotProperty("tObjectExtension", "oexPEAT", MapperHelperEnum.Date, 'G', 0)]
        public virtual DateTime? Fin_periode_validee { get; set; }
    
        /// <summary>
        /// Imprimer le numéro de page lors de l'édition du répertoire
        /// Code : -1, 'U'(Unicode) : oexREPN
        /// </summary>
        [InotProperty("tObjectExtension", "oexREPN", MapperHelperEnum.Boolean, 'H', 0)]
        public virtual bool? Imprimer_le_numero_de_page_lors_de_ledition_du_repertoire { get; set; }
    }
}
