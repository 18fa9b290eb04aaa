/*
 * Maps a tLinkExtension record with a comment string in lexWCOM and a nullable flag in lexWPUB,
 * under the code "WLIN".
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using VelveRel.Draveza.DravezaConfiguration;
    using VelveRel.Draveza.DataMapping.Sql;
    
    [DravezaClass("tLinkExtension","lex",true)]
    public class INfos :BaseExtendedLink
    {
         public INfos():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WLIN";
            }
        }
        [DravezaProperty("tLinkExtension", "lexWCOM", MapperHelperEnum.None, 'A', 0)]
        public virtual  string Commentaire
        {get;set;
        }
       /// <summary>
       /// The Boolean mapping yields bool?, so the flag can be null as well as true or false.
       /// </summary>
       [DravezaProperty("tLinkExtension", "lexWPUB", MapperHelperEnum.Boolean, 'B', 0)]
        public virtual  bool? Publique
        {get;set;
        }

    }
}
