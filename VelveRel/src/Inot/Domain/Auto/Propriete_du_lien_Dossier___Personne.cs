/*
 * Extends INfos with three nullable booleans and a nullable long. It keeps the inherited
 * Commentaire and Publique and replaces the base extension code with "WPER".
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tLinkExtension","lex",true)]
    public class Propriete_du_lien_Dossier___Personne :INfos
    {
         public Propriete_du_lien_Dossier___Personne():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WPER";
            }
        }
        /// <summary>
        /// Tagging starts at 'C' because the inherited properties take 'A' and 'B'. The four new
        /// properties take 'C' to 'F' in order.
        /// </summary>
        [InotProperty("tLinkExtension", "lexWPRE", MapperHelperEnum.Boolean, 'C', 0)]
        public virtual  bool? Present
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWCON", MapperHelperEnum.Boolean, 'D', 0)]
        public virtual  bool? Conjoint
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWPCO", MapperHelperEnum.Boolean, 'E', 0)]
        public virtual  bool? Presence_conjoint
        {get;set;
        }
       [InotProperty("tLinkExtension", "lexWCID", MapperHelperEnum.Integer, 'F', 0)]
        public virtual  long? Conjoint_ID
        {get;set;
        }

    }
}
