namespace ZalsaRen.Common.Controls.Actions
{
    using System;
    
    /// <summary>
    /// This attribute allow to declare a property as updatable.
    /// </summary>
    public class UpdatablePropertyAttribute : Attribute
    {
        /// <summary>
        /// Create a new instance of the attribute.
        /// </summary>
        public UpdatablePropertyAttribute()
        {
        }
    }
}
