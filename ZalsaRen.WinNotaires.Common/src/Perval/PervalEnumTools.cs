/*
 * Translates values of other enums of the program into the enums of the Perval format, one switch
 * per conversion, and reads the year bounds of a construction period from its description. Every
 * switch sends unlisted inputs to the target's empty member _, except the land type conversion,
 * which returns null for null and Drainees for anything it does not list. Inside this namespace,
 * unqualified EnumUsageLogement names the Perval type, so the AvantContrat one is written out in
 * full. The methods keep no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace ZalsaRen.WinNotaires.Common.Perval
{
    public class PervalEnumTools
    {
        /// <summary>
        /// Acquisition and AcquisitionEtConstruction both give Acquisition, and DonationPartage
        /// gives Donation_Legs. The two rectifying acts share the default branch, so they yield _
        /// like an unset value.
        /// </summary>
        public static EnumTypeMutationPrecedente GetPervalEnumTypeMutationPrecedenteFromWinnotTypeActeEffetRelatif(TypeActeEffetRelatif typeActeEffetRelatif)
        {
            switch (typeActeEffetRelatif)
            {
                case TypeActeEffetRelatif.Acquisition:
                case TypeActeEffetRelatif.AcquisitionEtConstruction:
                    return EnumTypeMutationPrecedente.Acquisition;
                case TypeActeEffetRelatif.Echange:
                    return EnumTypeMutationPrecedente.Echange;
                case TypeActeEffetRelatif.Licitation:
                    return EnumTypeMutationPrecedente.Licitation;
                case TypeActeEffetRelatif.Succession:
                    return EnumTypeMutationPrecedente.Succession;
                case TypeActeEffetRelatif.DonationPartage:
                    return EnumTypeMutationPrecedente.Donation_Legs;
                case TypeActeEffetRelatif._:
                case TypeActeEffetRelatif.AttestationRectificative:
                case TypeActeEffetRelatif.ActeRectificatif:
                default:
                    return EnumTypeMutationPrecedente._;
            }
        }

        /// <summary>
        /// La méthode retourne une liste des années d'épogue à partir du champ de l'enumerator EnumEpoqueConstruction.DescriptionEnum.
        /// par exemple GetYearBoundsFromEpoque(EnumEpoqueConstruction._0000_1849) retournera {0000, 1849}.
        /// Une borne qui n'est pas un nombre est retournée à 0.
        /// </summary>
        public static IEnumerable<int> GetYearBoundsFromEpoque(EnumEpoqueConstruction enumEpoqueConstruction)
        {
            // As an iterator, the method runs nothing until its result is enumerated, and it
            // fetches the description again on each enumeration. For _1850_1913 the text "1850 /
            // 1913" splits into "1850 " and " 1913", and int.TryParse accepts the surrounding
            // spaces, giving 1850 then 1913.
            var splitBounds = EnumTools.GetDescriptionOfEnum(enumEpoqueConstruction).Split('/');

            int firstYear;
            // When the text has no '/', as with "inconnu", Split returns one element, so both
            // First and Last read it and both bounds come out 0. A failed parse leaves the out
            // value at 0 without throwing, so two numbers are yielded for any description text.
            int.TryParse(splitBounds.FirstOrDefault(), out firstYear);
            yield return firstYear;

            int lastYear;
            int.TryParse(splitBounds.LastOrDefault(), out lastYear);
            yield return lastYear;
        }

        /// <summary>
        /// A gives Professionnel and N gives Notaire. Z and _ stay distinct, giving Inconnu and _
        /// respectively.
        /// </summary>
        public static EnumTypeNegociation GetPervalTypeNegociationFromTacEnumOrigineAvantContrat(AvantContrat.EnumOrigineAvantContrat enumOrigineAvantContrat)
        {
            switch (enumOrigineAvantContrat)
            {
                case AvantContrat.EnumOrigineAvantContrat.A:
                    return EnumTypeNegociation.Professionnel;
                case AvantContrat.EnumOrigineAvantContrat.N:
                    return EnumTypeNegociation.Notaire;
                case AvantContrat.EnumOrigineAvantContrat.Z:
                    return EnumTypeNegociation.Inconnu;
                case AvantContrat.EnumOrigineAvantContrat._:
                default:
                    return EnumTypeNegociation._;
            }
        }

        /// <summary>
        /// Reverses AvantContratEnumTools.GetEnumUsageLogementFromPervalEnumUsageLogement. A round
        /// trip through both methods returns the starting value for the four usages and for _, for
        /// example Habitation to HA and back.
        /// </summary>
        public static EnumUsageLogement GetPervalTypeUsageAppartMaisonFromEnumUsageLogement(ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement usage)
        {
            switch (usage)
            {
                case ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement.HA:
                    return EnumUsageLogement.Habitation;
                case ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement.MI:
                    return EnumUsageLogement.MixteHabitationProfessionnel;
                case ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement.PR:
                    return EnumUsageLogement.Professionnel;
                case ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement.RS:
                    return EnumUsageLogement.ResidenceServices;
                case ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement._:
                default:
                    return EnumUsageLogement._;
            }
        }
        /// <summary>
        /// VignesSansBatiment and TerresSansBatiment both give TerresSansBatiment, so that
        /// distinction is lost and the mapping cannot be inverted. GrandeProprieteViticole becomes
        /// GrandeProprieteAgricole.
        /// </summary>
        public static EnumTypeBienAgricole GetPervalEnumTypeBienAgricoleFromEnumTypeBienViticole(EnumTypeBienViticole type)
        {
            switch (type)
            {
                case EnumTypeBienViticole.BatimentSansTerre:
                    return EnumTypeBienAgricole.BatimentSansTerre;
                case EnumTypeBienViticole.DomaineTerresBatiments:
                    return EnumTypeBienAgricole.DomaineTerresEtBatiments;
                case EnumTypeBienViticole.GrandeProprieteViticole:
                    return EnumTypeBienAgricole.GrandeProprieteAgricole;
                case EnumTypeBienViticole.TerresSansBatiment:
                    return EnumTypeBienAgricole.TerresSansBatiment;
                case EnumTypeBienViticole.VignesSansBatiment:
                    return EnumTypeBienAgricole.TerresSansBatiment;
                case EnumTypeBienViticole._:
                default:
                    return EnumTypeBienAgricole._;
            }
        }

        /// <summary>
        /// The four codes VENT, VHAB, VIMR and VEFA map to spelled-out members; _ and any other
        /// code give _.
        /// </summary>
        public static EnumNatureFormaliteDepotActe GetEnumNatureFormaliteDepotActeFromNatureFormaliteDepotActe(NatureFormaliteDepotActe natureFormaliteDepotActe)
        {
            switch (natureFormaliteDepotActe)
            {
                case NatureFormaliteDepotActe.VENT:
                    return EnumNatureFormaliteDepotActe.Vente;
                case NatureFormaliteDepotActe.VHAB:
                    return EnumNatureFormaliteDepotActe.VenteDImmeubleDHabitation;
                case NatureFormaliteDepotActe.VIMR:
                    return EnumNatureFormaliteDepotActe.VenteDImmeubleRural;
                case NatureFormaliteDepotActe.VEFA:
                    return EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement;
                case NatureFormaliteDepotActe._:
                default:
                    return EnumNatureFormaliteDepotActe._;
            }
        }

        /// <summary>
        /// A null input returns null before the switch, so only a missing value stays null. A
        /// non-null value that no case names falls to default together with drainees and gives
        /// Drainees, never null. Source names lose their underscores, so points_d_eau becomes
        /// PointsDeau.
        /// </summary>
        public static EnumTypeTerres4_1? GetEnumTypeTerres4_1FromEnumTypeTerres(EnumTypeTerres? enumTypeTerres)
        {
            if (enumTypeTerres == null)
                return null;
            switch (enumTypeTerres)
            {
                case EnumTypeTerres.etang:
                    return EnumTypeTerres4_1.Etang;
                case EnumTypeTerres.friches:
                    return EnumTypeTerres4_1.Friches;
                case EnumTypeTerres.inondables:
                    return EnumTypeTerres4_1.Inondables;
                case EnumTypeTerres.irrigables:
                    return EnumTypeTerres4_1.Irrigables;
                case EnumTypeTerres.jacheres:
                    return EnumTypeTerres4_1.Jacheres;
                case EnumTypeTerres.labourables:
                    return EnumTypeTerres4_1.Labourables;
                case EnumTypeTerres.landes:
                    return EnumTypeTerres4_1.Landes;
                case EnumTypeTerres.marais:
                    return EnumTypeTerres4_1.Marais;
                case EnumTypeTerres.prairies:
                    return EnumTypeTerres4_1.Prairies;
                case EnumTypeTerres.polyculture:
                    return EnumTypeTerres4_1.Polyculture;
                case EnumTypeTerres.points_d_eau:
                    return EnumTypeTerres4_1.PointsDeau;
                case EnumTypeTerres.specialisation:
                    return EnumTypeTerres4_1.Specialisation;
                case EnumTypeTerres.drainees:
                default:
                    return EnumTypeTerres4_1.Drainees;
            }
        }

        /// <summary>
        /// The eight named 2008 values map one to one, with no two sharing a target. For example,
        /// Sans_activite_professionnelle gives AutreSansActivite, and _ or any other value gives _.
        /// </summary>
        public static EnumProfession4_1 GetEnumProfession4_1FromEnumProfession2008(EnumProfession2008 enumProfession2008)
        {
            switch (enumProfession2008)
            {
                case EnumProfession2008.Agriculteur:
                    return EnumProfession4_1.AgriculteurExploitant;
                case EnumProfession2008.Artisan_commerçant_Chef_d_entreprise:
                    return EnumProfession4_1.Artisan;
                case EnumProfession2008.Cadre_et_profession_liberale:
                    return EnumProfession4_1.ProfessionLiberale;
                case EnumProfession2008.Technicien_et_profession_intermediaire:
                    return EnumProfession4_1.Technicien;
                case EnumProfession2008.Employe:
                    return EnumProfession4_1.Employe;
                case EnumProfession2008.Ouvrier:
                    return EnumProfession4_1.Ouvrier;
                case EnumProfession2008.Retraite:
                    return EnumProfession4_1.Retraite;
                case EnumProfession2008.Sans_activite_professionnelle:
                    return EnumProfession4_1.AutreSansActivite;
                case EnumProfession2008._:
                default:
                    return EnumProfession4_1._;
            }
        }

        /// <summary>
        /// Six named qualities map one to one with their underscores dropped, for example
        /// Autre_Entreprise to AutreEntreprise. _ and any other value give _.
        /// </summary>
        public static EnumQualitePartieMorale GetEnumQualitePartieMoraleFromQualitePersonne(QualitePersonne qualitePersonne)
        {
            switch (qualitePersonne)
            {
                case QualitePersonne.Administration:
                    return EnumQualitePartieMorale.Administration;
                case QualitePersonne.Autre_Entreprise:
                    return EnumQualitePartieMorale.AutreEntreprise;
                case QualitePersonne.Professionnel_de_l_immobilier:
                    return EnumQualitePartieMorale.ProfessionnelDeLImmobilier;
                case QualitePersonne.SAFER:
                    return EnumQualitePartieMorale.SAFER;
                case QualitePersonne.Secteur_Social:
                    return EnumQualitePartieMorale.SecteurSocial;
                case QualitePersonne.Societe_Civile_Immobiliere:
                    return EnumQualitePartieMorale.SocieteCivileImmobiliere;
                case QualitePersonne._:
                default:
                    return EnumQualitePartieMorale._;
            }
        }

        public static EnumTypeVoie GetEnumTypeVoieFromTypeVoieWinnot(TypeVoie typeVoie)
        {
            return EnumTypeVoie._;
        }
    }
}
