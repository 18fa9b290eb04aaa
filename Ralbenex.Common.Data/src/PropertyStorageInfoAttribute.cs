using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    ///  extends Ralbenex.Common.PropertyStorageInfoAttribute. 
    /// Adds information for the database objects. Holds information regarding how the property is related to the store.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class PropertyStorageInfoAttribute : Ralbenex.Common.PropertyStorageInfoAttribute
    {
        /// <summary>
        /// Only one is allowed per property or field, and overriding members inherit it. Every
        /// constructor passes its arguments unchanged to the base and adds no state.
        /// </summary>
        public PropertyStorageInfoAttribute() : base() { }
        /// <param name="saveWithParent">Save with Parent to db</param>
        public PropertyStorageInfoAttribute(bool saveWithParent) : base(saveWithParent) { }
        /// <param name="loadInBackgroundWithParent">load in background only supported with collections</param>
        public PropertyStorageInfoAttribute(bool saveWithParent, bool loadInBackgroundWithParent) : base(saveWithParent, loadInBackgroundWithParent) { }
        /// <summary>
        /// Overloads without saveWithParent leave it at whatever the base constructor sets.
        /// </summary>
        public PropertyStorageInfoAttribute(string loadSource) : base(loadSource) { }
        public PropertyStorageInfoAttribute(bool saveWithParent, string loadSource) : base(saveWithParent, loadSource) { }
        public PropertyStorageInfoAttribute(bool saveWithParent, bool loadInBackgroundWithParent, string loadSource) : base(saveWithParent, loadInBackgroundWithParent, loadSource) { }
    }
}
