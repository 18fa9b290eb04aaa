/*
 * Holds XML namespace URIs as constants: two for this application's documents and the XML Digital
 * Signature namespace.
 */
namespace Ralbenex.WinNotaires.AASE.Common
{
    public class Declarations
    {
        public const string NamespaceEca = "http://ecaase.real.not/2007/06";
        public const string NamespaceEcaParties = "http://ecaase.real.not/parties/2007/06";
        public const string NamespaceSignature = "http://www.w3.org/2000/09/xmldsig#";
    }
}
