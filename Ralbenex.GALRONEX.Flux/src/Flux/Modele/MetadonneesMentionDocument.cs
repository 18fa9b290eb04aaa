/*
 * Extends the document metadata for a mention with its nature, a sanitized body text and an index.
 */
using DR = Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.ValidationRules.Attributes;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class MetadonneesMentionDocument : MetadonneesDocument
    {
        public NatureMention NatureMention { get; internal set; }
       
        [Sanitizer(DR.StringSanitizerMethods.SpecialCharAccentHandlerPreserveUpperCase, 70)]
        public string TexteCorps { get; internal set; }
        /// <summary>
        /// Index, like NatureMention, carries no Sanitizer attribute; here only TexteCorps does.
        /// </summary>
        public string Index { get; internal set; }
    }
}
