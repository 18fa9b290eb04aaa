/*
 * Provides an owner-drawn tooltip that the rest of the UI reaches only through static methods,
 * which lazily create and reuse two separate instances: one for the SecuNavEcranBase group and one
 * for form-level tooltips. Popup measures the control's tooltip text in 8 pt Segoe UI and enlarges
 * the height. Draw then fills the info background, draws the border and writes the text without
 * wrapping or hotkey-prefix handling. Because the instances are separate,
 * RemoveSecuNavEcranBaseToolTips clears only the first group and leaves form tooltips in place.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

#endregion

namespace Ralbenex.Common.WinUI
{
    public class RalbenexInfoBulle : ToolTip
    {
        private static RalbenexInfoBulle _secuNavEcranBaseInstance;
        private static RalbenexInfoBulle _formInstance;

        /// <summary>
        /// Private so that instances come only from the static setters; owner drawing must be on
        /// for the Draw handler to be raised at all.
        /// </summary>
        private RalbenexInfoBulle()
        {
            OwnerDraw = true;
            Draw += InfoBulle_Draw;
            Popup += InfoBulle_Popup;
        }

        private void InfoBulle_Popup(object sender, PopupEventArgs e)
        {
            using (var font = new Font("Segoe UI", 8))
            {
                e.ToolTipSize = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl), font);
                // Scales the measured height by 14/13, rounded up, before padding is added, e.g. a
                // measured height of 13 gives 14 and then 18, and 26 gives 28 and then 32.
                var hauteurEcran = Convert.ToInt32(Math.Ceiling((e.ToolTipSize.Height / 13.0) * 14));
                hauteurEcran += 4;
                e.ToolTipSize = new Size(e.ToolTipSize.Width, hauteurEcran);
            }
        }

        private void InfoBulle_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Info, e.Bounds);
            e.DrawBorder();

            using (var sf = new StringFormat())
            {
                sf.HotkeyPrefix = HotkeyPrefix.None;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                using (var font = new Font("Segoe UI", 8))
                {
                    e.Graphics.MeasureString(GetToolTip(e.AssociatedControl), font, new PointF(0, 0), StringFormat.GenericTypographic);
                    // Draws at a 2-pixel offset from the top-left corner so the text sits inside
                    // the border drawn just above.
                    e.Graphics.DrawString(e.ToolTipText, font, SystemBrushes.InfoText, 2, 2, sf);
                }
            }
        }

        public static void SetToolTip(Control control, string caption)
        {
            // Created on the first call and reused by every later call, so all controls registered
            // here share one tooltip and one RemoveAll.
            if (_secuNavEcranBaseInstance == null)
            {
                _secuNavEcranBaseInstance = new RalbenexInfoBulle();
            }
            ((ToolTip)_secuNavEcranBaseInstance).SetToolTip(control, caption);
        }

        public static void SetFormToolTip(Control control, string caption)
        {
            if (_formInstance == null)
            {
                _formInstance = new RalbenexInfoBulle();
            }
            ((ToolTip)_formInstance).SetToolTip(control, caption);
        }

        public static void RemoveSecuNavEcranBaseToolTips()
        {
            // Does nothing when SetToolTip was never called.
            if (_secuNavEcranBaseInstance != null)
            {
                _secuNavEcranBaseInstance.RemoveAll();
            }
        }
    }
}
