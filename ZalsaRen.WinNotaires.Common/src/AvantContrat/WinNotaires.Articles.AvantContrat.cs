/*
 * Defines the coded values of an avant-contrat: party quality, origin, housing use, format
 * version, processing state and return-flow kind. XmlEnum gives the text XmlSerializer reads and
 * writes in place of the member name, and Description gives a display label. Most AvantContratEtat
 * states also carry Groupe and IconIndex.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Suivi;
using System;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Common.AvantContrat
{
    [Serializable]
    public enum EnumQualite
    {
        /// <summary>
        /// The empty XmlEnum string lets an empty code in XML deserialise to 0 instead of failing.
        /// </summary>
        [Description("Indéterminé")]
        [XmlEnum("")]
        Indetermine = 0,

        [Description("Particulier")]
        [XmlEnum("PA")]
        PA = 1,

        [Description("Entreprise")]
        [XmlEnum("EN")]
        EN = 2,

        [Description("Société Civile Immobilière")]
        [XmlEnum("SC")]
        SC = 3,

        [Description("Administration")]
        [XmlEnum("AD")]
        AD = 4,

        [Description("Secteur Social")]
        [XmlEnum("SO")]
        SO = 5,

        [Description("Marchand de biens")]
        [XmlEnum("PR")]
        PR = 6,

        [Description("SAFER")]
        [XmlEnum("SA")]
        SA = 7
    }

    [Serializable]
    public enum EnumOrigineAvantContrat
    {
        /// <summary>
        /// Value 0 has an empty label and an empty XML code, so an empty code reads back as 0, the
        /// default of an unset field.
        /// </summary>
        [Description("")]
        [XmlEnum("")]
        _ = 0,

        [Description("Agence")]
        [XmlEnum("A")]
        A = 1,

        [Description("Notaire")]
        [XmlEnum("N")]
        N = 2,

        [Description("Autres")]
        [XmlEnum("Z")]
        Z = 3
    }
    [Serializable]
    public enum EnumUsageLogement
    {
        [Description("")]
        [XmlEnum("")]
        _ = 0,

        [Description("Habitation")]
        [XmlEnum("HA")]
        HA = 1,

        [Description("Mixte habitation-professionnel")]
        [XmlEnum("MI")]
        MI = 2,

        [Description("Professionnel")]
        [XmlEnum("PR")]
        PR = 3,

        [Description("Résidence Services")]
        [XmlEnum("RS")]
        RS = 4
    }


    /// <summary>
    /// There is no XmlEnum here, so XML carries the member names. V2010 takes the number 2010
    /// itself.
    /// </summary>
    public enum AvantContratVersion
    {
        [Description("")]
        Indeterminee = 0,
        [Description("2010")]
        V2010 = 2010
    }

    /// <summary>
    /// Every value from 0 to 11 is explicit, so stored integers stay stable. EnCoursDePreparation
    /// is 0, the default of an unset state.
    /// </summary>
    public enum AvantContratEtat
    {
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 0,

        [Groupe("Validé")]
        [Description("Validé")]
        [XmlEnum("Validé")]
        [IconIndex(62)]
        Valide = 1,

        /// <summary>
        /// Only EnCoursDePreparation (Affiche) and EnvoyeEnCoursDeTraitement (DateHeure1) carry
        /// ColonneSuivi.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Envoyé – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(28)]
        EnvoyeEnCoursDeTraitement = 2,

        [Groupe("Envoyé")]
        [Description("Demande de renseignements complémentaires")]
        [XmlEnum("Demande de renseignements complémentaires")]
        [IconIndex(60)]
        DemandeDeRenseignementsComplementaire = 3,

        /// <summary>
        /// Negatif serialises as Refusé and Integre as Accepté, so the XML text differs from the
        /// member name.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Refusé")]
        [XmlEnum("Refusé")]
        [IconIndex(61)]
        Negatif = 4,

        [Groupe("Envoyé")]
        [Description("Envoyé – Accepté")]
        [XmlEnum("Accepté")]
        [IconIndex(62)]
        Integre = 5,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Envoye = 6,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("En attente d'édition"), Description("En attente d'édition"), XmlEnum("En attente d'édition"), IconIndex(28)] EnAttenteEdition = 7,
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 8,
        [Groupe("Envoyé"), Description("Workflow soldé"), XmlEnum("Workflow soldé"), IconIndex(62)] SoldeWorkFlow = 9,
        [Groupe("Envoyé"), Description("Erreur"), XmlEnum("Erreur"), IconIndex(61)] Erreur = 10,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Groupe("A envoyer"), Description("Dossier A signer"), XmlEnum("Dossier A signer"), IconIndex(28)] DossierASigner = 11
    };

    /// <summary>
    /// The underscore codes sit in Description, not XmlEnum, so XmlSerializer still writes member
    /// names. Indetermine has no Description.
    /// </summary>
    public enum AvantContratFluxRetourType
    { 
        Indetermine = 0,
        [Description("demande_renseignements_complementaires")]
        DemandeDeRenseignementsComplementaires = 1,
        [Description("avis_traitement_negatif")]
        Negatif = 2,
        [Description("accuse_reception_integration")]
        Integration = 3      
    }
}
