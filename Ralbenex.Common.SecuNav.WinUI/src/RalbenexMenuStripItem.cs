/*
 * Menu item whose subscribers can rewrite text before it is stored, and whose visibility depends
 * on a parent chain. ShouldDisplay holds only when this item's flag and the flags of all
 * ItemParent ancestors are true.
 */
using System;
using System.Windows.Forms;
using Ralbenex.Common.Events;
using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class RalbenexMenuStripItem : ToolStripMenuItem, IRalbenexMenuStripItem
    {
        #region Events

        public event EventHandler<StringEventArgs> TextChanging;

        #endregion

        #region Methods
        public bool AffectationDirecteVisible
        {
            get
            {
                return _affectationDirecteVisible;
            }
            set
            {
                _affectationDirecteVisible = value;
            }
        }

        /// <summary>
        /// Defaults to true, so an untouched item is displayable.
        /// </summary>
        private bool _affectationDirecteVisible = true;

        public IRalbenexMenuStripItem ItemParent { get; set; }

        public bool ShouldDisplay
        {
            get
            {
                if (!AffectationDirecteVisible)
                {
                    return false;
                }

                if (ItemParent == null)
                {
                    return true;
                }

                return ItemParent.ShouldDisplay;
            }
        }


        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Assigning the same text raises nothing. Otherwise subscribers may replace
                // e.String, and that replacement is what gets stored.
                if (base.Text != value)
                {
                    if (TextChanging != null)
                    {
                        StringEventArgs e = new StringEventArgs(value);
                        TextChanging(this, e);
                        base.Text = e.String;
                    }
                    else
                        base.Text = value;

                }
            }
        }
        #endregion
    }
}
