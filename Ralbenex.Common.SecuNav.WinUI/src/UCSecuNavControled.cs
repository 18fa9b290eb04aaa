/*
 * Forwards change notifications from the control's direct child controls to its own
 * SecuNavValueChanged event, but only while IsControled is true. Each child is registered with
 * HasChanged once, when the control loads.
 */
using System;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public partial class UCSecuNavControled : UserControl
    {
        public UCSecuNavControled()
        {
            InitializeComponent();
        }

        private void UCSecuNavControled_Load(object sender, EventArgs e)
        {
            foreach (Control c in Controls)
            {
                // Only direct children are passed here, each with HasChanged as its handler.
                UCSecuNavEcranBase.SabonnerAuxModifications(c, HasChanged);
            }
        }

        private void HasChanged(object sender, EventArgs e)
        {
            OnSecuNavValueChanged();
        }

        public event EventHandler SecuNavValueChanged;

        private bool _isControled;
     
        public bool IsControled
        {
            get { return _isControled; }
            set { _isControled = value; }
        }


        public void OnSecuNavValueChanged()
        {
            // Raises nothing unless IsControled is set and there is a subscriber; the event is
            // raised with null event args.
            if (IsControled && SecuNavValueChanged != null)
            {
                SecuNavValueChanged(this, null);
            }
        }



        
    }
}
