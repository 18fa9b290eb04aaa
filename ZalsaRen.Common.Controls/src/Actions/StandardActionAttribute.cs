namespace ZalsaRen.Common.Controls.Actions
{
    using System;

    /// <summary>
    /// Mark a standard action type to make it visible in the designer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
    public class StandardActionAttribute : Attribute
    {

        /// <summary>
        /// Create a new instance of the attribute.
        /// </summary>
        public StandardActionAttribute()
        { }

	}
}
