/*
 * Re-exposes the base cloning attribute in this namespace, allowed once per property and inherited
 * by overriding properties.
 */
using System;
using System.Data.SqlClient;

namespace Ralbenex.Common.Data
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ClonageInfoAttribute : Ralbenex.Common.ClonageInfoAttribute
    {
        public ClonageInfoAttribute(bool clonerPropriete)
            : base(clonerPropriete)
        {
        }
    }
}
