using System;
using Ralbenex.GALRONEX.Common.Convert;

namespace Ralbenex.GALRONEX.Flux.ValidationRules.Attributes
{
    /// <summary>
    /// Marks a text of the flux metadata with the cleaning it takes (Method) and its maximum length.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SanitizerAttribute : Attribute
    {
        public SanitizerAttribute(StringSanitizerMethods method, int maxLength)
        {
            Method = method;
            MaxLength = maxLength;
        }

        public StringSanitizerMethods Method { get; }

        public int MaxLength { get; }
    }
}
