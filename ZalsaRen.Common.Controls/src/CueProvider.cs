/*
 * Extends every text box with a CueText property and shows that text as the native cue banner.
 * Values are kept in a hashtable keyed by control. SetCueText stores the value and applies it at
 * once if a handle exists, and a HandleCreated handler reapplies it whenever the window is created
 * or recreated. EndInit pushes all stored values again once initialization ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ZalsaRen.Common.Controls
{
    [ProvideProperty("CueText", typeof(TextBoxBase))]
    public class CueProvider : Component, IExtenderProvider, ISupportInitialize
    {
        
        #region Cue Members

        /// <summary>
        /// Win32 edit-control message that sets the cue banner. Passing wParam 0 hides the banner
        /// while the control has focus.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 SendMessage(IntPtr hWnd, int msg, int wParam,
            [MarshalAs(UnmanagedType.LPWStr)]String lParam);

        #endregion Cue Members

        #region Ctor

        public CueProvider() { }
        private Hashtable _cueTexts = new Hashtable();

        #endregion Ctor

        #region IExtenderProvider Members

        public bool CanExtend(object extendee)
        {
            return extendee is TextBox || extendee is TextBoxBase;
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string GetCueText(TextBoxBase ctl) {
            // A missing entry reads as an empty string, matching DefaultValue, so the designer
            // does not serialize controls that were never given a cue.
            if (_cueTexts[ctl] == null) return "";
            else return (string)_cueTexts[ctl]; 
        }

        public void SetCueText(TextBoxBase ctl, string value)
        {
            if (ctl != null)
            {
                _cueTexts[ctl] = value;
                // The cue banner is not set until the handle
                // is created - which does not happen till later
                // if the control is within a tabpage!
                SetCueInternal(ctl, value);
                // Removing the handler before adding it keeps exactly one subscription, however
                // often the value is set.
                ctl.HandleCreated -= OnCueHandleCreated;
                ctl.HandleCreated += OnCueHandleCreated;
            }
        }

        private void OnCueHandleCreated(object sender, EventArgs e)
        {
            TextBoxBase textBox = sender as TextBoxBase;
            if (textBox != null)
                SetCueInternal(textBox, GetCueText(textBox));
        }

        private static void SetCueInternal(TextBoxBase textBox, string cue)
        {
            // The message needs a live window handle. When none exists yet, the HandleCreated
            // handler sends it later.
            if (Environment.OSVersion.Version.Major >= 5 && textBox.IsHandleCreated)
                SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, cue);
        }

        private static void ClearCue(TextBoxBase textBox)
        {
            if (Environment.OSVersion.Version.Major >= 5 && textBox.IsHandleCreated)
                SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, string.Empty);
        }

        #endregion IExtenderProvider Members

        #region ISupportInitialize Members

        public void BeginInit() { }

        /// <summary>
        /// Properties may be set before any handle exists, so every stored entry is replayed here.
        /// Controls still without a handle are left to HandleCreated.
        /// </summary>
        public void EndInit()
        {
            foreach (DictionaryEntry entry in _cueTexts)
            {
                if (entry.Key is TextBoxBase)
                    SetCueInternal((TextBoxBase)(entry.Key), (string)(entry.Value));
            }
        }

        #endregion ISupportInitialize Members
    }
}
