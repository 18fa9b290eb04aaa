/*
 * Extends the document metadata for a note with a sanitized body text and an index, like the
 * mention variant but without a nature.
 */
using DR = Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.ValidationRules.Attributes;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class MetadonneesNoteDocument : MetadonneesDocument
    {
        [Sanitizer(DR.StringSanitizerMethods.SpecialCharAccentHandlerPreserveUpperCase, 70)]
        public string TexteCorps { get; internal set; }
        public string Index { get; internal set; }
    }
}
