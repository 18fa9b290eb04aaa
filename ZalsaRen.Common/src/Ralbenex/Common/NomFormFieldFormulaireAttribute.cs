/*
 * Attribute holding one string, NomFormField, set by the one-argument constructor or left null by
 * the parameterless one.
 */
using System;

namespace Ralbenex.Common
{
    public class NomFormFieldFormulaireAttribute : Attribute
    {
        public NomFormFieldFormulaireAttribute()
        {
        }

        public NomFormFieldFormulaireAttribute(String nomFormField)
        {
            NomFormField = nomFormField;
        }

        public string NomFormField
        {
            get;
            set;
        }
    }
}
