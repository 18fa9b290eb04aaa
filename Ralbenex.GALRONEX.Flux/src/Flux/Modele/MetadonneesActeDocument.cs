/*
 * Extends the shared document metadata with the act body text, under the same Sanitizer rule as
 * the base text fields.
 */
using DR = Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.ValidationRules.Attributes;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class MetadonneesActeDocument : MetadonneesDocument
    {
        [Sanitizer(DR.StringSanitizerMethods.SpecialCharAccentHandlerPreserveUpperCase, 70)]
        public string TexteCorps { get; internal set; }
    }
}
