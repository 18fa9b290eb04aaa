/*
 * Lists the states an eRin can be in. Each value has a display text through Description. From
 * EnCours on, each value also has an XML name through XmlEnum, a Groupe label, a ColonneSuivi kind
 * and an icon index.
 */
using System.ComponentModel;
using ZalsaRen.Common.Suivi;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Common.Alfi
{
    public enum EtatErin
    {
        /// <summary>
        /// ExistePas and ACreer have no XmlEnum, so XmlSerializer writes them under their member
        /// names.
        /// </summary>
        [Description("Le dossier Amalfi n'existe pas")]
        ExistePas = 0,
        [Description("A créer, le dossier Amalfi est créé mais pas l'eRin")]
        ACreer = 1,
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCours = 2,
        /// <summary>
        /// From here the values are implicit and count on from EnCours = 2: EnProjet is 3,
        /// PreteADeposer 4, up to MiseEnOI at 8. Inserting a member here renumbers every value
        /// after it.
        /// </summary>
        [Groupe("En attente sur le portail")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [XmlEnum("En projet"), IconIndex(60)]
        [Description("l’eRin a été transmise et est en statut « En projet » sur le site AMALFI")]
        EnProjet,
        [Groupe("En attente sur le portail")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [XmlEnum("Prête à déposer"), IconIndex(63)]
        [Description("l’eRin a été transmise et est en statut « Prête à déposer » sur le site AMALFI")]
        PreteADeposer,
        [Groupe("Validée sur le portail")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [XmlEnum("Déposée"), IconIndex(62)]
        [Description("l’eRin est déposée, le notaire l’a validé sur le site AMALFI")]
        Deposee,
        [Groupe("Validée sur le portail")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [XmlEnum("Rejetée"), IconIndex(61)]
        [Description("Rejetée")]
        Rejetee,
        [Groupe("Validée sur le portail")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [XmlEnum("Inscrite"), IconIndex(62)]
        [Description("Inscrite")]
        Inscrite,
        [Groupe("Validée sur le portail")]
        [ColonneSuivi(ColonneSuiviType.DateHeure2)]
        [XmlEnum("Mise en OI"), IconIndex(93)]
        [Description("Mise en OI")]
        MiseEnOI,
    }
}
