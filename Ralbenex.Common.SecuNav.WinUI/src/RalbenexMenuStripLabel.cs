/*
 * Provides a menu-strip label whose display decision combines its own flag with its parent's
 * ShouldDisplay. Text assignments first pass through TextChanging subscribers, who may replace the
 * new text before it is stored. A generic event-argument type carries a right-clicked item with
 * its X and Y coordinates.
 */
using System;
using System.Windows.Forms;
using Ralbenex.Common.Events;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class RalbenexMenuStripLabel : ToolStripLabel, IRalbenexMenuStripItem
    {
        /// <summary>
        /// Starts true, so a label with no parent displays unless this flag is cleared.
        /// </summary>
        private bool _affectationDirecteVisible=true;

        public event EventHandler<StringEventArgs> TextChanging;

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

        private IRalbenexMenuStripItem _itemParent;
        public IRalbenexMenuStripItem ItemParent
        {
            get
            {
                return _itemParent;
            }
            set
            {
                _itemParent = value;
            }
        }

        public bool ShouldDisplay
        {
            get
            {
                // A null ItemParent ends the check; otherwise the parent's ShouldDisplay must also
                // be true, which for another label of this type recurses further up.
                return AffectationDirecteVisible && (ItemParent == null || ItemParent.ShouldDisplay);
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
                // Assigning the current text raises no TextChanging and stores nothing.
                if (base.Text != value)
                {
                    if(TextChanging != null)
                    {
                        StringEventArgs e=new StringEventArgs(value);
                        TextChanging(this, e);
                        // Stores whatever handlers left in e.String, which may differ from value.
                        base.Text = e.String;
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
                
            }
        }
    }

    public class ItemRightClickedArgs<T> : EventArgs
    {
        public int X, Y;
        public T Item;
        public ItemRightClickedArgs (T item, int X, int Y)
        {
            this.Item = item;
            this.X = X;
            this.Y = Y;
        }
    }
}
