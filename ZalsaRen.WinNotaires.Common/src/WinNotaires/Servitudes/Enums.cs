/*
 * Enumerations for servitude records. Each NatureServitude member carries a Description text and
 * two four-digit codes in its Servitude and ServitudeVente attributes, held as strings so leading
 * zeros stay. The other enums give their XML text through XmlEnum, which XmlSerializer writes and
 * reads in place of member names, alongside a Description text. Numbering is not always
 * contiguous, so code should go through the members rather than assume a range of values.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes
{
    /// <summary>
    /// Members run 1 to 23 with no zero member, so default(NatureServitude) matches none of them.
    /// With no XmlEnum here, XmlSerializer writes the member name, such as PassageEnclave.
    /// </summary>
    public enum NatureServitude
    {
        [Description("Servitude de passage")]
        [Servitude("0300")]
        [ServitudeVente("0860")]
        Passage = 1,

        [Description("Servitude de canalisations")]
        [Servitude("0310")]
        [ServitudeVente("0862")]
        Canalisation = 2,

        [Description("Servitude de passage et canalisations")]
        [Servitude("0320")]
        [ServitudeVente("0864")]
        PassageCanalisation = 3,

        [Description("Servitude de passage pour cause d'enclave")]
        [Servitude("0330")]
        [ServitudeVente("0866")]
        PassageEnclave = 4,

        [Description("Servitude de passage de divers réseaux")]
        [Servitude("0340")]
        [ServitudeVente("0868")]
        PassageReseaux = 5,

        [Description("Servitude de vue")]
        [Servitude("0350")]
        [ServitudeVente("0870")]
        Vue = 6,

        [Description("Servitude de jour")]
        [Servitude("0360")]
        [ServitudeVente("0872")]
        Jour = 7,

        [Description("Servitude de tour d'échelle")]
        [Servitude("0370")]
        [ServitudeVente("0874")]
        TourEchelle = 8,

        [Description("Servitude de cour commune")]
        [Servitude("0380")]
        [ServitudeVente("0876")]
        CourCommune = 9,

        [Description("Servitude de prospect (obligation de ne pas construire à une certaine distance du fonds dominant)")]
        [Servitude("0390")]
        [ServitudeVente("0880")]
        Prospect = 10,

        [Description("Servitude de non aedificandi (interdit de construire sur le fonds servant)")]
        [Servitude("0400")]
        [ServitudeVente("0890")]
        NonAedificandi = 11,

        [Description("Servitude de non altius tolendi (interdit de construire au dela d'une certaine hauteur)")]
        [Servitude("0410")]
        [ServitudeVente("0892")]
        NonAltiusTolendi = 12,

        [Description("Servitude de jus projiciendi (droit d'avoir un balcon, une saillie, dépassement de toiture sur le fonds servant)")]
        [Servitude("0420")]
        [ServitudeVente("0894")]
        JusProjiciendi = 13,

        [Description("Servitude oneris faciendi (appuyer le dominant sur le fonds servant)")]
        [Servitude("0430")]
        [ServitudeVente("0896")]
        OnerisFaciendi = 14,

        [Description("Servitude d'isolement")]
        [Servitude("0440")]
        [ServitudeVente("0898")]
        Isolement = 15,

        [Description("Servitude d’essartage ou de débroussaillage")]
        [Servitude("0450")]
        [ServitudeVente("0900")]
        EssartageDebroussillage = 16,

        [Description("Servitude de plantation")]
        [Servitude("0460")]
        [ServitudeVente("0902")]
        Plantation = 17,

        [Description("Servitude d'égout des toits")]
        [Servitude("0470")]
        [ServitudeVente("0904")]
        EgoutToits = 18,

        [Description("Servitude de puisage")]
        [Servitude("0480")]
        [ServitudeVente("0906")]
        Puisage = 19,

        [Description("Servitude d'un droit relatif aux eaux de source")]
        [Servitude("0490")]
        [ServitudeVente("0908")]
        DroitEauSource = 20,

        [Description("Servitude d'appui")]
        [Servitude("0500")]
        [ServitudeVente("0910")]
        Appui = 21,

        [Description("Servitude de déversement des eaux pluviales et droits d'arrosages")]
        [Servitude("0510")]
        [ServitudeVente("0912")]
        DeversementEaux = 22,

        /// <summary>
        /// Codes break their step here: Servitude goes from 0510 to 0530 rather than 0520, and
        /// ServitudeVente from 0912 to 0916; ServitudeVente also jumps after 0876 and after 0880.
        /// </summary>
        [Description("Servitude pour l’implantation d’une galerie en tréfonds au profit de Electricité de France")]
        [Servitude("0530")]
        [ServitudeVente("0916")]
        ImplantationGalerie = 23
    }

    /// <summary>
    /// Value 2 is unused, so (TypeDroit)2 matches no member; XML texts differ from member names,
    /// for example DroitFixe is written as "Droit fixe".
    /// </summary>
    public enum TypeDroit
    {
        [Description("TPF")]
        [XmlEnum("TPF")]
        TPF = 0,

        [Description("Droit fixe")]
        [XmlEnum("Droit fixe")]
        DroitFixe = 1,

        [Description("Aucun droit")]
        [XmlEnum("Aucun droit")]
        Aucun = 3
    }

    /// <summary>
    /// Constitution is 0 and so the default value; XML texts equal the member names.
    /// </summary>
    public enum TypeFicheServitude
    {
        [Description("Constitution")]
        [XmlEnum("Constitution")]
        Constitution = 0,

        [Description("Rappel")]
        [XmlEnum("Rappel")]
        Rappel = 1
    }

    /// <summary>
    /// Evaluation and Indemnite carry XmlEnum and Description; Gratuitement and AvecTaxe carry
    /// neither, so XmlSerializer uses their member names and a Description lookup on them finds no
    /// attribute.
    /// </summary>
    public enum TypeMontant
    {
        [Description("Evaluation")]
        [XmlEnum("Evaluation")]
        Evaluation = 0,

        /// <summary>
        /// XML text drops the accent that the Description keeps.
        /// </summary>
        [Description("Indemnité")]
        [XmlEnum("Indemnite")]
        Indemnite = 1,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Gratuitement = 2,
        AvecTaxe = 3
    }

    /// <summary>
    /// PRDI is the only member and is 0, so every default TypeServitude is PRDI; its XML text
    /// matches its name.
    /// </summary>
    public enum TypeServitude
    {
        [Description("Publication réelle diverse")]
        [XmlEnum("PRDI")]
        PRDI = 0
    }
}
