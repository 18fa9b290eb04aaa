/*
 * Carries the technical data of one note: office and notary references, the act and note indexes,
 * its dates and label. It is the mention class without a nature, with setters internal to this
 * assembly.
 */
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Interfaces.Flux;
using System;

using ENUM = Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class DonneesTechniquesNote : IDonneesTechniquesNote
    {
        public string CrpcenOffice { get; internal set; }
        public string IndexDonneesTechniques { get; internal set; }
        public string NotaireRef { get; internal set; }
        public string NumeroChronoMicenActe { get; internal set; }
        public string IndexNote { get; internal set; }
        public DateTime DateEtablissement { get; internal set; }
        public string LibelleNote { get; internal set; }
        /// <summary>
        /// An unset DateDepot stays null; an unset DateEtablissement reads DateTime.MinValue.
        /// </summary>
        public DateTime? DateDepot { get; internal set; }

        public DonneesTechniquesNote() { }
    }
}
