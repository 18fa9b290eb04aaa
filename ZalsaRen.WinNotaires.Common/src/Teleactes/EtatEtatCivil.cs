/*
 * Declares the states of a civil-status (état civil) request as an enum. Each member carries a
 * French Description and an XmlEnum text, most also carry a group label and an icon index, and the
 * earlier ones a tracking-column kind. XmlSerializer reads and writes the XmlEnum strings, so
 * those texts, not member names, define the XML form. Values step mostly by ten, from 20 to 240,
 * and then run 250 to 252. A number between two members, such as 25, therefore names no member,
 * and casting it gives a value whose ToString() is just "25".
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// No member is 0, so default(EtatEtatCivil) names no state. Enum.IsDefined returns false for
    /// it, as it does for any gap value such as 145.
    /// </summary>
    [Serializable]
    public enum EtatEtatCivil
    {
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,
        /// <summary>
        /// This member shares the TypeActe column kind with EnCoursDePreparation. Its XML text is
        /// "Valide", not its member name.
        /// </summary>
        [Groupe("Valide")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("Valide")]
        [XmlEnum("Valide")]
        [IconIndex(62)]
        EnCoursValide = 20, 

        [Groupe("Signature")]
        [ColonneSuivi(ColonneSuiviType.DateSignature)]
        [Description("Demande signée")]
        [XmlEnum("Demande signée")]
        [IconIndex(62)]
        DemandeSigne = 30,    

        /// <summary>
        /// From here through DemandeRejetee, every member uses DateEnvoi as column kind, including
        /// the Réponse reçue and Abandon / Rejet / Purge members.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Demande envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)]
        EnvoyeeEnCoursDeTraitement = 40,

        /// <summary>
        /// At 45, this is the one value off the step of ten, placed between 40 and 50.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Envoyée – A relancer")]
        [XmlEnum("Envoyée – A relancer")]
        [IconIndex(63)]
        EnvoyeeARelancer = 45,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("En erreur PLANETE")]
        [XmlEnum("En erreur PLANETE")]
        [IconIndex(61)]
        ReponseErreurPlanete = 50,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("En erreur ANTS")]
        [XmlEnum("En erreur ANTS")]
        [IconIndex(61)]
        ReponseErreurAnts = 60,

        [Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Réponse positive à traiter")]
        [XmlEnum("Réponse positive à traiter")]
        [IconIndex(62)]
        ReponseRecuePositive = 70,

        [Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Réponse positive reçue avec RC à traiter")]
        [XmlEnum("Réponse positive reçue avec RC à traiter")]
        [IconIndex(63)]
        ReponseRecuePositiveRC = 80,

        [Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Réponse négative")]
        [XmlEnum("Réponse négative")]
        [IconIndex(63)]
        ReponseRecueNegative = 90,

        [Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Réponse visée")]
        [XmlEnum("Réponse visée")]
        [IconIndex(62)]
        ReponseRecueVisee = 100,

        /// <summary>
        /// The Abandon / Rejet / Purge group gains three more members further down (220 to 240)
        /// through the same Groupe text.
        /// </summary>
        [Groupe("Abandon / Rejet / Purge")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Demande abandonnée")]
        [XmlEnum("Demande abandonnée")]
        [IconIndex(63)]
        Abandonnee = 110,

        [Groupe("Abandon / Rejet / Purge")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Demande purgée")]
        [XmlEnum("Demande purgée")]
        [IconIndex(63)]
        DemandePurgee = 120,

        [Groupe("Abandon / Rejet / Purge")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Demande rejetée")]
        [XmlEnum("Demande rejetée")]
        [IconIndex(63)]
        DemandeRejetee = 130,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("En attente d'édition"), Description("En attente d'édition"), XmlEnum("En attente d'édition"), IconIndex(28)] EnAttenteEdition = 140,
        /// <summary>
        /// From here each member declares its attributes on one line, and none has a ColonneSuivi.
        /// </summary>
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 150,
        [Groupe("En attente d'envoi"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEnvoi = 160,
        [Groupe("Envoyé"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 170,
        [Groupe("Envoyé"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 180,
        [Groupe("Envoyé"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 190,
        [Groupe("Envoyé"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 200,
        /// <summary>
        /// "(code 02)" is part of the XML text and must match exactly, parentheses and spacing
        /// included.
        /// </summary>
        [Groupe("Envoyé"), Description("Traitement en erreur (code 02)"), XmlEnum("Traitement en erreur (code 02)"), IconIndex(61)] TraitementEnErreurCode02 = 210,
        [Groupe("Abandon / Rejet / Purge"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 220,
        [Groupe("Abandon / Rejet / Purge"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 230,
        [Groupe("Abandon / Rejet / Purge"), Description("Classé sans suite sans demande au SNE"), XmlEnum("Classé sans suite sans demande au SNE"), IconIndex(63)] ClasseSansSuiteSansDemandeAuSNE = 240,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Entierement"), XmlEnum("Entierement")] Entierement = 250,
        /// <summary>
        /// Entierement, Precomplete and DemandeEtatCivilPretAEnvoyer have no Groupe or IconIndex.
        /// They are numbered consecutively from 250 to 252, off the step of ten.
        /// </summary>
        [Description("Precomplete"), XmlEnum("Precomplete")] Precomplete = 251,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Description("Demande etat civil pret A envoyer"), XmlEnum("Demande etat civil pret A envoyer")] DemandeEtatCivilPretAEnvoyer = 252
    }

           
}
