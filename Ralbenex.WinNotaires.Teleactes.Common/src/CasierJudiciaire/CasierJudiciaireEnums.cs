/*
 * Enums for criminal record exchanges: the schema version, technical rejection reasons, kinds of
 * returned exchange and the sex code. XmlSerializer reads and writes each member through its
 * XmlEnum name or, when there is none, through the member name itself, while the Description
 * attribute holds a label for display. Numeric values matter where replies carry numbers, since a
 * received code is cast straight to ListeRejetTechniqueCasier. The file holds no methods and no
 * shared state.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire
{
	/// <summary>
	/// XML value and display label are both "V1".
	/// </summary>
	public enum EnumVersionCasier
	{
		/// <summary>
		/// V1 is the only member and has value 0, so an unset field of this type already holds V1.
		/// </summary>
		[XmlEnum(Name = "V1")]
		[Description("V1")]
		V1
	}

    /// <summary>
    /// Technical rejection reasons in criminal record replies. The numeric values are explicit and
    /// out of order, so casting a received number maps to the matching reason. The XML text comes
    /// from each Name, not from the member name.
    /// </summary>
    public enum ListeRejetTechniqueCasier
    {
        /// <summary>
        /// Only some Names carry the numeric prefix. Deserialization matches the text exactly, so a
        /// Name must stay as received.
        /// </summary>
        [Description("Enregistrement de type inconnu")]
        [XmlEnum(Name = "92 – enregistrement de type inconnu")]
        enregistrement_de_type_inconnu = 92,

        /// <summary>
        /// The member value equals the Name prefix, so casting 1 gives this member. The prefix
        /// keeps two digits with a leading zero, while the member value is the plain number, as
        /// with 3 and 8 below.
        /// </summary>
        [Description("Demandeur obligatoire")]
        [XmlEnum(Name = "01 – demandeur obligatoire")]
        demandeur_obligatoire = 1,

        [Description("Demandeur inconnu")]
        [XmlEnum(Name = "03 – demandeur inconnu")]
        demandeur_inconnu = 3,

        [Description("Demandeur non habilité")]
        [XmlEnum(Name = "08 – demandeur non habilité")]
        demandeur_non_habilite = 8,

        [Description("Motif inexistant")]
        [XmlEnum(Name = "10 – motif inexistant")]
        motif_inexistant = 10,

        [Description("Nom de famille obligatoire")]
        [XmlEnum(Name = "11 – nom de famille obligatoire")]
        nom_de_famille_obligatoire = 11,

        [Description("Nom de famille non alphabétique")]
        [XmlEnum(Name = "12 – nom de famille non alphabétique")]
        nom_de_famille_non_alphabetique = 12,

        [Description("Prénom obligatoire")]
        [XmlEnum(Name = "13 – prénom obligatoire")]
        prenom_obligatoire = 13,

        [Description("Prénom non alphabétique")]
        [XmlEnum(Name = "14 – prénom non alphabétique")]
        prenom_non_alphabetique = 14,

        [Description("Jour de naissance obligatoire")]
        [XmlEnum(Name = "15 – jour de naissance obligatoire")]
        jour_de_naissance_obligatoire = 15,

        /// <summary>
        /// From here on, the Name holds the label without a numeric prefix.
        /// </summary>
        [Description("Mois de naissance obligatoire")]
        [XmlEnum(Name = "Mois de naissance obligatoire")]
        mois_de_naissance_obligatoire = 16,

        [Description("Format jour de naissance")]
        [XmlEnum(Name = "Format jour de naissance")]
        format_jour_de_naissance = 17,

        [Description("Format mois de naissance")]
        [XmlEnum(Name = "Format mois de naissance")]
        format_mois_de_naissance = 18,

        [Description("Format année de naissance")]
        [XmlEnum(Name = "Format année de naissance")]
        format_annee_de_naissance = 19,

        /// <summary>
        /// From here the declaration order no longer follows the numbers: 60 is followed by 33, 63
        /// and 40. Any lookup must go by value, not by position in the list.
        /// </summary>
        [Description("Motif non renseigné")]
        [XmlEnum(Name = "Motif non renseigné")]
        motif_non_renseigne = 60,

        [Description("Nom d'usage non alphabétique")]
        [XmlEnum(Name = "Nom d'usage non alphabétique")]
        Nom_d_usage_non_alphabetique = 33,

        [Description("Année de naissance obligatoire")]
        [XmlEnum(Name = "Année de naissance obligatoire")]
        annee_de_naissance_obligatoire = 63,

        /// <summary>
        /// Values 40 and 41 share a label, and only the XML text sets them apart. Reading "Format
        /// date de naissance" yields 40, and the same text ending in (41) yields 41.
        /// </summary>
        [Description("Format date de naissance")]
        [XmlEnum(Name = "Format date de naissance")]
        format_date_de_naissance = 40,

        [Description("Format date de naissance")]
        [XmlEnum(Name = "Format date de naissance (41)")]
        format_date_de_naissance1 = 41,

        /// <summary>
        /// Casting 25 gives this member. A number absent from the list, such as 2, still casts
        /// without error, but it matches no named member and has no XML name.
        /// </summary>
        [Description("Date de naissance postérieure à la date du jour")]
        [XmlEnum(Name = "Date de naissance postérieure à la date du jour")]
        date_de_naissance_posterieure_a_la_date_du_jour = 25,

        [Description("Caractères non autorisés")]
        [XmlEnum(Name = "Caractères non autorisés")]
        caracteres_non_autorises = 96,

        /// <summary>
        /// Values 34, 35 and 37 cover INSEE code checks, and 36, 38 and 43 cover country code
        /// checks. Each value is unique, so a cast lands on exactly one member.
        /// </summary>
        [Description("Code INSEE naissance inconnu")]
        [XmlEnum(Name = "Code INSEE naissance inconnu")]
        code_INSEE_naissance_inconnu = 34,

        [Description("Code INSEE naissance interdit")]
        [XmlEnum(Name = "Code INSEE naissance interdit")]
        code_INSEE_naissance_interdit = 35,

        [Description("Code INSEE et code pays exclusifs")]
        [XmlEnum(Name = "Code INSEE et code pays exclusifs")]
        code_INSEE_et_code_pays_exclusifs = 37,

        [Description("Ville étrangère non alphabétique")]
        [XmlEnum(Name = "Ville étrangère non alphabétique")]
        ville_etrangere_non_alphabetique = 22,

        [Description("Longueur enregistrement erroné")]
        [XmlEnum(Name = "Longueur enregistrement erroné")]
        longueur_enregistrement_errone = 97,

        [Description("Code pays ou code INSEE obligatoire")]
        [XmlEnum(Name = "Code pays ou code INSEE obligatoire")]
        code_pays_ou_code_INSEE_obligatoire = 36,

        [Description("Code pays inconnu")]
        [XmlEnum(Name = "Code pays inconnu")]
        code_pays_inconnu = 38,

        [Description("Code pays interdit")]
        [XmlEnum(Name = "Code pays interdit")]
        code_pays_interdit = 43,

        [Description("Sexe obligatoire")]
        [XmlEnum(Name = "Sexe obligatoire")]
        sexe_obligatoire = 64,

        [Description("Sexe M ou F")]
        [XmlEnum(Name = "Sexe M ou F")]
        sexe_M_ou_F = 20,

        [Description("Nom du père non alphabétique")]
        [XmlEnum(Name = "Nom du père non alphabétique")]
        nom_du_pere_non_alphabetique = 49,

        [Description("Prénom(s) du père non alphabétique")]
        [XmlEnum(Name = "Prénom(s) du père non alphabétique")]
        prenoms_du_pere_non_alphabetique = 50,

        [Description("Nom de la mère non alphabétique")]
        [XmlEnum(Name = "Nom de la mère non alphabétique")]
        nom_de_la_mere_non_alphabetique = 51,

        /// <summary>
        /// Unlike the other members, this Name and label begin in lower case. Since matching is
        /// exact, the text must keep that case.
        /// </summary>
        [Description("prénom(s) de la mère non alphabétique")]
        [XmlEnum(Name = "prénom(s) de la mère non alphabétique")]
        prenoms_de_la_mere_non_alphabetique = 52
    }

    /// <summary>
    /// Kinds of returned criminal record exchanges. Indetermine is value 0 and is therefore the
    /// default for an unset field.
    /// </summary>
    public enum TypeFluxRetourCasier
    {
        Indetermine,
        /// <summary>
        /// These members carry no XmlEnum attributes, so the XML text is the member name itself.
        /// Values follow declaration order, 1 to 6, and inserting a member shifts every later
        /// number.
        /// </summary>
        CJN_REPONSE_B2_AUCUNE_CONDAMNATION,
        CJN_REPONSE_B2_COURRIER_CONDAMNATION,
        CJN_REJET_B2_FONCTIONNEL,
        CJN_REJET_B2_TECHNIQUE,
        CJN_TECH_SAT_MAJ_ETAT_DEMANDE,
        CJN_TECH_DEMANDE_B2_SUPPRESSION,
    }

    /// <summary>
    /// Serialized under the named XML type in the 2015 criminal record namespace. The values are
    /// written as "M" and "F".
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "typeCjn-Sexe", Namespace = "http://cjn.real.not/2015/XMLSchema")]
    public enum typeCjnSexe
    {
        /// <summary>
        /// M is value 0, so an unset field of this type holds M. The label Masculin is for display
        /// only, and XML receives the member name M.
        /// </summary>
        [Description("Masculin")]
        M,

        [Description("Féminin")]
        F,
    }

}
