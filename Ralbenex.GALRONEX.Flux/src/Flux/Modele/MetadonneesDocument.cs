/*
 * Base metadata for a flux document, with internal setters; the act, mention and note variants
 * derive from it and add a body text.
 */
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.ValidationRules.Attributes;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class MetadonneesDocument
    {
        [Sanitizer(StringSanitizerMethods.SpecialCharAccentHandlerPreserveUpperCase, 70)]
        public string Titre { get; internal set; }
        /// <summary>
        /// Identifiant has no Sanitizer attribute, unlike the two text fields around it.
        /// </summary>
        public string Identifiant { get; internal set; }
        
        [Sanitizer(StringSanitizerMethods.SpecialCharAccentHandlerPreserveUpperCase, 70)]
        public string Descriptif { get; internal set; }
    }
}
