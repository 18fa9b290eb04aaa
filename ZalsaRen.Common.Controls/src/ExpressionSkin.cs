/*
 * Derives a family of skin colors from one base color and a contrast factor. ControlColor returns
 * the stored base, and each other color passes ControlColor and a fixed factor multiplied by
 * _contrast to ControlTools.MultiplyColor. Either SetBaseColor overload also forwards the color to
 * the base renderer, so both classes hold the same base. HighlightColor uses a fixed blue instead
 * of the base.
 */
using System.Drawing;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
    [DisplayName("Expression")]
    public class ExpressionSkin : ExpressionSkinRendererBase
    {
        /// <summary>
        /// Multiplier applied to every derived factor; it starts at 1 and only the two-argument
        /// SetBaseColor changes it.
        /// </summary>
        float _contrast = 1;
        Color _base = Color.FromArgb(89, 89, 99);

        public ExpressionSkin()
        {
            // This call replaces the field initializer's value, so a new instance starts with base
            // (89,89,89) and contrast 1.
            SetBaseColor(Color.FromArgb(89, 89, 89));
        }

        /// <summary>
        /// Sets base and contrast together; the one-argument override leaves the current contrast
        /// as it is.
        /// </summary>
        public void SetBaseColor(Color color, float contrast)
        {
            base.SetBaseColor(color);
            _base = color;
            _contrast = contrast;
        }

        public override void SetBaseColor(Color color)
        {
            base.SetBaseColor(color);
            _base = color;
        }

        public override Color ControlColor
        {
            get
            {
                return _base;
            }
        }

        public override Color ControlWindowColor
        {
            get
            {
                // Worked factor: 0.7346 at contrast 1, or 0.7346 × 1.2 = 0.88152 at contrast 1.2.
                return ControlTools.MultiplyColor(ControlColor, 0.7346f * _contrast);
            }
        }

        public override Color ControlBorderColor
        {
            get
            {
                return ControlTools.MultiplyColor(ControlColor, 0.3265f * _contrast);
            }
        }

        public override Color GetWindowTextColor(ISkinable control)
        {
            return ControlTools.MultiplyColor(ControlColor, 1.959f * _contrast);
        }
        
        public override Color TabBottomGradient
        {
            get
            {
                return ControlTools.MultiplyColor(ControlColor, 0.653f * _contrast);
            }
        }

        public override Color TabTopGradient
        {
            get
            {
                return ControlTools.MultiplyColor(ControlColor, 1.1104f * _contrast);
            }
        }

        public override Color TopGradient
        {
            get
            {
                return ControlTools.MultiplyColor(ControlColor, 1.2244f * _contrast);
            }
        }

        public override Color BottomGradient
        {
            get
            {
                return ControlTools.MultiplyColor(ControlColor, 0.9183f * _contrast);
            }
        }

        public override Color HighlightColor
        {
            get
            {
                // Only the contrast scales the fixed blue, not the base color, and the result gets
                // alpha 32.
                return Color.FromArgb(32, ControlTools.MultiplyColor(Color.FromArgb(32, 120, 202), _contrast));
            }
        }
    }
}
