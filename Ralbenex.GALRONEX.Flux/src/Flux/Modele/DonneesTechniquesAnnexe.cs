/*
 * Holds the title, description, format and id of one annex, the shape
 * FluxMinuteV4.GetDonneesTechniquesAnnexes returns as an array.
 */
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;

using ENUM = Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class DonneesTechniquesAnnexe : IDonneesTechniquesAnnexe
    {
        /// <summary>
        /// Unlike the other technical-data classes here, every setter is public, so any caller can
        /// fill or change it.
        /// </summary>
        public string Titre { get; set; }
        public string Descriptif { get; set; }
        public string Format { get; set; }
        public string Id { get; set; }

        public DonneesTechniquesAnnexe() { }
    }
}
