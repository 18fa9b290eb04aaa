/*
 * Attribute that only carries a ruleset name, set through the constructor or the Ruleset property.
 * It may be repeated on one member and is not inherited by derived members.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    [AttributeUsage(AttributeTargets.Method
              | AttributeTargets.Property
              | AttributeTargets.Field
              | AttributeTargets.Parameter,
              AllowMultiple = true,
              Inherited = false)]
    public class DisableHierarchicalValidationAttribute : Attribute
    {
        private string ruleset = string.Empty;
        public DisableHierarchicalValidationAttribute(string ruleset)
        {
            this.ruleset = ruleset;
        }

        public string Ruleset
        {
            get { return ruleset; }
            set { ruleset = value; }
        }

    }
}
