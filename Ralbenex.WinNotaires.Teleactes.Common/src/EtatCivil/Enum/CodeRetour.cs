/*
 * Return codes pairing a Libelle code string with a French description; three carry five-digit
 * codes, Negative uses its label text as Libelle, and Indetermine, first and therefore valued 0,
 * is the default.
 */
using System;
using ZalsaRen.Common.Validation;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
    public enum CodeRetour
    {
        [Libelle("")]
        [Description("Indeterminé")]
        Indetermine,

        [Libelle("00000")]
        [Description("Acte trouvé")]
        ActeDeNaissanceTrouve,

        [Libelle("00100")]
        [Description("Pas d’acte applicable")]
        PasDActeApplicable,

        [Libelle("00200")]
        [Description("Acte non délivrable")]
        ActeNonDelivrable,

        [Libelle("Réponse négative")]
        [Description("Réponse négative")]
        Negative
    }
}
