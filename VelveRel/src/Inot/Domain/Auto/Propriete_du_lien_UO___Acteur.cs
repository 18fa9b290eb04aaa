/*
 * Declares a link extension directly on BaseExtendedLink rather than INfos, so it has no
 * Commentaire or Publique. It reports "WLAC" and carries five nullable long properties tagged 'A'
 * to 'E'.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tLinkExtension","lex",true)]
    public class Propriete_du_lien_UO___Acteur :BaseExtendedLink
    {
         public Propriete_du_lien_UO___Acteur():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WLAC";
            }
        }
        /// <summary>
        /// Every property here pairs MapperHelperEnum.Integer with long?, so an unset value stays
        /// null rather than 0. The letters start again at 'A' because this class does not inherit
        /// from INfos.
        /// </summary>
        [InotProperty("tLinkExtension", "lexWLKQ", MapperHelperEnum.Integer, 'A', 0)]
        public virtual  long? UO___Actor_link_quality
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWLGP", MapperHelperEnum.Integer, 'B', 0)]
        public virtual  long? UO___group
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWLMU", MapperHelperEnum.Integer, 'C', 0)]
        public virtual  long? UO___Actor_multiplicity
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWLOB", MapperHelperEnum.Integer, 'D', 0)]
        public virtual  long? UO___Actor_mandatory
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWLOR", MapperHelperEnum.Integer, 'E', 0)]
        public virtual  long? UO___order
        {get;set;
        }

    }
}
