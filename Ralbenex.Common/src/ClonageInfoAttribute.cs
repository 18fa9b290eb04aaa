/*
 * Marks a property for CloneUtil's cloning. When this attribute is present with false, the
 * property is skipped. A property without the attribute is cloned.
 */
using System;

namespace Ralbenex.Common
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited =true)]
    public class ClonageInfoAttribute: System.Attribute
    {
        private bool _clonerPropriete;

        public ClonageInfoAttribute(bool clonerPropriete)
        {
            _clonerPropriete = clonerPropriete;
        }

        public bool ClonerPropriete
        {
            get
            {
                return _clonerPropriete;
            }
            set
            {
                _clonerPropriete = value;
            }
        }
    }
}
