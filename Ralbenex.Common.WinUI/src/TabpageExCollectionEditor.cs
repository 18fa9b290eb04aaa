namespace Ralbenex.Common.WinUI
{
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System;

    /// <summary>
    /// Collection editor whose Add button creates plain TabPage items, not RalbenexTabPage.
    /// </summary>
    internal class TabpageExCollectionEditor : CollectionEditor
    {
        public TabpageExCollectionEditor(Type type) : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof (TabPage);
        }
    }
}
