/*
 * Supplies the French message templates of the collection-size checks as fixed strings, so they
 * stay the same under every UI culture.
 */
namespace ZalsaRen.Common.Validation.Properties
{
    /// <summary>
    /// Messages of the validators; {0} value, {1} key, {2} tag, {3} minimum, {4} maximum.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Only {3} and {4} appear here, but a format call must still pass at least five arguments
        /// for those indexes to resolve.
        /// </summary>
        internal static string CollectionSizeValidatorRangeMessageTemplate
        {
            get { return "La liste doit contenir entre {3} et {4} élément(s)."; }
        }

        internal static string CollectionSizeValidatorMinimumSizeMessageTemplate
        {
            get { return "La liste doit contenir au moins {3} élément(s)."; }
        }

        internal static string CollectionSizeValidatorExactLengthMessageTemplate
        {
            get { return "La liste doit contenir exactement {3} élément(s)."; }
        }
    }
}
