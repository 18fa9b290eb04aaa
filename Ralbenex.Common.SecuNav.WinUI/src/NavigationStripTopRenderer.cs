/*
 * Renders the images and text of NavigationStripTop tabs; the strip paints their backgrounds
 * itself. Text color and font come from the strip: the inactive values by default, the hover
 * values for a hovered inactive tab, and the active values for ElementActif, with hover variants
 * when HotTrackActiveTab is on. Depending on the menu style, the parent's color and desktop
 * composition, text goes through the glass renderer, the glow renderer or the base renderer.
 */
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Interop;

namespace Ralbenex.Common.SecuNav.WinUI
{
    // la barre d'onglet
    internal class NavigationStripTopRenderer : ToolStripRenderer
    {
        NavigationStripTop _nst;

        public NavigationStripTopRenderer(NavigationStripTop nst)
        {
            _nst = nst;
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            if (e.Image != null)
            {
                Rectangle imgRect = e.ImageRectangle;
                // Each image is drawn two pixels right of the default image rectangle.
                imgRect.Offset(2, 0);
                e.Graphics.DrawImage(e.Image, imgRect);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            NavigationStripTop parent = e.ToolStrip as NavigationStripTop;
            if (parent != null)
            {
                // draw text (We have to care about glow here).
                int glowSize = 0;
                // A black strip background gives every tab an 8-pixel glow size, even inactive
                // ones. The size only matters on the two glow paths.
                if (_nst.BackColor == Color.Black)
                {
                    glowSize = 8;
                }

                e.TextColor = parent.ForeInactiveColor;
                e.TextFont = parent.ForeInactiveFont;
                // An inactive tab under the mouse gets the hover color and font. ReferenceEquals
                // compares it with the active tab instance.
                if (!ReferenceEquals(parent.ElementActif, e.Item)
                    && e.Item.Selected)
                {
                    e.TextColor = parent.ForeHoverColor;
                    e.TextFont = parent.ForeHoverFont;
                    if (_nst.MenuStyle.GlowActiveButtons)
                    {
                        glowSize = 8;
                    }
                }
                else
                    if (ReferenceEquals(parent.ElementActif, e.Item))
                    {
                        // hot track
                        if (parent.HotTrackActiveTab && e.Item.Selected)
                        {
                            // When the mouse is over the active tab and hot tracking is on,
                            // HoverActiveForeColor is used if set, otherwise ForeHoverColor.
                            // HoverActiveFont likewise applies only when it is not null.
                            if (parent.HoverActiveForeColor != Color.Empty)
                                e.TextColor = parent.HoverActiveForeColor;
                            else
                                e.TextColor = parent.ForeHoverColor;
                        }
                        else
                        {
                            e.TextColor = parent.ForeActiveColor;
                        }

                        if (parent.HotTrackActiveTab && e.Item.Selected && parent.HoverActiveFont != null)
                            e.TextFont = parent.HoverActiveFont;
                        else
                            e.TextFont = parent.ForeActiveFont;

                        if (_nst.MenuStyle.GlowActiveButtons)
                        {
                            glowSize = 8;
                        }
                    }

                // Disabled tabs glow in the system gray-text color. The glass and plain paths use
                // TextColor instead.
                Color glowColor = e.Item.Enabled ? e.TextColor : SystemColors.GrayText;
                // The rectangle is first made relative to the item and then trimmed. Example:
                // width 96 and TabSpacing 4 give 96 - 3 - 1 = 92, so the spacing gap gets no text.
                Rectangle itemBound = e.Item.Bounds; itemBound.Offset(-itemBound.Left, -itemBound.Top);
                itemBound.Width -= parent.TabSpacing - 1;
                itemBound.Height -= 1;
                itemBound.Width -= 1;
                // When an image is shown beside the text, the text area starts 18 pixels further
                // right.
                if (e.Item.Image != null
                    && e.Item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                {
                    itemBound.X += 18;
                    itemBound.Width -= 18;
                }

                // Glass text is drawn only when glow is on, the parent control is black and
                // composition is enabled. Otherwise, glow text uses an inverted halo at two thirds
                // of glowSize (8 becomes 5), or plain base rendering uses the trimmed rectangle.
                if (_nst.MenuStyle.GlowActiveButtons
                    && _nst.Parent != null
                    && _nst.Parent.BackColor == Color.Black && Dwm.IsCompositionEnabled)
                {
                    GlassTextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, itemBound, glowSize, e.TextColor, e.TextFormat);
                }
                else
                    if (_nst.MenuStyle.GlowActiveButtons)
                    {
                        GlowTextRenderer.DrawGlowText(e.Graphics, itemBound, e.Text, e.TextFont, glowColor, GlowTextRenderer.InvertColor(glowColor), e.TextFormat, glowSize * 2 / 3);
                    }
                    else
                    {
                        e.TextRectangle = itemBound;
                        base.OnRenderItemText(e);
                    }
                return;
            }

            // Items on any other kind of strip get default text rendering.
            base.OnRenderItemText(e);
        }
    }
}
