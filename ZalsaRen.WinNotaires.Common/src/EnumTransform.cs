/*
 * Converts enum values between the Winnot-side enums (NatureBienWinnot, NatureLotRcpWinnot,
 * TypeActeEffetRelatif, SituationMatrimonialeClient) and the Perval enums, and maps a construction
 * year to a Perval period. The using aliases bind EnumTypeBienPerval, EnumTypeMutationPrecedente
 * and EnumSituationMatrimoniale to their Perval namespace versions. Each method is a stateless
 * switch or range test. Most mappings are many-to-one, so converting one way and back often lands
 * on a different member, and values without a case fall to a catch-all member: AutresCas in one
 * method, _ in the others.
 */
using System;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.CloudServerCommon.V2_4_2;
using EnumTypeBienPerval = ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval;
using EnumTypeMutationPrecedente = ZalsaRen.WinNotaires.Common.Perval.EnumTypeMutationPrecedente;
using EnumSituationMatrimoniale = ZalsaRen.WinNotaires.Common.Perval.EnumSituationMatrimoniale;

namespace ZalsaRen.WinNotaires.Common
{
    public class EnumTransform
    {
        /// <summary>
        /// Convertit un type de bien Winnot en type Perval.
        /// </summary>
        /// <param name="natureBienWinnot">Nature de bien Winnot.</param>
        public static EnumTypeBienPerval FromNatureBienWinnotToTypeBienPerval(NatureBienWinnot natureBienWinnot)
        {
            // Several natures collapse onto one Perval type: Garage and Parking both give
            // GarageIndividuel, and ParcelleDeBois, ParcelleDeTerre and TerrainABatir all give
            // TerrainNonAgricole.
            switch (natureBienWinnot)
            {
                case NatureBienWinnot.Garage:
                    return EnumTypeBienPerval.GarageIndividuel;
                case NatureBienWinnot.LocalCommercial:
                    return EnumTypeBienPerval.LocalActivite;
                case NatureBienWinnot.MaisonUsageHabitation:
                    return EnumTypeBienPerval.MaisonIndividuelle;
                case NatureBienWinnot.ParcelleDeBois:
                    return EnumTypeBienPerval.TerrainNonAgricole;
                // ParcelleDeTerre does not survive a round trip: it becomes TerrainNonAgricole
                // here, which FromTypeBienPervalToNatureBienWinnot turns into TerrainABatir.
                case NatureBienWinnot.ParcelleDeTerre:
                    return EnumTypeBienPerval.TerrainNonAgricole;
                case NatureBienWinnot.ParcelleDeVigne:
                    return EnumTypeBienPerval.BienViticole;
                case NatureBienWinnot.Parking:
                    return EnumTypeBienPerval.GarageIndividuel;
                case NatureBienWinnot.TerrainABatir:
                    return EnumTypeBienPerval.TerrainNonAgricole;
                // Unmapped natures, _ included, give AutresCas rather than _, unlike the reverse
                // method and every other method of this class.
                default:
                    return EnumTypeBienPerval.AutresCas;
            }
        }

        /// <summary>
        /// Convertit un type de bien Perval en type Winnot.
        /// </summary>
        /// <param name="typeBienPerval">Type de bien Perval.</param>
        public static NatureBienWinnot FromTypeBienPervalToNatureBienWinnot(EnumTypeBienPerval typeBienPerval)
        {
            // Only six Perval types have a nature. AppartementIndividuel, Annexes, AutresCas and
            // any other value give _, so a nature that went out as AutresCas comes back as _.
            switch (typeBienPerval)
            {
                // No nature produces BienAgricole in FromNatureBienWinnotToTypeBienPerval, so this
                // case only works in this direction.
                case EnumTypeBienPerval.BienAgricole:
                    return NatureBienWinnot.ParcelleDeTerre;
                case EnumTypeBienPerval.BienViticole:
                    return NatureBienWinnot.ParcelleDeVigne;
                case EnumTypeBienPerval.GarageIndividuel:
                    return NatureBienWinnot.Garage;
                case EnumTypeBienPerval.LocalActivite:
                    return NatureBienWinnot.LocalCommercial;
                case EnumTypeBienPerval.MaisonIndividuelle:
                    return NatureBienWinnot.MaisonUsageHabitation;
                case EnumTypeBienPerval.TerrainNonAgricole:
                    return NatureBienWinnot.TerrainABatir;
                default:
                    return NatureBienWinnot._;
            }
        }

        /// <summary>
        /// Convertit un type de bien Perval en type Winnot.
        /// </summary>
        /// <param name="typeBienPerval">Type de bien Perval.</param>
        public static NatureLotRcpWinnot FromTypeBienPervalToNatureLotRcpWinnot(EnumTypeBienPerval typeBienPerval)
        {
            // Only four Perval types have a lot nature. Annexes is always read back as Cave, and
            // every other type, MaisonIndividuelle included, gives _.
            switch (typeBienPerval)
            {
                case EnumTypeBienPerval.AppartementIndividuel:
                    return NatureLotRcpWinnot.Appartement;
                case EnumTypeBienPerval.Annexes:
                    return NatureLotRcpWinnot.Cave;
                case EnumTypeBienPerval.GarageIndividuel:
                    return NatureLotRcpWinnot.Garage;
                case EnumTypeBienPerval.LocalActivite:
                    return NatureLotRcpWinnot.LocalCommercial;
                default:
                    return NatureLotRcpWinnot._;
            }
        }


        /// <summary>
        /// Ten lot natures fold onto four Perval types, so this direction loses detail. For
        /// example, Box goes to GarageIndividuel and FromTypeBienPervalToNatureLotRcpWinnot brings
        /// it back as Garage, while ChambreDeService goes to Annexes and comes back as Cave.
        /// </summary>
        public static EnumTypeBienPerval FromNatureLotRcpWinnotToTypeBienPerval(NatureLotRcpWinnot natureLotRcpWinnot)
        {
            switch (natureLotRcpWinnot)
            {
                case NatureLotRcpWinnot.Appartement:
                    return EnumTypeBienPerval.AppartementIndividuel;
                case NatureLotRcpWinnot.Box:
                    return EnumTypeBienPerval.GarageIndividuel;
                case NatureLotRcpWinnot.Cave:
                    return EnumTypeBienPerval.Annexes;
                case NatureLotRcpWinnot.ChambreDeService:
                    return EnumTypeBienPerval.Annexes;
                case NatureLotRcpWinnot.EmplacementDeParking:
                    return EnumTypeBienPerval.GarageIndividuel;
                case NatureLotRcpWinnot.GrenierNonAmenageable:
                    return EnumTypeBienPerval.Annexes;
                // Unlike GrenierNonAmenageable, which goes to Annexes, this attic kind maps to
                // AppartementIndividuel and so returns as Appartement.
                case NatureLotRcpWinnot.GrenierAmenageable:
                    return EnumTypeBienPerval.AppartementIndividuel;
                case NatureLotRcpWinnot.LocalCommercial:
                    return EnumTypeBienPerval.LocalActivite;
                case NatureLotRcpWinnot.LocalProfessionnel:
                    return EnumTypeBienPerval.LocalActivite;
                case NatureLotRcpWinnot.Parking:
                    return EnumTypeBienPerval.GarageIndividuel;
                // The fallback here is _, not AutresCas as in
                // FromNatureBienWinnotToTypeBienPerval, so an unknown lot and an unknown nature
                // reach Perval as different values.
                default:
                    return EnumTypeBienPerval._;
            }
        }

        /// <summary>
        /// Dissolution, FusionDeSociete and Remembrement have no act type and give _. Donation_Legs
        /// and Partage share DonationPartage, so Partage comes back from
        /// FromTypeActeEffetRelatifToTypeMutationPrecedentePerval as Donation_Legs.
        /// </summary>
        public static TypeActeEffetRelatif FromTypeMutationPrecedentePervalToTypeActeEffetRelatif(EnumTypeMutationPrecedente typeMutationPrecedente)
        {
            switch (typeMutationPrecedente)
            {
                case EnumTypeMutationPrecedente.Acquisition:
                    return TypeActeEffetRelatif.Acquisition;
                case EnumTypeMutationPrecedente.Dissolution:
                    return TypeActeEffetRelatif._;
                case EnumTypeMutationPrecedente.Donation_Legs:
                    return TypeActeEffetRelatif.DonationPartage;
                case EnumTypeMutationPrecedente.Echange:
                    return TypeActeEffetRelatif.Echange;
                case EnumTypeMutationPrecedente.FusionDeSociete:
                    return TypeActeEffetRelatif._;
                case EnumTypeMutationPrecedente.Licitation:
                    return TypeActeEffetRelatif.Licitation;
                case EnumTypeMutationPrecedente.Partage:
                    return TypeActeEffetRelatif.DonationPartage;
                case EnumTypeMutationPrecedente.Remembrement:
                    return TypeActeEffetRelatif._;
                case EnumTypeMutationPrecedente.Succession:
                    return TypeActeEffetRelatif.Succession;
                default:
                    return TypeActeEffetRelatif._;
            }
        }

        public static EnumTypeMutationPrecedente FromTypeActeEffetRelatifToTypeMutationPrecedentePerval(TypeActeEffetRelatif typeActeEffetRelatif)
        {
            switch (typeActeEffetRelatif)
            {
                case TypeActeEffetRelatif.Acquisition:
                    return EnumTypeMutationPrecedente.Acquisition;
                // AcquisitionEtConstruction has no Perval member of its own and is sent as a plain
                // Acquisition.
                case TypeActeEffetRelatif.AcquisitionEtConstruction:
                    return EnumTypeMutationPrecedente.Acquisition;
                case TypeActeEffetRelatif.DonationPartage:
                    return EnumTypeMutationPrecedente.Donation_Legs;
                case TypeActeEffetRelatif.Echange:
                    return EnumTypeMutationPrecedente.Echange;
                case TypeActeEffetRelatif.Licitation:
                    return EnumTypeMutationPrecedente.Licitation;
                case TypeActeEffetRelatif.Succession:
                    return EnumTypeMutationPrecedente.Succession;
                default:
                    return EnumTypeMutationPrecedente._;
            }
        }

        /// <summary>
        /// Four client situations, Separe and VieMaritale included, are reported as Celibataire,
        /// and any value without a case gives _.
        /// </summary>
        public static EnumSituationMatrimoniale FromSituationMatrimonialeClient(SituationMatrimonialeClient situationMatrimonialeClient)
        {
            switch (situationMatrimonialeClient)
            {
                case SituationMatrimonialeClient.CelibataireMajeur:
                case SituationMatrimonialeClient.CelibataireMineur:
                case SituationMatrimonialeClient.Separe:
                case SituationMatrimonialeClient.VieMaritale:
                    return EnumSituationMatrimoniale.Celibataire;
                case SituationMatrimonialeClient.Divorce:
                    return EnumSituationMatrimoniale.Divorce;
                case SituationMatrimonialeClient.Marie:
                    return EnumSituationMatrimoniale.Marie;
                case SituationMatrimonialeClient.PACS:
                    return EnumSituationMatrimoniale.Pacse;
                case SituationMatrimonialeClient.Veuf:
                    return EnumSituationMatrimoniale.Veuf;
                default:
                    return EnumSituationMatrimoniale._;
            }
        }

        /// <summary>
        /// Bands are inclusive at both ends and tested in ascending order: 1913 gives _1850_1913,
        /// while 1914 gives _1914_1947. A year of 0 is accepted and lands in _0000_1849. A negative
        /// year, or any year after 2020 such as 2021, gives _.
        /// </summary>
        public static EnumEpoqueConstruction GetEnumCodeConstructionFromAnneConstruction(int anneeConstruction)
        {
            if (anneeConstruction >= 0 && anneeConstruction <= 1849)
                return EnumEpoqueConstruction._0000_1849;
            else if (anneeConstruction >= 1850 && anneeConstruction <= 1913)
                return EnumEpoqueConstruction._1850_1913;
            else if (anneeConstruction >= 1914 && anneeConstruction <= 1947)
                return EnumEpoqueConstruction._1914_1947;
            else if (anneeConstruction >= 1948 && anneeConstruction <= 1969)
                return EnumEpoqueConstruction._1948_1969;
            else if (anneeConstruction >= 1970 && anneeConstruction <= 1980)
                return EnumEpoqueConstruction._1970_1980;
            else if (anneeConstruction >= 1981 && anneeConstruction <= 1991)
                return EnumEpoqueConstruction._1981_1991;
            else if (anneeConstruction >= 1992 && anneeConstruction <= 2000)
                return EnumEpoqueConstruction._1992_2000;
            else if (anneeConstruction >= 2001 && anneeConstruction <= 2010)
                return EnumEpoqueConstruction._2001_2010;
            else if (anneeConstruction >= 2011 && anneeConstruction <= 2020)
                return EnumEpoqueConstruction._2011_2020;
            else
                return EnumEpoqueConstruction._;
        }
    }
}
