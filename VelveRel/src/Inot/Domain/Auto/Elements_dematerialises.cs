using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Eléments dématérialisés]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Elements_dematerialises:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPT1" keys this record's rows. Slots 'B' and 'D' carry 1 as the last attribute
        // argument, while the other slots carry 0; the effect of that flag is set by the
        // attribute, so keep it with its field when editing. Each option is a nullable boolean, so
        // an option that was never saved reads as null.
        get{ return "XPT1";}
      }
    
        /// <summary>
        /// Activer AAE
        /// Code : -1, 'U'(Unicode) : oexACEA
        /// </summary>
        [InotProperty("tObjectExtension", "oexACEA", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activer_AAE { get; set; }
    
        /// <summary>
        /// Activer l'alimentation des bases immobilières PERVAL et BIEN 
        /// Code : -1, 'U'(Unicode) : oexACPE
        /// </summary>
        [InotProperty("tObjectExtension", "oexACPE", MapperHelperEnum.Boolean, 'B', 1)]
        public virtual bool? Activer_lalimentation_des_bases_immobilieres_PERVAL_et_BIEN { get; set; }
    
        /// <summary>
        /// Autoriser la modification des données structurées
        /// Code : -1, 'U'(Unicode) : oexUPSD
        /// </summary>
        [InotProperty("tObjectExtension", "oexUPSD", MapperHelperEnum.Boolean, 'C', 0)]
        public virtual bool? Autoriser_la_modification_des_donnees_structurees { get; set; }
    
        /// <summary>
        /// Service réception permanente
        /// Code : -1, 'U'(Unicode) : oexACMP
        /// </summary>
        [InotProperty("tObjectExtension", "oexACMP", MapperHelperEnum.Boolean, 'D', 1)]
        public virtual bool? Service_reception_permanente { get; set; }
    }
}
