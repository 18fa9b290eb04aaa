/*
 * Paints tool strips, context menus in particular, in the shared style colour read from
 * StyleManager.Style.NavigationStripBottomColor1. Item image margins get a white-to-style-colour
 * gradient, and item text is black except on the selected item, which takes the style colour.
 * Separators are drawn as one or two lines, and strips other than menu and status strips get a
 * one-pixel border. WinForms calls each override separately as it paints, and the overrides share
 * no state, so a style change shows on the next repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Ralbenex.Common.WinUI.Rendering
{
    public class RalbenexContextMenuStripRenderer : ToolStripRenderer
    {
        #region Private Methodss

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The gradient runs left to right, from white at the margin's left edge to the style
            // colour at its right edge.
            LinearGradientBrush brush = new LinearGradientBrush(e.AffectedBounds,
                                                  Color.White,
                                                  StyleManager.Style.NavigationStripBottomColor1,                                  
                                                  LinearGradientMode.Horizontal);
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                e.TextColor = StyleManager.Style.NavigationStripBottomColor1;
            }
            else
            {
                e.TextColor = Color.Black;
            }
            // Only the colour is changed here, and the base renderer draws the text with it.
            base.OnRenderItemText(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Both colours come from the same style value, so the paired lines drawn below, one
            // pixel apart, read as a single thicker line.
            Color color = StyleManager.Style.NavigationStripBottomColor1;
            Color color2 = StyleManager.Style.NavigationStripBottomColor1;

            Pen pen = null;
            Pen pen2 = null;
            bool disposePen = true;
            bool disposePen2 = true;

            bool isSeparator = e.Item is ToolStripSeparator;
            bool drawingInStandardMenu = false;
            ToolStripItem item = e.Item;
            // Bounds are in the item's own coordinates, with the origin at (0,0).
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
            

            if (isSeparator)
            {
                if (e.Vertical)
                {
                    if (!item.IsOnDropDown)
                    {
                        // A vertical separator outside a drop-down is trimmed by 3 px at the top
                        // and bottom, so height 20 becomes Y 3 and height 14; Math.Max stops items
                        // shorter than 6 px from getting a negative height.
                        bounds.Y += 3;
                        bounds.Height = Math.Max(0, bounds.Height - 6);
                    }
                }
                else
                {
                    ToolStripDropDownMenu currentParent = item.GetCurrentParent() as ToolStripDropDownMenu;
                    if (currentParent != null)
                    {
                        //if it is (very likely) docked inside of menu strip 
                        if (currentParent.RightToLeft == RightToLeft.No)
                        {
                            // In left-to-right menus the line starts 2 px before the menu's left
                            // padding and runs to the menu's right edge; with Padding.Left 30 it
                            // starts at X 28 and has width Width − 28.
                            bounds.X = bounds.X + (currentParent.Padding.Left - 2);
                            bounds.Width = currentParent.Width - bounds.X;
                        }
                        else
                        {
                            // In right-to-left menus the line starts 2 px in from the left and
                            // stops at the right padding.
                            bounds.X += 2;
                            bounds.Width = currentParent.Width - bounds.X - currentParent.Padding.Right;
                        }
                    }
                    else
                    {
                        //we are not hosted in a menustrip, so we are in some shambly
                        //sort of StatusStrip Scenario.  We will want to both fill the background
                        //of the separator (in case we are in an overflow where the color is different)
                        //as well as padding the separator by 2 on the left and right.
                        drawingInStandardMenu = true;
                    }
                }
            }

            try
            {
                pen = new Pen(color);
                pen2 = new Pen(color2);
                if (e.Vertical)
                {
                    // The 4 px minimum keeps the 2 px shrink at each end from making the height
                    // negative; height 16 becomes Y 2 and height 12.
                    if (bounds.Height >= 4)
                    {
                        bounds.Inflate(0, -2);
                    }

                    bool rightToLeft = item.RightToLeft == RightToLeft.Yes;
                    Pen leftPen = rightToLeft ? pen2 : pen;
                    Pen rightPen = rightToLeft ? pen : pen2;
                    // The first line sits at half the width and the second one pixel to its right,
                    // one pixel lower; right-to-left items swap the pens.
                    int x = bounds.Width / 2;
                    e.Graphics.DrawLine(leftPen, x, bounds.Top, x, bounds.Bottom - 1);
                    x++;
                    e.Graphics.DrawLine(rightPen, x, bounds.Top + 1, x, bounds.Bottom);
                }
                else
                {
                    // Only hosts other than drop-down menus get the 2 px inset at each side.
                    if ((drawingInStandardMenu) && (bounds.Width >= 4))
                    {
                        bounds.Inflate(-2, 0);
                    }

                    int y = bounds.Height / 2;
                    e.Graphics.DrawLine(pen, bounds.Left, y, bounds.Right - 1, y);
                    // A separator in a drop-down menu gets one line, while other items and other
                    // hosts get a second line one pixel below.
                    if (!isSeparator || drawingInStandardMenu)
                    {
                        y++;
                        e.Graphics.DrawLine(pen2, bounds.Left + 1, y, bounds.Right - 1, y);
                    }
                }
            }
            finally
            {
                // The pens are created in this method, so they are disposed in finally even when a
                // DrawLine call throws; the null checks cover a failure before they were assigned.
                if ((disposePen) && (pen != null))
                {
                    pen.Dispose();
                }
                if ((disposePen2) && (pen2 != null))
                {
                    pen2.Dispose();
                }
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            ToolStrip toolStrip = e.ToolStrip;
            Graphics graphics = e.Graphics;
            Color color = StyleManager.Style.NavigationStripBottomColor1;
            Color color2 = StyleManager.Style.NavigationStripBottomColor1;
            Color color3 = StyleManager.Style.NavigationStripBottomColor1;
            Color color4 = StyleManager.Style.NavigationStripBottomColor1;

            // Menu strips and status strips are left without a border, while other strips such as
            // context menus get one.
            if ((!(toolStrip is MenuStrip) && !(toolStrip is StatusStrip)))
            {
                Rectangle bounds = new Rectangle(Point.Empty, toolStrip.Size);
                using (System.Drawing.Pen pen = new Pen(color))
                {

                    // Width and height are reduced by 1 because DrawRectangle with a one-pixel pen
                    // covers width + 1 pixels, so this keeps the border inside the strip.
                    graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        #endregion
    }
}
