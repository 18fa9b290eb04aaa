/*
 * Describes one command in a vertical tab strip: its text, image, enabled, visible and separator
 * state, plus a Tag, an internal Rect and a Click event. Every setter raises PropertyChanged only
 * when the stored value actually changes, so listeners can redraw on demand. A separator always
 * reads as disabled, whatever its stored Enabled value. Images come from the shared
 * SharedImageList rather than one per command.
 */
namespace ZalsaRen.Common.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    [DefaultEvent("Click"), ToolboxBitmap(typeof(LinkLabel))]
    public class VerticalTabCommand : Component, INotifyPropertyChanged
    {
        #region Constructeurs

        private string _text = "";
        private bool _enabled = true;
        private bool _visible = true;
        private int _imageIndex = -1;
        private bool _isSeparator = false;

        public VerticalTabCommand()
        {
        }

        public VerticalTabCommand(string text)
            : this(text, -1)
        {
        }

        public VerticalTabCommand(string text, int imgIndex)
        {
            // No subscriber can exist yet, so these assignments raise nothing; Enabled and Visible
            // are already true.
            this.Text = text;
             
            this.ImageIndex = imgIndex;
            this.Enabled = true;
            this.Visible = true;
        }

        #endregion


        #region Properties

        [DefaultValue(""), Category("Appearance")]
        public string Text
        {
            get
            {
                // Null is stored as given but always read back as an empty string.
                if (_text == null)
                    return "";

                return _text;
            }
            set
            {
                // Assigning the same text again raises no notification.
                if (_text != value)
                {
                    _text = value;
                    NotityPropertyChanged("Text");
                }
            }
        }

        [DefaultValue(-1), Category("Appearance"), Browsable(true), RelatedImageList("this.ImageList")]
        [TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                if (_imageIndex != value)
                {
                    _imageIndex = value;
                    NotityPropertyChanged("ImageIndex");
                }
            }
        }

        [Browsable(false)]
        public ImageList ImageList
        {
            // Every command returns the same shared list, which the designer's image index editor
            // uses through RelatedImageList.
            get { return SharedImageList.ImageList; }
        }

        [Category("Behavior")]
        public bool Enabled
        {
            get
            {
                // The stored _enabled value is kept, so clearing IsSeparator restores the earlier
                // setting.
                if (this.IsSeparator)
                    return false;

                return _enabled;
            }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    NotityPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// Used by the designer, which writes Enabled only for a non-separator that is disabled;
        /// true is the default, and separators always read false.
        /// </summary>
        private bool ShouldSerializeEnabled()
        {
            if (_isSeparator == true)
                return false;
            else
                return !_enabled;
        }

        [DefaultValue(true), Category("Behavior")]
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    NotityPropertyChanged("Visible");
                }
            }
        }

        [DefaultValue(false), Category("Behavior")]
        public bool IsSeparator
        {
            get { return _isSeparator; }
            set
            {
                if (_isSeparator != value)
                {
                    _isSeparator = value;
                    NotityPropertyChanged("IsSeparator");
                    
                    // The effective Enabled changes only when _enabled is true. For example,
                    // setting IsSeparator to true with _enabled true raises IsSeparator, then
                    // Enabled, which now reads false. With _enabled false, Enabled reads false
                    // either way, so no second event is raised.
                    if(_enabled)
                        NotityPropertyChanged("Enabled");
                }
            }
        }

        [DefaultValue((string)null), Category("Behavior"), TypeConverter(typeof(StringConverter))]
        public object Tag { get;set; }

        #endregion

        #region Internal Properties

        internal Rectangle Rect { get; set; }

        #endregion

        #region Event

        public event EventHandler Click;

        /// <summary>
        /// Protected internal, so the owning control in this assembly can raise Click; with no
        /// handlers attached, nothing happens.
        /// </summary>
        protected internal void OnClicked()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// The null check lets properties change before anything has subscribed.
        /// </summary>
        private void NotityPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
