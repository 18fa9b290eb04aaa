/*
 * Declares a link extension on BaseExtendedLink that reports "WPRG" and carries three string
 * properties tagged 'A' to 'C'.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tLinkExtension","lex",true)]
    public class Propriete_du_lien_UO___UOS____Avancement :BaseExtendedLink
    {
         public Propriete_du_lien_UO___UOS____Avancement():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WPRG";
            }
        }
        /// <summary>
        /// All three are typed string under MapperHelperEnum.None, so this class holds the raw text
        /// and does no parsing into numbers or flags.
        /// </summary>
        [InotProperty("tLinkExtension", "lexWLPR", MapperHelperEnum.None, 'A', 0)]
        public virtual  string UO___Peremption
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWWN", MapperHelperEnum.None, 'B', 0)]
        public virtual  string UO___Delai_dalerte
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWLMA", MapperHelperEnum.None, 'C', 0)]
        public virtual  string UO___Mandatory
        {get;set;
        }

    }
}
