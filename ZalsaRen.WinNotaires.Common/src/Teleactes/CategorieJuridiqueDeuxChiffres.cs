/*
 * Defines the two-digit legal category codes as an enum whose members carry both a display label
 * through DescriptionAttribute and an XML token through XmlEnumAttribute. XmlSerializer reads and
 * writes a member as its XmlEnum string, so "54" in XML maps to _54, while Description gives the
 * text shown to users. The underlying integers are only a running index and are unrelated to the
 * codes themselves.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Enumération des codes catégorie juridique à deux chiffres (aggrégation des codes à quatre chiffres)
    /// </summary>
    [Serializable]
    public enum CategorieJuridiqueDeuxChiffres
    {
        /// <summary>
        /// Member 0 is the enum's default, so a field of this type that is never assigned holds
        /// this member and is written with this XmlEnum value rather than a category code.
        /// </summary>
        [Description("")]
        [XmlEnum("")]
        _ = 0,

        /// <summary>
        /// From here on, each member's integer is its position in the list, starting at 1, not its
        /// code: _11 is 1, and the code only appears in the XmlEnum and Description strings.
        /// </summary>
        [Description("11 - Artisan Commerçant")]
        [XmlEnum("11")]
        _11 = 1,

        [Description("12 - Commerçant")]
        [XmlEnum("12")]
        _12 = 2,

        [Description("13 - Artisan")]
        [XmlEnum("13")]
        _13 = 3,

        [Description("14 - Officier public ou ministériel")]
        [XmlEnum("14")]
        _14 = 4,

        [Description("15 - Profession libérale")]
        [XmlEnum("15")]
        _15 = 5,

        [Description("16 - Exploitant agricole")]
        [XmlEnum("16")]
        _16 = 6,

        [Description("17 - Agent commercial")]
        [XmlEnum("17")]
        _17 = 7,

        [Description("18 - Associé Gérant de société")]
        [XmlEnum("18")]
        _18 = 8,

        [Description("19 - (Autre) personne physique")]
        [XmlEnum("19")]
        _19 = 9,

        /// <summary>
        /// The codes skip numbers (23 is followed by 27, then 29, 31), but the integers stay
        /// consecutive: _23 is 12 and _27 is 13. A new code placed between existing ones needs a
        /// fresh integer rather than shifting the ones after it, because any stored integer would
        /// otherwise point at a different category.
        /// </summary>
        [Description("21 - Indivision")]
        [XmlEnum("21")]
        _21 = 10,

        [Description("22 - Société créée de fait")]
        [XmlEnum("22")]
        _22 = 11,

        [Description("23 - Société en participation")]
        [XmlEnum("23")]
        _23 = 12,

        [Description("27 - Paroisse hors zone concordataire")]
        [XmlEnum("27")]
        _27 = 13,

        [Description("29 - Autre groupement de droit privé non doté de la   personnalité morale")]
        [XmlEnum("29")]
        _29 = 14,

        [Description("31 - Personne morale de droit étranger,  immatriculée au RCS (registre du  commerce et des sociétés)")]
        [XmlEnum("31")]
        _31 = 15,

        [Description("32 - Personne morale de droit étranger, non immatriculée au RCS")]
        [XmlEnum("32")]
        _32 = 16,

        [Description("41 - Établissement public ou régie à caractère industriel ou commercial")]
        [XmlEnum("41")]
        _41 = 17,

        [Description("51 - Société coopérative commerciale particulière")]
        [XmlEnum("51")]
        _51 = 18,

        [Description("52 - Société en nom collectif")]
        [XmlEnum("52")]
        _52 = 19,

        [Description("53 - Société en commandite")]
        [XmlEnum("53")]
        _53 = 20,

        /// <summary>
        /// Casting gives the index, not the code: (int)CategorieJuridiqueDeuxChiffres._54 is 21,
        /// while XML serialization writes "54".
        /// </summary>
        [Description("54 - Société à responsabilité limité (SARL)")]
        [XmlEnum("54")]
        _54 = 21,

        [Description("55 - Société anonyme à conseil d'administration")]
        [XmlEnum("55")]
        _55 = 22,

        [Description("56 - Société anonyme à directoire")]
        [XmlEnum("56")]
        _56 = 23,

        [Description("57 - Société par actions simplifiée")]
        [XmlEnum("57")]
        _57 = 24,

        [Description("61 - Caisse d'épargne et de prévoyance")]
        [XmlEnum("61")]
        _61 = 25,

        [Description("62 - Groupement d'intérêt économique")]
        [XmlEnum("62")]
        _62 = 26,

        [Description("63 - Société coopérative agricole")]
        [XmlEnum("63")]
        _63 = 27,

        [Description("64 - Société non commerciale d'assurances")]
        [XmlEnum("64")]
        _64 = 28,

        [Description("65 - Société civile")]
        [XmlEnum("65")]
        _65 = 29,

        [Description("69 - Autres personnes de droit privé inscrites au registre du commerce et des sociétés")]
        [XmlEnum("69")]
        _69 = 30,

        [Description("71 - Administration de l'état")]
        [XmlEnum("71")]
        _71 = 31,

        [Description("72 - Collectivité territoriale")]
        [XmlEnum("72")]
        _72 = 32,

        [Description("73 - Etablissement public administratif")]
        [XmlEnum("73")]
        _73 = 33,

        [Description("74 - Autre personne morale de droit public administratif")]
        [XmlEnum("74")]
        _74 = 34,

        [Description("81 - Organisme gérant un régime de protection social à adhésion obligatoire")]
        [XmlEnum("81")]
        _81 = 35,

        [Description("82 - Organisme mutualiste")]
        [XmlEnum("82")]
        _82 = 36,

        [Description("83 - Comité d'entreprise")]
        [XmlEnum("83")]
        _83 = 37,

        [Description("84 - Organisme professionnel")]
        [XmlEnum("84")]
        _84 = 38,

        [Description("85 - Organisme de retraite à adhésion non obligatoire")]
        [XmlEnum("85")]
        _85 = 39,

        [Description("91 - Syndicat de propriétaires")]
        [XmlEnum("91")]
        _91 = 40,

        [Description("92 - Association loi 1901 ou assimilé")]
        [XmlEnum("92")]
        _92 = 41,

        [Description("93 - Fondation")]
        [XmlEnum("93")]
        _93 = 42,

        /// <summary>
        /// _99 is the last member and has the highest integer, 43. XmlSerializer rejects an XML
        /// value that matches no XmlEnum string, so an incoming code missing from this list makes
        /// deserialization fail.
        /// </summary>
        [Description("99 - Autre personne morale de droit privé")]
        [XmlEnum("99")]
        _99 = 43,
    }
}
