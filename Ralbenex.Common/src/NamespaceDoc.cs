/*
 * Declares an empty internal class with no members in the Ralbenex.Common namespace.
 */
namespace Ralbenex.Common
{
    internal class NamespaceDoc
	{
	}
}
