/*
 * Holds the types schema namespace, nested under Types so it sits beside the elements one.
 */
using Ralbenex.WinNotaires.Teleactes.Common.Virement.AO;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO
{
    namespace Types
    {
        public struct Declarations
        {
            public const string SchemaVersion = @"types.schema.notaire.edi.icdc.fr";
        }
    }
}
