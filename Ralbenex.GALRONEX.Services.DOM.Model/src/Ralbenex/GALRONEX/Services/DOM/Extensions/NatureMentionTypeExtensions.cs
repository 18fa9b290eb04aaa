/*
 * Converts V4 and V1 NatureMentionType values into the shared NatureMention enum through two
 * ToNatureMention overloads, chosen by the receiver's static type. V4 inputs land only in V4_
 * members and V1 inputs only in V1_ members, so a result's prefix records which schema version it
 * came from. Both switches send values without a case to their own version's catch-all member
 * rather than throwing.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DOM.Extensions
{
    public static class NatureMentionTypeExtensions
    {
        /// <summary>
        /// Each named V4 value has its own V4_ member, and Autre or anything else collapses to
        /// V4_Autre. For example, Publicitéfoncière returns V4_PubliciteFonciere, while an integer
        /// cast such as (NatureMentionType)42 falls to the default and returns V4_Autre.
        /// </summary>
        public static NatureMention ToNatureMention(this Model.EcaaseV4.NatureMentionType natureMentionType)
        {
            switch (natureMentionType)
            {
                case Model.EcaaseV4.NatureMentionType.Délivrancedunecopieexécutoire:
                    return NatureMention.V4_DelivranceCopieExecutoire;
                case Model.EcaaseV4.NatureMentionType.Notificationdelendossementdelacopieexécutoire:
                    return NatureMention.V4_NotificationEndossementCopieExecutoire;
                case Model.EcaaseV4.NatureMentionType.Jugementdhomologation:
                    return NatureMention.V4_JugementHomologation;
                case Model.EcaaseV4.NatureMentionType.Jugementdeséparationdebiens:
                    return NatureMention.V4_JugementSeparationBiens;
                case Model.EcaaseV4.NatureMentionType.Quittancedenregistrement:
                    return NatureMention.V4_QuittanceEnregistrement;
                case Model.EcaaseV4.NatureMentionType.Publicitéfoncière:
                    return NatureMention.V4_PubliciteFonciere;
                case Model.EcaaseV4.NatureMentionType.Autre:
                    return NatureMention.V4_Autre;
                // This gives the same result as the explicit Autre case above, so after conversion
                // an unknown V4 value and a declared Autre cannot be told apart.
                default:
                    return NatureMention.V4_Autre;
            }
        }

        /// <summary>
        /// V1 values never map to the V4-style kinds; each goes to a matching V1_ value, so a V1
        /// EXECUTOIRE mention stays distinct from a V4 Délivrancedunecopieexécutoire one.
        /// </summary>
        public static NatureMention ToNatureMention(this Model.EcaaseV1.NatureMentionType natureMentionType)
        {
            // Ten named V1 values each map one-to-one onto the V1_ member with the same name.
            // EXECUTOIRE, ANNULATION, PUBLICATION and RECTIFICATION keep their own members and are
            // not folded into the LEGALE_ group.
            switch (natureMentionType)
            {
                case Model.EcaaseV1.NatureMentionType.EXECUTOIRE:
                    return NatureMention.V1_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.ANNULATION:
                    return NatureMention.V1_ANNULATION;
                case Model.EcaaseV1.NatureMentionType.PUBLICATION:
                    return NatureMention.V1_PUBLICATION;
                case Model.EcaaseV1.NatureMentionType.RECTIFICATION:
                    return NatureMention.V1_RECTIFICATION;
                case Model.EcaaseV1.NatureMentionType.LEGALE_COPIE_EXECUTOIRE:
                    return NatureMention.V1_LEGALE_COPIE_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE:
                    return NatureMention.V1_LEGALE_ENDOSSEMENT_COPIE_EXECUTOIRE;
                case Model.EcaaseV1.NatureMentionType.LEGALE_JUGEMENT_HOMOLOGATION:
                    return NatureMention.V1_LEGALE_JUGEMENT_HOMOLOGATION;
                case Model.EcaaseV1.NatureMentionType.LEGALE_JUGEMENT_SEPARATION_BIENS:
                    return NatureMention.V1_LEGALE_JUGEMENT_SEPARATION_BIENS;
                case Model.EcaaseV1.NatureMentionType.LEGALE_QUITTANCE_ENREGISTREMENT:
                    return NatureMention.V1_LEGALE_QUITTANCE_ENREGISTREMENT;
                case Model.EcaaseV1.NatureMentionType.LEGALE_AUTRE:
                    return NatureMention.V1_LEGALE_AUTRE;
                // Unknown V1 values become V1_LEGALE_AUTRE, not V4_Autre, keeping V1 results
                // within the V1_ group.
                default:
                    return NatureMention.V1_LEGALE_AUTRE;
            }
        }
    }
}
