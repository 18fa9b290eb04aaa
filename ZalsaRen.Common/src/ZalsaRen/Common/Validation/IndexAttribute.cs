using System;

namespace ZalsaRen.Common.Validation
{
    /// <summary>
    /// Sort or grouping key of an enum member; several members may share one, and IsPrimaryIndex
    /// marks the one that stands for its index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }

        public bool IsPrimaryIndex { get; set; }
    }

    /// <summary>
    /// A second label of an enum member, shown instead of its Description when the caller's
    /// condition holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ConditionalDescriptionAttribute : Attribute
    {
        public ConditionalDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
