/*
 * Attribute carrying one settable string, Choix, which its only constructor sets.
 */
using System;

namespace Ralbenex.Common
{
    public class ChoixFormulaireAttribute : Attribute
    {
        public ChoixFormulaireAttribute(String choix)
        {
            Choix = choix;
        }

        public string Choix
        {
            get;
            set;
        }
    }
}
