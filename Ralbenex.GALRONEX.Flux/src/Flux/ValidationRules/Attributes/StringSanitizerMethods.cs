namespace Ralbenex.GALRONEX.Common.Convert
{
    /// <summary>
    /// The cleanings a SanitizerAttribute names.
    /// </summary>
    public enum StringSanitizerMethods
    {
        /// <summary>Special characters and accents handled, upper case kept.</summary>
        SpecialCharAccentHandlerPreserveUpperCase
    }
}
