/*
 * Marks a type that exposes a read-write ReferenceFormaliteType as Reference.
 */
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface iReferenceFormaliteContainer
    {
        ReferenceFormaliteType Reference { get; set; }
    }
}
