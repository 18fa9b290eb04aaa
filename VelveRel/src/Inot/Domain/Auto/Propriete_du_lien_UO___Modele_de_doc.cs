/*
 * Declares a link extension that adds nothing to BaseExtendedLink except its own extension code,
 * "WLMD", and has no properties.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tLinkExtension","lex",true)]
    public class Propriete_du_lien_UO___Modele_de_doc :BaseExtendedLink
    {
         public Propriete_du_lien_UO___Modele_de_doc():base()
        {}
         public override string ObjectExtensionProId
        {
            get
            {
                  return "WLMD";
            }
        }

    }
}
