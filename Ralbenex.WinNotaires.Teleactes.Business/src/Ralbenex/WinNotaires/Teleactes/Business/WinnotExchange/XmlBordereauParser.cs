/*
 * Picks one of three embedded XSLT stylesheets for an inscription XML string and returns the
 * transformed text, with whitespace preserved.
 */
using Ralbenex.WinNotaires.Teleactes.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    public class XmlBordereauParser
    {
        public static string TransformInscription( string xmlInscription, VersionProjet version,
                                                    TypeInscript typeInscript )
        {
            // The rectifying bordereau type is checked before the version, so it always uses
            // borrscript whatever the version; other types use inscrscript2008 from Version2008
            // upward and inscrscript below it.
            if( typeInscript == TypeInscript.BordereauRectificatif ) 
                return XsltTransform.TransformXmlWithXsltPreserveWhiteSpaces( xmlInscription,
                                                                              Properties.Resources.borrscript );

            else if( version >= VersionProjet.Version2008)
                return XsltTransform.TransformXmlWithXsltPreserveWhiteSpaces( xmlInscription,
                                                                              Properties.Resources.inscrscript2008 );
            else
                return XsltTransform.TransformXmlWithXsltPreserveWhiteSpaces( xmlInscription,
                                                                              Properties.Resources.inscrscript );
        
        }


    }
}
