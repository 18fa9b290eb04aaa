using System;
using System.Reflection;
using System.Collections.Generic;
namespace ZalsaRen.Common.Controls.Actions
{
    /// <summary>
    /// Allow to manage a target and an action description to update it.
    /// </summary>
    public class ActionTargetDescriptionInfo
    {

		/// <summary>
		/// Keyed by exact, case-sensitive property name and built from the public properties,
		/// keeping the first one found if two share a name, such as overloaded indexers named
		/// Item.
		/// </summary>
		private Dictionary<string, PropertyInfo> properties;
        private Type targetType;

        /// <summary>
        /// Create a new instance of the ActionTargetDescriptionInfo.
        /// </summary>
        /// <param name="targetType">The type of the target object.</param>
        public ActionTargetDescriptionInfo(Type targetType)
        {
            properties = new Dictionary<string, PropertyInfo>();
            this.targetType = targetType;
            //
            // Get the description from properties metadata.
            foreach (PropertyInfo propInfo in targetType.GetProperties())
                if (!properties.ContainsKey(propInfo.Name))
                    properties.Add(propInfo.Name, propInfo);
        }

        /// <summary>
        /// Get the target type.
        /// </summary>
        public Type TargetType
        {
            get { return targetType; }
        }

        /// <summary>
        /// Set property value.
        /// </summary>
        /// <param name="propertyName">The targer property name.</param>
        /// <param name="target">The target object.</param>
        /// <param name="value">The value to set.</param>
        internal void SetValue(string propertyName, object target, object value)
        {
            // An unknown name is silently ignored rather than reported.
            if (properties.ContainsKey(propertyName))
                properties[propertyName].SetValue(target, value, null);
        }

        /// <summary>
        /// Get property value
        /// </summary>
        /// <param name="propertyName">The source property name.</param>
        /// <param name="source">The source object.</param>
        /// <returns>value of the property, or null if failed.</returns>
        internal object GetValue(string propertyName, object source)
        {
            // Null is returned both for an unknown name and for a property whose value is null.
            if (properties.ContainsKey(propertyName))
                return properties[propertyName].GetValue(source, null);

            return null;
        }
        
	}
}
