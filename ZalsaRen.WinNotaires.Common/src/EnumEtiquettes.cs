/*
 * Declares coded values for energy and climate labels, construction periods, street number
 * suffixes, guarantee causes, inscription natures and the Perval or bien destination. XmlEnum
 * fixes the text XmlSerializer writes and reads. Description holds a text that
 * PervalEnumTools.GetYearBoundsFromEpoque splits on '/'. ChoixFormulaireAttribute attaches a form
 * choice to each value. Five of the enums start with @_ carrying XmlEnum "", so a field left at
 * its default 0 serializes as an empty string.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Ralbenex.Common;

namespace ZalsaRen.WinNotaires.Common
{
    /// <summary>
    /// Declaration des énumérations de la classe Etiquetttes.cs
    /// </summary>

    #region ENUMS
    [Serializable()]
    public enum EnumEtiquetteClimat
    {
        /// <summary>
        /// Being first, it takes the value 0, which is what an unset field holds.
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        @_,
        /// <summary>
        /// The Choix numbers do not follow letter order (A is Choix1, B is Choix7, G is Choix2), so
        /// a form choice cannot be computed from the enum's position.
        /// </summary>
        [XmlEnum(Name = "A")]
        [Description("A (inférieur à 5)")]
        [ChoixFormulaireAttribute("Choix1")]
        A,
        [XmlEnum(Name = "B")]
        [Description("B (De 6 à 10)")]
        [ChoixFormulaireAttribute("Choix7")]
        B,
        [XmlEnum(Name = "C")]
        [Description("C (De 11 à 20)")]
        [ChoixFormulaireAttribute("Choix6")]
        C,
        [XmlEnum(Name = "D")]
        [Description("D (De 21 à 35)")]
        [ChoixFormulaireAttribute("Choix5")]
        D,
        [XmlEnum(Name = "E")]
        [Description("E (De 36 à 55)")]
        [ChoixFormulaireAttribute("Choix4")]
        E,
        [XmlEnum(Name = "F")]
        [Description("F (De 56 à 80)")]
        [ChoixFormulaireAttribute("Choix3")]
        F,
        [XmlEnum(Name = "G")]
        [Description("G (supérieur à 80)")]
        [ChoixFormulaireAttribute("Choix2")]
        G,

        /// <summary>
        /// Z, value 8, stands for an unknown label and is distinct from _, which means no value at
        /// all.
        /// </summary>
        [XmlEnum(Name = "Z")]
        [Description("Inconnu")]
        Z
    }
    [Serializable()]
    public enum EnumEtiquetteClimatLocalActivite
    {
        /// <summary>
        /// Uses the same letters and Choix numbers as EnumEtiquetteClimat up to F. Here G covers
        /// only 81 to 110 instead of everything above 80, and H (Choix9) and I (Choix8) extend the
        /// scale. Two members with the same letter therefore do not always describe the same range.
        /// </summary>
        [XmlEnum(Name = "")]
        [Description("")]
        @_,
        [XmlEnum(Name = "A")]
        [Description("A (inférieur à 5)")]
        [ChoixFormulaireAttribute("Choix1")]
        A,
        [XmlEnum(Name = "B")]
        [Description("B (De 6 à 10)")]
        [ChoixFormulaireAttribute("Choix7")]
        B,
        [XmlEnum(Name = "C")]
        [Description("C (De 11 à 20)")]
        [ChoixFormulaireAttribute("Choix6")]
        C,
        [XmlEnum(Name = "D")]
        [Description("D (De 21 à 35)")]
        [ChoixFormulaireAttribute("Choix5")]
        D,
        [XmlEnum(Name = "E")]
        [Description("E (De 36 à 55)")]
        [ChoixFormulaireAttribute("Choix4")]
        E,
        [XmlEnum(Name = "F")]
        [Description("F (De 56 à 80)")]
        [ChoixFormulaireAttribute("Choix3")]
        F,
        [XmlEnum(Name = "G")]
        [Description("G (De 81 à 110)")]
        [ChoixFormulaireAttribute("Choix2")]
        G,
        [XmlEnum(Name = "H")]
        [Description("H (De 111 à 145)")]
        [ChoixFormulaireAttribute("Choix9")]
        H,
        [XmlEnum(Name = "I")]
        [Description("I (supérieur à 145)")]
        [ChoixFormulaireAttribute("Choix8")]
        I,

        /// <summary>
        /// Z is 10 here but 8 in EnumEtiquetteClimat, so casting the number between the two enums
        /// would turn Z into H.
        /// </summary>
        [XmlEnum(Name = "Z")]
        [Description("Inconnu")]
        Z
    }
    [Serializable()]
    public enum EnumEtiquetteEnergie
    {
        [XmlEnum(Name = "")]
        [Description("")]
        @_,
        [XmlEnum(Name = "A")]
        [Description("A (inférieur à 50)")]
        [ChoixFormulaireAttribute("Choix1")]
        A,
        [XmlEnum(Name = "B")]
        [Description("B (De 51 à 90)")]
        [ChoixFormulaireAttribute("Choix7")]
        B,
        [XmlEnum(Name = "C")]
        [Description("C (De 91 à 150)")]
        [ChoixFormulaireAttribute("Choix6")]
        C,
        [XmlEnum(Name = "D")]
        [Description("D (De 151 à 230)")]
        [ChoixFormulaireAttribute("Choix5")]
        D,
        [XmlEnum(Name = "E")]
        [Description("E (De 231 à 330)")]
        [ChoixFormulaireAttribute("Choix4")]
        E,
        [XmlEnum(Name = "F")]
        [Description("F (De 331 à 450)")]
        [ChoixFormulaireAttribute("Choix3")]
        F,
        [XmlEnum(Name = "G")]
        [Description("G (supérieur à 450)")]
        [ChoixFormulaireAttribute("Choix2")]
        G,

        [XmlEnum(Name = "Z")]
        [Description("Inconnu")]
        Z
    }
    [Serializable()]
    public enum EnumEpoqueConstruction
    {
        [XmlEnum(Name = "")]
        [Description("")]
        @_,
        /// <summary>
        /// The XML code is a letter while the member name is the year range. XmlSerializer writes
        /// "A" for _0000_1849, and GetYearBoundsFromEpoque turns its Description "0000 / 1849" into
        /// 0 and 1849.
        /// </summary>
        [XmlEnum(Name = "A")]
        [Description("0000 / 1849")]
        [ChoixFormulaireAttribute("Choix1")]
        _0000_1849,
        [XmlEnum(Name = "B")]
        [Description("1850 / 1913")]
        [ChoixFormulaireAttribute("Choix4")]
        _1850_1913,
        [XmlEnum(Name = "C")]
        [Description("1914 / 1947")]
        [ChoixFormulaireAttribute("Choix7")]
        _1914_1947,
        [XmlEnum(Name = "D")]
        [Description("1948 / 1969")]
        [ChoixFormulaireAttribute("Choix2")]
        _1948_1969,
        [XmlEnum(Name = "E")]
        [Description("1970 / 1980")]
        [ChoixFormulaireAttribute("Choix5")]
        _1970_1980,
        [XmlEnum(Name = "F")]
        [Description("1981 / 1991")]
        [ChoixFormulaireAttribute("Choix8")]
        _1981_1991,
        [XmlEnum(Name = "G")]
        [Description("1992 / 2000")]
        [ChoixFormulaireAttribute("Choix3")]
        _1992_2000,
        [XmlEnum(Name = "H")]
        [Description("2001 / 2010")]
        [ChoixFormulaireAttribute("Choix6")]
        _2001_2010,
        [XmlEnum(Name = "I")]
        [Description("2011 / 2020")]
        [ChoixFormulaireAttribute("Choix9")]
        _2011_2020,

        [XmlEnum(Name = "Z")]
        [Description("inconnu")]
        Inconnu,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Future = 11,
        /// <summary>
        /// Like Future, Passee and the member after it have no XmlEnum, so XmlSerializer writes
        /// their member names as text.
        /// </summary>
        Passee = 12,
        BternaireCalendaire = 13
    }
    [Serializable()]
    public enum EnumComplementNumeroVoie
    {
        [XmlEnum(Name = "")]
        [Description("")]
        @_,
        /// <summary>
        /// XmlSerializer reads only the empty string and the letters B, C, Q, T and Z, rejecting
        /// other text; Z groups every other suffix.
        /// </summary>
        [XmlEnum(Name = "B")]
        [Description("Bis")]
        B,
        [XmlEnum(Name = "C")]
        [Description("Quinquiès")]
        C,
        [XmlEnum(Name = "Q")]
        [Description("Quater")]
        Q,
        [XmlEnum(Name = "T")]
        [Description("Ter")]
        T,
        [XmlEnum(Name = "Z")]
        [Description("Autres")]
        Z
    }
    [Serializable()]
    public enum EnumCauseGarantie
    {
        /// <summary>
        /// Members here have no XmlEnum, so XmlSerializer writes names such as "CAUT", and it
        /// writes the empty member as "_" rather than an empty string.
        /// </summary>
        [Description("")]
        @_,
        [Description("Cautionnement")]
        CAUT,
        [Description("Ouverture de crédit")]
        OUVCRE,
        [Description("Prêt")]
        PRET
    }
    [Serializable()]
    public enum EnumCodeNatureInscription
    {
        /// <summary>
        /// Serializes like EnumCauseGarantie: DEFI, PREN, PROV, and "_" for the empty member.
        /// </summary>
        [Description("")]
        @_,
        [Description("Définitive")]
        DEFI,
        [Description("Prénotée")]
        PREN,
        [Description("Provisoire")]
        PROV
    }

    [Serializable()]
    public enum EnumDestinatairePervalBien
    {
        /// <summary>
        /// Numbering starts at 1 with no zero member, so a field never assigned holds 0, which
        /// matches neither Perval nor Bien.
        /// </summary>
        [Description("perval")]
        Perval = 1,
        [Description("bien")]
        Bien = 2
    }
    #endregion
}
