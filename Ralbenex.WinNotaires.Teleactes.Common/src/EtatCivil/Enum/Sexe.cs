/*
 * Three values shown as Monsieur, Madame or Indeterminé through their Description attribute.
 */
using System;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
    public enum Sexe
    {
        [Description("Monsieur")]
        M,

        [Description("Madame")]
        F,

        [Description("Indeterminé")]
        I
    }
}
