/*
 * Extends INfos with a long? and a string, so an instance carries four tagged properties in all,
 * and replaces the inherited extension code with "WBAN".
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tLinkExtension","lex",true)]
    public class Infos_banque :INfos
    {
         public Infos_banque():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WBAN";
            }
        }
        /// <summary>
        /// 'C' follows the 'A' and 'B' already taken by the inherited Commentaire and Publique.
        /// </summary>
        [InotProperty("tLinkExtension", "lexWDOS", MapperHelperEnum.Integer, 'C', 0)]
        public virtual  long? N_dossier
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWGCA", MapperHelperEnum.None, 'D', 0)]
        public virtual  string Gestionnaire_CA
        {get;set;
        }

    }
}
