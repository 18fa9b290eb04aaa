/*
 * Translates between pairs of enums that describe the same notion in two models: a yes/no/blank
 * choice, and the property-right type in its 4_1 form and its unsuffixed form. Each method is a
 * stateless switch. Every value without its own case falls to the blank member _, including an
 * integer cast to the enum that names no member, so callers get a value rather than an exception.
 */
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.CloudServerCommon.V2_4_2;

namespace ZalsaRen.WinNotaires.Common
{
    public class CommonEnumTools
    {
        public static EnumOni GetOniFromEnumOuiNonVide(EnumOuiNonVide enumOuiNonVide)
        {
            switch (enumOuiNonVide)
            {
                case EnumOuiNonVide.Oui:
                    return EnumOni.Oui;
                case EnumOuiNonVide.Non:
                    return EnumOni.Non;
                case EnumOuiNonVide._:
                default:
                    return EnumOni._;
            }
        }

        /// <summary>
        /// Members map to their same-named counterpart, apart from _100PctPleinePropriete, which
        /// becomes Pleine_propriete.
        /// </summary>
        public static EnumTypePropriete GetEnumTypeProprieteFromPervalEnumTypePropriete4_1(EnumTypePropriete4_1 enumTypePropriete)
        {
            switch (enumTypePropriete)
            {
                case EnumTypePropriete4_1._100PctPleinePropriete:
                    return EnumTypePropriete.Pleine_propriete;
                case EnumTypePropriete4_1.AutresQuotitesEnPleinePropriete:
                    // AutresQuotitesEnPleinePropriete has no counterpart and yields _, so it is
                    // lost: converting back gives _, not the original value.
                    return EnumTypePropriete._;
                case EnumTypePropriete4_1.BailAConstruction:
                    return EnumTypePropriete.Bail_a_construction;
                case EnumTypePropriete4_1.BailEmphytheotique:
                    return EnumTypePropriete.Bail_emphytheotique;
                case EnumTypePropriete4_1.CreditBail:
                    return EnumTypePropriete.Credit_bail;
                case EnumTypePropriete4_1.NuePropriete:
                    return EnumTypePropriete.Nue_propriete;
                case EnumTypePropriete4_1.SpacioTemporelleMultipro:
                    return EnumTypePropriete.Spacio_temporelle_Multipro;
                case EnumTypePropriete4_1.Usufruit:
                    return EnumTypePropriete.Usufruit;
                case EnumTypePropriete4_1.Volume:
                    return EnumTypePropriete.Volume;
                case EnumTypePropriete4_1._:
                default:
                    return EnumTypePropriete._;
            }
        }

        public static EnumTypePropriete4_1 GetEnumTypePropriete4_1FromPervalEnumTypePropriete(EnumTypePropriete enumTypePropriete)
        {
            switch (enumTypePropriete)
            {
                case EnumTypePropriete.Bail_a_construction:
                    return EnumTypePropriete4_1.BailAConstruction;
                case EnumTypePropriete.Credit_bail:
                    return EnumTypePropriete4_1.CreditBail;
                case EnumTypePropriete.Bail_emphytheotique:
                    return EnumTypePropriete4_1.BailEmphytheotique;
                // The three undivided-share values (Tiers_indivis, Moitie_indivise, Quart_indivis)
                // have no 4_1 counterpart and become _, so a round trip through
                // GetEnumTypeProprieteFromPervalEnumTypePropriete4_1 returns _ for them.
                case EnumTypePropriete.Tiers_indivis:
                    return EnumTypePropriete4_1._;
                case EnumTypePropriete.Moitie_indivise:
                    return EnumTypePropriete4_1._;
                case EnumTypePropriete.Nue_propriete:
                    return EnumTypePropriete4_1.NuePropriete;
                // Pleine_propriete and _100PctPleinePropriete map to each other in both methods,
                // so this pair survives a round trip.
                case EnumTypePropriete.Pleine_propriete:
                    return EnumTypePropriete4_1._100PctPleinePropriete;
                case EnumTypePropriete.Quart_indivis:
                    return EnumTypePropriete4_1._;
                case EnumTypePropriete.Spacio_temporelle_Multipro:
                    return EnumTypePropriete4_1.SpacioTemporelleMultipro;
                case EnumTypePropriete.Usufruit:
                    return EnumTypePropriete4_1.Usufruit;
                case EnumTypePropriete.Volume:
                    return EnumTypePropriete4_1.Volume;
                // This branch also covers _, which has no explicit case here, unlike the other two
                // methods.
                default:
                    return EnumTypePropriete4_1._;
            }
        }
    }
}
