using System;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>
    /// Places an enum member on a step of ValidationStatusBar: members with the same Index share
    /// a step, and the one marked primary names the step when it is not the current one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(int index) : this(index, false)
        {
        }

        public IndexAttribute(int index, bool isPrimaryIndex)
        {
            Index = index;
            IsPrimaryIndex = isPrimaryIndex;
        }

        public int Index { get; private set; }
        public bool IsPrimaryIndex { get; private set; }
    }
}
