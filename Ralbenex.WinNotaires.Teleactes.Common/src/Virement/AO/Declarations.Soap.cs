/*
 * Holds the SOAP envelope namespace as a constant, in a nested Soap namespace.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO
{
    namespace Soap
    {
        public struct Declarations
        {
            public const string SchemaVersion = @"http://schemas.xmlsoap.org/soap/envelope/";
        }
    }
}
