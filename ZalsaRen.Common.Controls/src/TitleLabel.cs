/*
 * Draws a section-title label: bold text followed by an etched horizontal rule, or only a rule
 * when the text is empty. Each painting step is first offered to the skin renderer
 * (PaintTitleLabel, PaintLabel, PaintLine), and the label draws its own version with system pens
 * only when the renderer leaves the arguments unhandled. The renderer is the explicitly set one,
 * or else the form's renderer, or else the global SkinManager renderer. Changing the renderer or
 * CssClass repaints the control.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZalsaRen.Common.Controls
{
	[ToolboxBitmap(typeof(Label))]
	public class TitleLabel : Label, ISkinable
	{
		private SystemSkinRenderer	_renderer;
		private string	_cssClass = string.Empty;

		public TitleLabel()
		{
			// UserPaint, AllPaintingInWmPaint and DoubleBuffer let OnPaint draw everything into a
			// buffer. ResizeRedraw repaints the whole control on resize so the rule follows the
			// new width.
			SetStyle( ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | 
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
            // With AutoSize off the control keeps its assigned size, so the rule spans the full
            // client width rather than the text's width.
            AutoSize = false;
		}

        [DefaultValue("")]        
        public string CssClass
        {
            get { return _cssClass; }
            set 
            {
                // Only a real change invalidates, so assigning the same class again does not
                // repaint.
                if (_cssClass != value) 
                { 
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]        
        public SystemSkinRenderer SkinRenderer
        {
            get 
            {
                // A null field means no explicit renderer. The lookup runs on every get and its
                // result is not stored.
                if (_renderer == null) 
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;
                    else
                        return global::ZalsaRen.Common.Controls.SkinManager.Renderer;
                }
                else
                { 
                    return _renderer;
                }
            }
            set 
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    Invalidate();
                }                
            }
        }

        private bool ShouldSerializeSkinRenderer() 
        {
            // The renderer is serialized only when it was set explicitly and differs from what the
            // form would supply.
            return (_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this));
        }

        private void ResetSkinRenderer() 
        {
            // Clearing the field returns the getter to its lookup chain.
            SkinRenderer = null;
        }
        
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Control")]
        public override Color BackColor 
		{
			get 
			{
                // When the renderer paints the form background, the label reports Transparent so
                // that background shows through.
                if (SkinRenderer.SupportsFormBackgroundPainting())
				    return Color.Transparent;
                else
                    return base.BackColor;
			}
			set 
			{
				base.BackColor = value;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
            PaintTextArgs textargs = new PaintTextArgs( e.Graphics, 
                Text, 
                Font, 
                ClientRectangle, 
                ForeColor,
                TextFormatFlags.VerticalCenter);
				
            // The renderer gets the first chance to paint the whole label. If it marks the
            // arguments Handled, nothing else is drawn.
            SkinRenderer.PaintTitleLabel(this, textargs);

            if (textargs.Handled)
                return;

            Graphics g = e.Graphics;

			using (StringFormat format = new StringFormat())
			{
				format.LineAlignment = StringAlignment.Center;

				Rectangle line = ClientRectangle;
				// Shrinking by one puts Right and Bottom on the last visible pixel, e.g. a width
				// of 100 gives Right 99.
				line.Height --;
				line.Width --;
                
				if (Text.Length == 0)
				{
                    // For empty text, the fallback draws a shadow line at mid-height and a
                    // highlight line one pixel below it. A height of 20 becomes 19, so the lines
                    // fall at Top+9 and Top+10.
                    PaintLineArgs lineargs = new PaintLineArgs(e.Graphics, new Rectangle(line.Left, line.Top + line.Height / 2, line.Width,0), true);
                    SkinRenderer.PaintLine(this, lineargs);
                    if (!lineargs.Handled)
                    {
					
					    g.DrawLine(SystemPens.ButtonHighlight,
						    line.Left, line.Top + line.Height/2 + 1,
						    line.Right, line.Top + line.Height/2 + 1);
					
					    g.DrawLine(SystemPens.ButtonShadow,
						    line.Left, line.Top + line.Height/2,
						    line.Right, line.Top + line.Height/2);
                    }
				}
				else
				{
					using (Font font = new Font(Font, FontStyle.Bold))
					{
						Size size = TextRenderer.MeasureText(Text, font);
						    
						Rectangle text = ClientRectangle;
						text.X += 2;

                        // Under composition with a Black back color, the text goes through
                        // GlassTextRenderer and bypasses the skin's PaintLabel.
                        if (ControlTools.IsCompositionEnabled && (BackColor == Color.Black))
                        {
                            GlassTextRenderer.DrawText(g, Text, font, text, 8, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                        }
                        else
                        {
                            // A second shift starts the skinned text 4 pixels in.
                            text.X += 2;
						    
                            Color groupTextColor = SkinRenderer.GroupTextColor;                            
                            PaintStateTextArgs textState = new PaintStateTextArgs(g, Text, font, text, groupTextColor, TextFormatFlags.VerticalCenter);
                            SkinRenderer.PaintLabel(this, textState);
						    if (!textState.Handled)
							    textState.DrawDefault();

						    // Under Aero the later fallback rule drops one pixel.
						    if (ControlTools.IsAeroThemeActive)
							    line.Offset(0, 1);
                        }
                        
						// The right rule segment starts span pixels from the left to clear the
						// text. For text 60 wide, it runs from Left+62 to Right, after a short
						// stub from Left to Left+3.
						int span = size.Width + 2;

                        // The renderer receives a zero-height rectangle two pixels above the
                        // bottom, whereas the fallback draws near mid-height.
                        PaintLineArgs lineargs = new PaintLineArgs(e.Graphics, new Rectangle(line.Left, line.Bottom - 2, line.Width, 0), true);
                        SkinRenderer.PaintLine(this, lineargs);
                        if (!lineargs.Handled)
                        {
						    g.DrawLine(SystemPens.ButtonHighlight,
							    line.Left, line.Top + line.Height/2 + 2,
							    line.Left + 3, line.Top + line.Height/2 + 2);
						
						    g.DrawLine(SystemPens.ButtonShadow,
							    line.Left, line.Top + line.Height/2 + 1,
							    line.Left + 3, line.Top + line.Height/2 + 1);
						
						    g.DrawLine(SystemPens.ButtonHighlight,
							    line.Left + span, line.Top + line.Height/2 + 2,
							    line.Right, line.Top + line.Height/2 + 2);
						
						    g.DrawLine(SystemPens.ButtonShadow,
							    line.Left + span, line.Top + line.Height/2 + 1,
							    line.Right, line.Top + line.Height/2 + 1);
                        }
					}
				}
            }
		}
	}
}
