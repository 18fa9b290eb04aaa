using System;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;
using VelveRel.Inot.DataMapping.Sql;
namespace VelveRel.Inot.Domain.Auto
{
    /// <summary>
    /// [XPF1]
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class XPF1:BaseExtendedBo
    {
      /// <summary>
      /// Identifiant externe de l'Objet Extension
      /// </summary>
      public override string ObjectExtensionProId
      {
        // "XPF1" keys this record's rows in the shared extension table. Integer fields map to
        // long? and boolean fields to bool?, so an unset option reads as null, never as zero or
        // false; callers must pick their own default.
        get{ return "XPF1";}
      }
    
        /// <summary>
        /// N° bdx enregistrement
        /// Code : -1, 'U'(Unicode) : oexPDNE
        /// </summary>
        [InotProperty("tObjectExtension", "oexPDNE", MapperHelperEnum.Integer, 'A', 0)]
        public virtual long? N_bdx_enregistrement { get; set; }
    
        /// <summary>
        /// N° bdx dépot au SPF
        /// Code : -1, 'U'(Unicode) : oexPDNH
        /// </summary>
        [InotProperty("tObjectExtension", "oexPDNH", MapperHelperEnum.Integer, 'B', 0)]
        public virtual long? N_bdx_depot_au_SPF { get; set; }
    
        /// <summary>
        /// Nb de depot par bordereau
        /// Code : -1, 'U'(Unicode) : oexPNBD
        /// </summary>
        [InotProperty("tObjectExtension", "oexPNBD", MapperHelperEnum.Integer, 'C', 0)]
        public virtual long? Nb_depot_par_bordereau { get; set; }
    
        /// <summary>
        /// Suivi du renouvellement
        /// Code : -1, 'U'(Unicode) : oexPREN
        /// </summary>
        [InotProperty("tObjectExtension", "oexPREN", MapperHelperEnum.Boolean, 'D', 0)]
        public virtual bool? Suivi_du_renouvellement { get; set; }
    
        /// <summary>
        /// Etats sur formalités dans le registre
        /// Code : -1, 'U'(Unicode) : oexRFET
        /// </summary>
        [InotProperty("tObjectExtension", "oexRFET", MapperHelperEnum.Boolean, 'E', 0)]
        public virtual bool? Etats_sur_formalites_dans_le_registre { get; set; }
    
        /// <summary>
        /// Trier le registre par
        /// Code : 5010, 'T'(Traduction) : oexRFTR
        /// </summary>
        [InotProperty("tObjectExtension", "oexRFTR", MapperHelperEnum.IntTraduction, 'F', 5010)]
        public virtual Trier_le_registre_par_RFTREnum? Trier_le_registre_par { get; set; }

      /// <summary>
      /// Stored as an integer translation code under group 5010, so the enum's numeric values must
      /// match the stored codes exactly; renumbering a member would misread every saved setting.
      /// Unmanaged (-1) stands outside the 5010 range and marks a value this enum does not list.
      /// </summary>
      public enum Trier_le_registre_par_RFTREnum
      {
        Unmanaged = -1,
        /// <summary>
        /// Date de signature
        /// </summary>
        [Tra("Date de signature")]
        Date_de_signature= 5010,
        /// <summary>
        /// Numéro de répertoire
        /// </summary>
        [Tra("Numéro de répertoire")]
        Numero_de_repertoire= 5011,
      }
    }
}
