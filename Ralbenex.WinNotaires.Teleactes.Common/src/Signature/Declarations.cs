/*
 * Holds the XML digital signature namespace as a compile-time constant.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Signature
{
    public struct Declarations
    {
        public const string SchemaVersion = @"http://www.w3.org/2000/09/xmldsig#";
    }
}
