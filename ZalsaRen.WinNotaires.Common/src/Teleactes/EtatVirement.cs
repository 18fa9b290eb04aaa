/*
 * Lists the states of a virement, each with a display text and an icon index. There is no XmlEnum,
 * so XmlSerializer would write member names such as AOPRecu.
 */
using System.ComponentModel;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Values run from 1 to 8 with none at 0, so default(EtatVirement) matches no member.
    /// </summary>
    public enum EtatVirement
    {
        [Description("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,

        [Description("Virement envoyé")]
        [IconIndex(28)]
        Envoyee = 2,

        [Description("Preuve de virement reçue")]
        [IconIndex(62)]
        AOPRecu = 3,

        [Description("Réception d'un avis d'opéré négatif")]
        [IconIndex(61)]
        AONRecu = 4,

        [Description("AOAT reçu")]
        [IconIndex(28)]
        AOATRecu = 5,

        [Description("AOBA reçu")]
        [IconIndex(28)]
        AOBArecu = 6,

        [Description("Erreur")]
        [IconIndex(61)]
        Erreur = 7,

        [Description("Virement annulé")]
        [IconIndex(28)]
        Annuler = 8,
    }
}
