namespace ZalsaRen.Common.Controls.Actions.Design
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Collection ui editor for an action collection.
    /// </summary>
    internal sealed class ActionCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Filled on the first EditValue call and never reset, so types discovered later are not
        /// offered by this editor instance.
        /// </summary>
        private Type[] returnedTypes;

        /// <summary>
        /// Create a new instance of the editor.
        /// </summary>
        public ActionCollectionEditor()
            : base(typeof(ActionCollection))
        { }

        /// <summary>
        /// Create a new item types.
        /// </summary>
        /// <returns>The list of returned types.</returns>
        /// <remarks>Called each time new type are created. This implementation use the cached list.</remarks>
        protected override Type[] CreateNewItemTypes()
        {
            return returnedTypes;
        }

        /// <summary>
        /// Edit a value.
        /// </summary>
        /// <param name="context">The typing context.</param>
        /// <param name="provider">The service provider.</param>
        /// <param name="value">The value to modify.</param>
        /// <returns>The new value.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Cache the returned types.
            if (returnedTypes == null)
            {
                // Filled before base.EditValue so the item types the base editor offers come from
                // the cache.
                returnedTypes = getReturnedTypes(provider);
            }
            return base.EditValue(context, provider, value);
        }

        private Type[] getReturnedTypes(IServiceProvider provider)
        {
            List<Type> types = new List<Type>();
            // With no discovery service the result is an empty but non-null array, so it is cached
            // and never retried.
            if (provider.GetService(typeof(ITypeDiscoveryService)) is ITypeDiscoveryService discoveryService)
            {
                foreach (Type actionType in discoveryService.GetTypes(typeof(ZalsaRen.Common.Controls.Actions.Action), false))
                {
                    // Only types carrying the attribute directly count, not through a marked base
                    // class; Contains keeps a type reported twice from being listed twice.
                    if (actionType.GetCustomAttributes(typeof(StandardActionAttribute), false).Length != 0 && 
                        !types.Contains(actionType))
                        types.Add(actionType);

                }
            }
            return types.ToArray();
        }
    }
}
