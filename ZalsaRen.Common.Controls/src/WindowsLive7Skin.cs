using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
namespace ZalsaRen.Common.Controls
{
	[DisplayName("Windows Seven Blue Live")]
	[DesignerCategory("Code")]
	public class WindowsLive7Skin:Office2007BlueSkinRenderer
	{

		public WindowsLive7Skin()
		{
			SetBaseColor(Color.FromArgb(216,228,242));
			SetControlBorderColor(Color.FromArgb(149,181,210));
			this._highlightColor=Color.FromArgb(170,190,255);
		}


		///<summary>
		///Permet de peindre le text d'un nenu
		///</summary>
		public override bool PaintMenuItemText(Graphics g,string text,Font font,Rectangle r,TextFormatFlags alignement,DrawItemState state)
		{
			r.Y+=2;

			switch(state)
			{
				case DrawItemState.None :
				{
					ControlTools.DrawGlowText(g,r,text,font,Color.Black,Color.White,alignement,0);
					return true;
				}
				case DrawItemState.Default :
				{
					ControlTools.DrawGlowText(g,r,text,font,Color.Black,Color.White,alignement,4);
					return true;
				}
				case DrawItemState.Disabled :
				{
					ControlTools.DrawGlowText(g,r,text,font,Color.Gray,Color.Transparent,alignement,0);
					return true;
				}
				case DrawItemState.Selected :
				{
					ControlTools.DrawGlowText(g,r,text,font,Color.Black,Color.White,alignement,10);
					return true;
				}
				case DrawItemState.HotLight :
				{
					ControlTools.DrawGlowText(g,r,text,font,Color.Black,Color.White,alignement,8);
					return true;
				}
				case DrawItemState.Grayed :
				case (DrawItemState.Grayed|DrawItemState.Selected) :
				{
					return false;
				}
			}
			return false;
		}

		///<summary>
		///Permet de peindre les dessiner d'un élément de menu
		///</summary>
		public override bool PaintMenuItemBackground(Graphics g,Rectangle r,DrawItemState state)
		{
			switch(state)
			{
				case DrawItemState.Selected :
				case DrawItemState.HotLight :
				{
					r.X+=2;
					r.Width-=2;
					r.Height--;
					PaintListItemBackground(g,r,true,true,true,true,true,true);
					break;
				}
			}
			return true;
		}

		///<summary>
		///Methode de dessin du bacground des ongletes TabPage
		///</summary>
		///<param name="sender">Control qui envoie la requête</param>
		///<param name="e">PaintStateArgs contenant les informations de dessins</param>
		public override void PaintTabItemBackground(ISkinable sender,PaintTabItemArgs e)
		{
			if((e.State==DrawItemState.HotLight)&&
				((e.Alignment==TabAlignment.Left)||
				(e.Alignment==TabAlignment.Right)))
			{
				Rectangle rc=e.Bounds;
				rc.Width--;
				rc.Height--;
				e.Handled=PaintToolStripButtonBackground(e.Graphics,rc,DrawItemState.HotLight);
			}
			else
				base.PaintTabItemBackground(sender,e);
		}

		///<summary>
		///Methode de dessin du bouton de la ComboBox
		///</summary>
		///<param name="sender">Control qui envoie la requête</param>
		///<param name="e">PaintStateArgs contenant les informations de dessins</param>
		///<param name="comboBoxState">Etat précis du bouton de la combobox</param>
		public override void PaintComboBoxButtonBackground(ISkinable sender,PaintStateArgs e,ControlState comboBoxState)
		{
			if(!(sender is NumericUpDown)&&
				((e.State==DrawItemState.None)||(e.State==DrawItemState.Disabled)))
				PaintTextBoxBackground(sender,e.Graphics,e.Bounds,comboBoxState);
			else
				PaintButtonBackground(sender,e);
			e.Handled=true;
		}


		///<summary>
		///Methode de dessin du bacground d'un Boutton 
		///</summary>
		///<param name="sender">Control qui envoie la requête</param>
		///<param name="e">PaintStateArgs contenant les informations de dessins</param>
		public override void PaintButtonBackground(ISkinable sender,PaintStateArgs e)
		{
			Graphics g=e.Graphics;
			Rectangle rc=e.Bounds;

			Color gradientTopColor=Color.White;
			Color gradientBottomColor=Color.FromArgb(207,207,207);

			Color sndBottomTopColor=Color.FromArgb(235,235,235);
			Color sndBottomBottomColor=Color.FromArgb(221,221,221);

			CRect rcTopPart=(CRect)rc;
			CRect rcBottomPart=(CRect)rc;
			rcTopPart.left+=1;
			rcBottomPart.left+=1;
			rcTopPart.right-=1;
			rcBottomPart.right-=1;
			rcTopPart.bottom=rcTopPart.top+(rcTopPart.Height()/2);
			rcBottomPart.top=rcTopPart.bottom;

			switch(e.State)
			{
				case DrawItemState.None :
				case DrawItemState.Default :
				{
					ControlTools.DrawGradient(g,rcTopPart,gradientTopColor,	sndBottomTopColor,true);
					ControlTools.DrawGradient(g,rcBottomPart,sndBottomBottomColor,gradientBottomColor,true);

					CRect rcInnerBorder=(CRect)rc;
					rcInnerBorder.top+=1;
					rcInnerBorder.bottom-=1;
					rcInnerBorder.left+=1;
					rcInnerBorder.right-=1;
					ControlTools.Draw3dRect(g,rcInnerBorder,TopGradient,TopGradient);
					break;
				}
				case DrawItemState.Disabled :
				{
					Color col=ControlTools.ShadePixels(TopGradient,BottomGradient,50);
					using (SolidBrush br=new SolidBrush(col))
						g.FillRectangle(br,rc);
					break;
				}
				case DrawItemState.Selected :
				{
					ControlTools.DrawGradient(g,rc,HighlightColor,HighlightColor,true);
					break;
				}
				case DrawItemState.HotLight :
				{
					PaintToolStripButtonBackground(g,rc,DrawItemState.HotLight);
					break;
				}
			}
			
			if(e.State==DrawItemState.Selected)
				ControlTools.Draw3dRect(g,rc,HighlightColor,HighlightColor);
			else
			{
				if(e.State==DrawItemState.Default)
				{
					CRect rcFocus=(CRect)rc;
					rcFocus.InflateRect(-1,-1);
					ControlTools.Draw3dRect(g,rcFocus,ControlTools.ColorMixHighlightBtnFace,ControlTools.ColorMixHighlightBtnFace);
				}
			}

#if !PocketPC
			Color penColor=ControlTools.MakeGrayScale(ControlBorderColor,66);
			using(Pen pen=new Pen(penColor))
			{
				g.DrawLine(pen,rc.Left+1,rc.Top,rc.Right-2,rc.Top);
				g.DrawLine(pen,rc.Left,rc.Top+1,rc.Left,rc.Bottom-2);
				g.DrawLine(pen,rc.Right-1,rc.Top+1,rc.Right-1,rc.Bottom-2);
				g.DrawLine(pen,rc.Left+1,rc.Bottom-1,rc.Right-2,rc.Bottom-1);
			}
#endif
			e.Handled=true;
		}


		///<summary>
		///Methode de dessin Bacground de ToolStripButton
		///</summary>
		///<param name="g">Graphique sur lequel dessiner</param>
		///<param name="r">Rectangle contenant la zone de dessins</param>
		///<param name="state">Etat du dessins win32 </param>
		public override bool PaintToolStripButtonBackground(Graphics g,Rectangle r,DrawItemState state)
		{
			if((state&DrawItemState.Disabled)!=0)
				return true;

			Color topGradientBegin=Color.FromArgb(248,251,254);
			Color topGradientEnd=Color.FromArgb(237,242,250);
			Color bottomGradientBegin=Color.FromArgb(215,228,244);
			Color bottomGradientEnd=Color.FromArgb(193,210,232);

			Color innerBorderColor=Color.FromArgb(170,188,211);

			if(state==DrawItemState.Checked)
			{
				topGradientBegin=Color.FromArgb(197,214,238);
				topGradientEnd=Color.FromArgb(236,237,246);
				bottomGradientBegin=Color.FromArgb(236,237,246);
				bottomGradientEnd=Color.FromArgb(250,252,255);
				innerBorderColor=Color.FromArgb(174,189,215);
			}
			else if(state==DrawItemState.Selected)
			{
				topGradientBegin=Color.FromArgb(221,234,239);
				topGradientEnd=Color.FromArgb(217,226,243);
				bottomGradientBegin=Color.FromArgb(206,216,237);
				bottomGradientEnd=Color.FromArgb(206,217,238);
				innerBorderColor=Color.FromArgb(174,189,215);
			}

			if( (state==DrawItemState.Checked)||(state==DrawItemState.HotLight)||(state==DrawItemState.Selected))
			{
				r.Inflate(-1,-1);

				CRect rcTopHalf=(CRect)r;
				CRect rcBottomHalf=rcTopHalf;
				rcTopHalf.bottom=rcTopHalf.top+(rcTopHalf.Height()/2);
				rcBottomHalf.top=rcTopHalf.bottom;

				ControlTools.DrawGradient(g,rcTopHalf,topGradientBegin,topGradientEnd,true);
				ControlTools.DrawGradient(g,rcBottomHalf,bottomGradientBegin,bottomGradientEnd,true);

				CRect rcColA=rcTopHalf;
				rcColA.bottom+=3;
				rcColA.top=rcColA.bottom-4;
				ControlTools.DrawGradient(g,rcColA,topGradientEnd,bottomGradientBegin,true);

				using(Pen semiTransp=new Pen(topGradientEnd))
				{
					g.DrawLine(semiTransp,r.Left+1,r.Top,r.Right-1,r.Top);
					g.DrawLine(semiTransp,r.Right,r.Top+1,r.Right,r.Bottom-1);
					g.DrawLine(semiTransp,r.Left,r.Top+1,r.Left,r.Bottom-1);
					g.DrawLine(semiTransp,r.Left+1,r.Bottom,r.Right-1,r.Bottom);
				}

				r.Inflate(1,1);
				using(Pen pn=new Pen(innerBorderColor))
				{
					g.DrawLine(pn,r.Left+1,r.Top,r.Right-1,r.Top);
					g.DrawLine(pn,r.Right,r.Top+1,r.Right,r.Bottom-1);
					g.DrawLine(pn,r.Left,r.Top+1,r.Left,r.Bottom-1);
					g.DrawLine(pn,r.Left+1,r.Bottom,r.Right-1,r.Bottom);
				}
			}

			return true;
		}

		public override bool PaintListItemBackground(Graphics g,Rectangle rcItem,bool selected,bool tracked,bool focusedItem,bool hasFocus,bool drawFocusStart,bool drawFocusEnd)
		{

			int xShift=0;
			int yShift=1;
			if(drawFocusEnd)
				yShift=2;
			if(drawFocusStart)
				xShift=1;




			Rectangle rc=rcItem;
			if((rc.Width<=0)||(rc.Height<=0))
				return true;

			Color topColor=Color.FromArgb(220,235,252);

			Color sndTopColor=Color.FromArgb(207,227,252);
			Color sndBottomColor=Color.FromArgb(193,219,252);

			Color outLineColor=Color.FromArgb(125,162,206);
			if(selected)
			{
				topColor=ControlTools.ShadePixels(topColor,Color.FromArgb(255,255,255),75);

				sndTopColor=ControlTools.ShadePixels(sndTopColor,Color.FromArgb(255,255,255),75);
				sndBottomColor=ControlTools.ShadePixels(sndBottomColor,Color.FromArgb(255,255,255),75);

				outLineColor=ControlTools.ShadePixels(outLineColor,Color.FromArgb(255,255,255),75);
			}
			else
			{
				if(tracked)
				{
					topColor=ControlTools.ShadePixels(topColor,Color.FromArgb(255,255,255),30);

					sndTopColor=ControlTools.ShadePixels(sndTopColor,Color.FromArgb(255,255,255),30);
					sndBottomColor=ControlTools.ShadePixels(sndBottomColor,Color.FromArgb(255,255,255),30);

					outLineColor=ControlTools.ShadePixels(outLineColor,Color.FromArgb(255,255,255),30);
				}
			}
			if(selected||tracked)
				ControlTools.DrawGradient(g,rcItem,topColor,sndBottomColor,true);

			if(tracked||focusedItem||selected)
			{
				using (Pen pn=new Pen(outLineColor))
				{
					g.DrawLine(pn,rc.Left+xShift,rc.Top,rc.Right-yShift,rc.Top);
					g.DrawLine(pn,rc.Left+xShift,rc.Bottom-1,rc.Right-yShift,rc.Bottom-1);
					
					if(drawFocusEnd)
						g.DrawLine(pn,rc.Right-1,rc.Top+1,rc.Right-1,rc.Bottom-2);
					if(drawFocusStart)
						g.DrawLine(pn,rc.Left,rc.Top+1,rc.Left,rc.Bottom-2);
				}
			}
			rc.Inflate(-1,-1);


			xShift=-1;
			yShift=0;
			if(drawFocusEnd)
				yShift=1;
			if(drawFocusStart)
				xShift=0;

			using (Pen pn=new Pen(Color.FromArgb(102,Color.White)))
			{
				g.DrawLine(pn,rc.Left+xShift,rc.Top,rc.Right-yShift,rc.Top);
				g.DrawLine(pn,rc.Left+xShift,rc.Bottom-1,rc.Right-yShift,rc.Bottom-1);

				if(drawFocusEnd)
					g.DrawLine(pn,rc.Right-1,rc.Top+1,rc.Right-1,rc.Bottom-2);
				if(drawFocusStart)
					g.DrawLine(pn,rc.Left,rc.Top+1,rc.Left,rc.Bottom-2);
			}

			return true;
	
		}
	}
}
