using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [Lien Formalités / Comptabilité]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Lien_Formalites_Comptabilite:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPF3" keys this record's rows, even though the class name does not show it; lookups go
        // by this code, not by the class name. Apart from the cheque label, every option is a
        // nullable boolean in slots 'A' to 'I', so an option never saved reads as null and each
        // caller decides whether null counts as off. Reassigning a slot letter would move saved
        // values onto another option.
        get{ return "XPF3";}
      }
    
        /// <summary>
        /// Activation
        /// Code : -1, 'U'(Unicode) : oexPLFC
        /// </summary>
        [InotProperty("tObjectExtension", "oexPLFC", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Activation { get; set; }
    
        /// <summary>
        /// Compte bureau intermédiaire
        /// Code : -1, 'U'(Unicode) : oexPUBI
        /// </summary>
        [InotProperty("tObjectExtension", "oexPUBI", MapperHelperEnum.Boolean, 'B', 0)]
        public virtual bool? Compte_bureau_intermediaire { get; set; }
    
        /// <summary>
        /// Ecriture nulle
        /// Code : -1, 'U'(Unicode) : oexPGEN
        /// </summary>
        [InotProperty("tObjectExtension", "oexPGEN", MapperHelperEnum.Boolean, 'C', 0)]
        public virtual bool? Ecriture_nulle { get; set; }
    
        /// <summary>
        /// Ecriture enregistrement
        /// Code : -1, 'U'(Unicode) : oexPGEE
        /// </summary>
        [InotProperty("tObjectExtension", "oexPGEE", MapperHelperEnum.Boolean, 'D', 0)]
        public virtual bool? Ecriture_enregistrement { get; set; }
    
        /// <summary>
        /// Ecriture SPF
        /// Code : -1, 'U'(Unicode) : oexPGEH
        /// </summary>
        [InotProperty("tObjectExtension", "oexPGEH", MapperHelperEnum.Boolean, 'E', 0)]
        public virtual bool? Ecriture_SPF { get; set; }
    
        /// <summary>
        /// Journée avancée
        /// Code : -1, 'U'(Unicode) : oexPJAC
        /// </summary>
        [InotProperty("tObjectExtension", "oexPJAC", MapperHelperEnum.Boolean, 'F', 0)]
        public virtual bool? Journee_avancee { get; set; }
    
        /// <summary>
        /// Libellé du chéque
        /// Code : -1, 'U'(Unicode) : oexPLCD
        /// </summary>
        [InotProperty("tObjectExtension", "oexPLCD", MapperHelperEnum.None, 'G', 0)]
        public virtual string Libelle_du_cheque { get; set; }
    
        /// <summary>
        /// Régularisation écriture : Enregistrement
        /// Code : -1, 'U'(Unicode) : oexPREE
        /// </summary>
        [InotProperty("tObjectExtension", "oexPREE", MapperHelperEnum.Boolean, 'H', 0)]
        public virtual bool? Regularisation_ecriture_Enregistrement { get; set; }
    
        /// <summary>
        /// Régularisation écriture : service de la publicité foncière
        /// Code : -1, 'U'(Unicode) : oexPREH
        /// </summary>
        [InotProperty("tObjectExtension", "oexPREH", MapperHelperEnum.Boolean, 'I', 0)]
        public virtual bool? Regularisation_ecriture_service_de_la_publicite_fonciere { get; set; }
    }
}
