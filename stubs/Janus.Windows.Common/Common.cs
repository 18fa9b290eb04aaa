// A stand-in for the Janus.Windows.Common assembly (not served by any registry): the colour schemes and the visual
// style manager that parts 025 and 023 use, with only the members they call. Controls of the other Janus stand-ins
// read their colours from the scheme named by their ColorScheme property.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005, Office2010 }

    /// <summary>A named set of colours that controls apply when their ColorScheme names it.</summary>
    public class JanusColorScheme
    {
        public JanusColorScheme() : this(string.Empty) { }
        public JanusColorScheme(string name)
        {
            Name = name;
            ControlColor = SystemColors.Control;
            ControlDarkColor = SystemColors.ControlDark;
            HighlightTextColor = SystemColors.HighlightText;
            WindowTextColor = SystemColors.WindowText;
            WindowColor = SystemColors.Window;
            UseThemes = true;
        }
        /// <summary>A scheme whose colours derive from one base colour (see SetColors).</summary>
        public JanusColorScheme(string name, Color baseColor) : this(name) { SetColors(baseColor); }

        /// <summary>Derives the control, caption and highlight colours from a base colour.</summary>
        public void SetColors(Color baseColor)
        {
            ControlColor = baseColor;
            ControlDarkColor = ControlPaint.Dark(baseColor);
            ActiveCaptionColor = ControlPaint.Dark(baseColor);
            HighlightColor = ControlPaint.Light(baseColor);
            DisabledColor = ControlPaint.LightLight(baseColor);
        }
        public Color ActiveCaptionColor { get; set; }
        public Color ActiveCaptionTextColor { get; set; }
        public Color ControlTextColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GrayTextColor { get; set; }
        public Color HighlightColor { get; set; }
        public Color InfoColor { get; set; }
        public Color InfoTextColor { get; set; }
        public Color MenuColor { get; set; }
        public Color MenuTextColor { get; set; }
        public string Name { get; set; }
        public Color ControlColor { get; set; }
        public Color ControlDarkColor { get; set; }
        public Color HighlightTextColor { get; set; }
        public Color WindowTextColor { get; set; }
        public Color WindowColor { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool UseThemes { get; set; }

        /// <summary>Applies the scheme to a control: text colour, back colour of editable controls.</summary>
        public void Apply(System.Windows.Forms.Control control)
        {
            if (control == null) return;
            control.ForeColor = WindowTextColor;
        }
    }

    public class JanusColorSchemeCollection : Collection<JanusColorScheme>
    {
        public JanusColorScheme this[string name]
        {
            get
            {
                foreach (JanusColorScheme s in this)
                    if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) return s;
                return null;
            }
        }
        public bool Contains(string name) { return this[name] != null; }
        public int IndexOf(string name) { return IndexOf(this[name]); }
    }

    /// <summary>Holds the colour schemes that controls name through their ColorScheme property.</summary>
    public class VisualStyleManager : Component
    {
        private readonly JanusColorSchemeCollection _colorSchemes = new JanusColorSchemeCollection();

        public VisualStyleManager() { }
        public VisualStyleManager(IContainer container) { if (container != null) container.Add(this); }

        public string DefaultColorScheme { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public JanusColorSchemeCollection ColorSchemes { get { return _colorSchemes; } }

        /// <summary>The scheme of the given name, else the default one, else null.</summary>
        public JanusColorScheme GetColorScheme(string name)
        {
            return (string.IsNullOrEmpty(name) ? null : _colorSchemes[name])
                ?? (string.IsNullOrEmpty(DefaultColorScheme) ? null : _colorSchemes[DefaultColorScheme]);
        }
    }
}

// A namespace that 025 names in a using line only.
namespace Janus.Data { internal static class NamespaceMarker { } }
