/*
 * A dialog built in code: a drop-down list of the skins UIOptions offers, with the current skin's
 * type preselected, plus OK and Cancel buttons. Reading Skin after the dialog closes turns the
 * chosen entry into a skin object wrapped in a UISkinProxy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Lets the user pick the base skin of the custom skin: Skin is a UISkinProxy over it.
    /// </summary>
    public class CustomSkinBuilderFrm : Form
    {
        private readonly ComboBox _cbSkins = new ComboBox();

        public IWin32Window Host { get; set; }

        public UISkin Skin
        {
            get
            {
                KeyValuePair<string, Type>? item = _cbSkins.SelectedItem as KeyValuePair<string, Type>?;
                // Each read of Skin creates a new instance of the chosen skin type; with nothing
                // selected it falls back to the current UIOptions.Skin.
                UISkin root = item.HasValue ? (UISkin)Activator.CreateInstance(item.Value.Value) : UIOptions.Skin;
                return root as UISkinProxy ?? new UISkinProxy(root);
            }
        }

        public CustomSkinBuilderFrm()
        {
            Text = "Thème personnalisé";
            _cbSkins.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbSkins.DisplayMember = "Key";
            _cbSkins.Dock = DockStyle.Top;
            foreach (KeyValuePair<string, Type> skin in UIOptions.GetSkins())
            {
                _cbSkins.Items.Add(skin);
                // Matching is by exact type, so if no listed type equals the current skin's type,
                // nothing is selected and Skin returns the current skin.
                if (skin.Value == UIOptions.Skin.GetType())
                    _cbSkins.SelectedItem = skin;
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_cbSkins);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
