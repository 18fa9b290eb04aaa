using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DOM.Extensions
{
    /// <summary>
    /// Converts mention natures from both format versions; the two versions map to disjoint sets of
    /// NatureMention values.
    /// </summary>
    public static class NatureMentionTypeExtensions
    {
        public static NatureMention ToNatureMention(this Model.EcaaseV4.NatureMentionType natureMentionType)
        {
            switch (natureMentionType)
            {
                // V4 values map to the application's named mention kinds, with Autre as the
                // fallback for anything unlisted.
                case Model.EcaaseV4.NatureMentionType.Délivrancedunecopieexécutoire:
                    return NatureMention.DélivranceCopieExécutoire;
                case Model.EcaaseV4.NatureMentionType.Notificationdelendossementdelacopieexécutoire:
                    return NatureMention.NotificationDUnEndossementDeCopieExécutoire;
                case Model.EcaaseV4.NatureMentionType.Jugementdhomologation:
                    return NatureMention.JugementHomologation;
                case Model.EcaaseV4.NatureMentionType.Jugementdeséparationdebiens:
                    return NatureMention.JugementSéparationDeBiens;
                case Model.EcaaseV4.NatureMentionType.Quittancedenregistrement:
                    return NatureMention.QuittanceEnregistrement;
                case Model.EcaaseV4.NatureMentionType.Publicitéfoncière:
                    return NatureMention.PublicationFonciere;
                case Model.EcaaseV4.NatureMentionType.Autre:
                    return NatureMention.Autre;
                default:
                    return NatureMention.Autre;
            }
        }

        /// <summary>
        /// V1 values never map to the V4-style kinds; each goes to a matching Autre_ value, so a V1
        /// EXECUTOIRE mention stays distinct from a V4 Délivrancedunecopieexécutoire one.
        /// </summary>
        public static NatureMention ToNatureMention(this Model.EcaaseV1.NatureMentionType natureMentionType)
        {
            switch (natureMentionType)
            {
                case Model.EcaaseV1.NatureMentionType.EXECUTOIRE:
                    return NatureMention.Autre_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.ANNULATION:
                    return NatureMention.Autre_ANNULATION;
                case Model.EcaaseV1.NatureMentionType.PUBLICATION:
                    return NatureMention.Autre_PUBLICATION;
                case Model.EcaaseV1.NatureMentionType.RECTIFICATION:
                    return NatureMention.Autre_RECTIFICATION;
                case Model.EcaaseV1.NatureMentionType.LEGALE_COPIE_EXECUTOIRE:
                    return NatureMention.Autre_LEGALE_COPIE_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE:
                    return NatureMention.Autre_LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.LEGALE_JUGEMENT_HOMOLOGATION:
                    return NatureMention.Autre_LEGALE_JUGEMENT_HOMOLOGATION;
                case Model.EcaaseV1.NatureMentionType.LEGALE_JUGEMENT_SEPARATION_BIENS:
                    return NatureMention.Autre_LEGALE_JUGEMENT_SEPARATION_BIENS;
                case Model.EcaaseV1.NatureMentionType.LEGALE_QUITTANCE_ENREGISTREMENT:
                    return NatureMention.Autre_LEGALE_QUITTANCE_ENREGISTREMENT;
                case Model.EcaaseV1.NatureMentionType.LEGALE_AUTRE:
                    return NatureMention.Autre_LEGALE_AUTRE;
                // Unknown V1 values become Autre_LEGALE_AUTRE, not Autre, keeping V1 results
                // within the Autre_ group.
                default:
                    return NatureMention.Autre_LEGALE_AUTRE;
            }
        }
    }
}
