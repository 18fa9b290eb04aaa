/*
 * Carries the technical data of one mention: office and notary references, the act and mention
 * indexes, its dates, nature and label. Setters are internal, so only code in this assembly fills
 * it; other callers read it through IDonneesTechniquesMention.
 */
using DR = Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using System;

using ENUM = Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class DonneesTechniquesMention : IDonneesTechniquesMention
    {
        public string CrpcenOffice { get; internal set; }
        public string IndexDonneesTechniques { get; internal set; }
        public string NotaireRef { get; internal set; }
        public string NumeroChronoMicenActe { get; internal set; }
        public string IndexMention { get; internal set; }
        public DateTime DateEtablissement { get; internal set; }
        public ENUM.NatureMention Nature { get; internal set; }
        public string LibelleMention { get; internal set; }
        /// <summary>
        /// DateEtablissement is not nullable and reads DateTime.MinValue if never set, while
        /// DateDepot reads null.
        /// </summary>
        public DateTime? DateDepot { get; internal set; }

        public DonneesTechniquesMention() { }
    }
}
