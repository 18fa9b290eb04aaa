using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Status of a civil status request. Values go up in steps of ten, leaving room to insert
    /// statuses between them; EnvoyeeARelancer at 45 already uses that room. The numbers are
    /// persisted, so existing ones must keep their value.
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
        /// Valide tracks TypeActe like the preparation status, not a date column.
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

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Demande envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)]
        EnvoyeeEnCoursDeTraitement = 40,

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

        /// <summary>
        /// Responses still track DateEnvoi, not a reception date, so the tracking column keeps
        /// showing the send date after a response.
        /// </summary>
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
        /// Every terminal status keeps DateEnvoi as its tracking column, even for requests that
        /// were abandoned or purged.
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
    }

           
}
