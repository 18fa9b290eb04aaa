/*
 * Draws and drives a rubber-band selection rectangle on a WinForms control: the host forwards
 * mouse, paint and scroll events to TrackRubberBand, DrawRubberBand and OnScroll, and calls
 * SetRect or ClearRect to place or drop the selection. The committed bounds live in _trackerRect,
 * while a drag edits the preview _movingRect and commits it to _trackerRect on release. _activePin
 * records which handle is being dragged, and hitNothing means idle. RectMoving reports each
 * preview step and RectMoved reports the committed rectangle. With no selection, a left-button
 * drag creates a new rectangle, and GenerateRectangle normalizes corners and snaps them to an
 * optional grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ZalsaRen.Common.Controls
{
    public class RectTracker
    {

        #region Member fields

        /// <summary>
        /// Side length of each handle square, and also the unit for the repaint margin in
        /// InvalidateRectangle.
        /// </summary>
        private const int pinSize = 2;

	    /// <summary>
	    /// Bit flags chosen by masking. The default shows the handles and draws the dotted outline.
	    /// </summary>
	    private StyleFlags _style = (StyleFlags)(StyleFlags.ResizePinNoHide | StyleFlags.DottedLine);

	    /// <summary>
	    /// The handle being dragged. Any value other than hitNothing means a drag or creation is in
	    /// progress, and it keeps its value until the release or a right-click cancel.
	    /// </summary>
	    private HitTesting _activePin = HitTesting.hitNothing;

	    /// <summary>
	    /// Committed bounds in the host control's client coordinates. During a drag they stay fixed
	    /// and serve as the anchor for the edges that are not moving.
	    /// </summary>
	    private Rectangle _trackerRect = new Rectangle(0,0,0,0);
        /// <summary>
        /// Preview bounds recomputed on every drag step and copied into _trackerRect only when the
        /// drag finishes.
        /// </summary>
        private Rectangle _movingRect  = new Rectangle(0,0,0,0);

	    /// <summary>
	    /// Cursor position relative to the rectangle's top-left corner, taken when a move starts,
	    /// so the rectangle doesn't jump to the cursor.
	    /// </summary>
	    private Point _middleHitOffset = new Point(0, 0);
	    /// <summary>
	    /// True once SetRect has been called and until ClearRect. Hit testing, drawing and
	    /// scrolling all do nothing without it.
	    /// </summary>
	    private bool _hasSelection = false;

	    /// <summary>
	    /// True between the first left-button call that starts creating a rectangle and the next
	    /// call without the left button.
	    /// </summary>
	    private bool _isCreating = false;

	    public delegate void RectMovedEventHandler(object sender, Rectangle position);
	    public event RectMovedEventHandler RectMoved;

	    public event RectMovedEventHandler RectMoving;
        private bool _enableCreation = true;

        /// <summary>
        /// Grid step in pixels. A value of 1 or less turns snapping off in GenerateRectangle.
        /// </summary>
        private int _gridAlign = 1;
	    private Point _gridOrigin = new Point(0, 0);

        #endregion

        #region Properties

        [System.ComponentModel.DefaultValue(true)]
        public bool EnableCreation
        {
            get { return this._enableCreation; }
            set 
            {
                this._enableCreation = value;
                // Turning creation on or off also ends any creation in progress.
                this._isCreating = false;
            }
        }

        #endregion


        #region Internal methods

        /// <summary>
        /// Draws eight small squares at the corners and edge midpoints. Squares on the left and top
        /// sit outside the edge at X or Y minus pinSize, while those on the right and bottom start
        /// on the edge.
        /// </summary>
        private void DrawResizePin(PaintEventArgs e)
	    {
		    // Generates the pins at 0, 45, 90, 135, 180, 225, 270 and 315 degrees.
		    Rectangle pinTL = new Rectangle(_trackerRect.X - pinSize, _trackerRect.Y - pinSize, pinSize, pinSize);
		    Rectangle pinMT = new Rectangle(_trackerRect.X + _trackerRect.Width / 2, _trackerRect.Y - pinSize, pinSize, pinSize);
		    Rectangle pinTR = new Rectangle(_trackerRect.X + _trackerRect.Width, _trackerRect.Y - pinSize, pinSize, pinSize);
		    Rectangle pinLM = new Rectangle(_trackerRect.X + _trackerRect.Width, _trackerRect.Y + _trackerRect.Height / 2, pinSize, pinSize);
		    Rectangle pinBR = new Rectangle(_trackerRect.X + _trackerRect.Width, _trackerRect.Y + _trackerRect.Height, pinSize, pinSize);
		    Rectangle pinMB = new Rectangle(_trackerRect.X + _trackerRect.Width / 2, _trackerRect.Y + _trackerRect.Height, pinSize, pinSize);
		    Rectangle pinBL = new Rectangle(_trackerRect.X - pinSize, _trackerRect.Y + _trackerRect.Height, pinSize, pinSize);
		    Rectangle pinRM = new Rectangle(_trackerRect.X - pinSize, _trackerRect.Y + _trackerRect.Height / 2, pinSize, pinSize);
            using (Pen borderPen = new Pen(Color.Black, 2))
            {
		        e.Graphics.DrawRectangle(borderPen, pinTL);
		        e.Graphics.DrawRectangle(borderPen, pinMT);
		        e.Graphics.DrawRectangle(borderPen, pinTR);
		        e.Graphics.DrawRectangle(borderPen, pinLM);
		        e.Graphics.DrawRectangle(borderPen, pinBR);
		        e.Graphics.DrawRectangle(borderPen, pinMB);
		        e.Graphics.DrawRectangle(borderPen, pinBL);
		        e.Graphics.DrawRectangle(borderPen, pinRM);
            }
	    }
        
        // Hit testing of the current rectangle. Return values are in RectTracker.HitTesting Enum
	    public RectTracker.HitTesting HitTest(MouseEventArgs e)
	    {
            if (!_hasSelection) return HitTesting.hitNothing;
            // Each handle is a 7x7 zone (±3 px, both ends inclusive) around a corner or midpoint.
            // For rect (10,10,100,50), the top handle covers x 57..63 and y 7..13.
            int lSizeHalf = 3;
		    // The first match wins, so where zones overlap on a narrow rectangle, corners take
		    // precedence over edges in this order.
		    if ((e.X >= _trackerRect.X - lSizeHalf) && (e.X <= _trackerRect.X + lSizeHalf) && (e.Y >= _trackerRect.Y - lSizeHalf) && (e.Y <= _trackerRect.Y + lSizeHalf))
			    return HitTesting.hitTopLeft;

		    if ((e.X >= _trackerRect.X + _trackerRect.Width / 2 - lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width / 2 + lSizeHalf) && (e.Y >= _trackerRect.Y - lSizeHalf) && (e.Y <= _trackerRect.Y + lSizeHalf))
			    return HitTesting.hitTop;

		    if ((e.X >= _trackerRect.X + _trackerRect.Width - lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width + lSizeHalf) && (e.Y >= _trackerRect.Y - lSizeHalf) && (e.Y <= _trackerRect.Y + lSizeHalf))
			    return HitTesting.hitTopRight;

		    if ((e.X >= _trackerRect.X + _trackerRect.Width - lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width + lSizeHalf) && (e.Y >= _trackerRect.Y + _trackerRect.Height / 2 - lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height / 2 + lSizeHalf))
			    return HitTesting.hitRight;

		    if ((e.X >= _trackerRect.X + _trackerRect.Width - lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width + lSizeHalf) && (e.Y >= _trackerRect.Y + _trackerRect.Height - lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height + lSizeHalf))
			    return HitTesting.hitBottomRight;

		    if ((e.X >= _trackerRect.X + _trackerRect.Width / 2 - lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width / 2 + lSizeHalf) && (e.Y >= _trackerRect.Y + _trackerRect.Height - lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height + lSizeHalf))
			    return HitTesting.hitBottom;

		    if ((e.X >= _trackerRect.X - lSizeHalf) && (e.X <= _trackerRect.X + lSizeHalf) && (e.Y >= _trackerRect.Y + _trackerRect.Height - lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height + lSizeHalf))
			    return HitTesting.hitBottomLeft;

		    if ((e.X >= _trackerRect.X - lSizeHalf) && (e.X <= _trackerRect.X + lSizeHalf) && (e.Y >= _trackerRect.Y + _trackerRect.Height / 2 - lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height / 2 + lSizeHalf))
			    return HitTesting.hitLeft;

		    // The move zone is the interior inset by 3 px, e.g. x 13..107 and y 13..57 for rect
		    // (10,10,100,50), so it never overlaps a handle zone.
		    if ((e.X >= _trackerRect.X + lSizeHalf) && (e.X <= _trackerRect.X + _trackerRect.Width - lSizeHalf) && (e.Y >= _trackerRect.Y + lSizeHalf) && (e.Y <= _trackerRect.Y + _trackerRect.Height - lSizeHalf))
			    return HitTesting.hitMiddle;

		    return HitTesting.hitNothing;
	    }

	    /// <summary>
	    /// Setting a rectangle abandons any active drag and repaints around the old and new bounds.
	    /// </summary>
	    public void SetRect(Control frm,Rectangle rcItem)
	    {
		    // Repaints the old area before replacing it, so the previous outline and handles are
		    // erased.
		    if (_hasSelection)
			    frm.Invalidate(InvalidateRectangle(_trackerRect), true);
		    _hasSelection = true;
            _activePin = HitTesting.hitNothing;
		    _trackerRect = rcItem;
		    frm.Invalidate(InvalidateRectangle(_trackerRect), true);
        }

	    public void ClearRect(Control frm)
	    {
		    _hasSelection = false;
            _activePin = HitTesting.hitNothing;
            // Uses the last bounds, which are left unchanged, to erase what was drawn.
            frm.Invalidate(InvalidateRectangle(_trackerRect), true);
        }

	    public void DrawRubberBand(Control frm,PaintEventArgs e)
	    {
            if (_hasSelection)
            {
                if ((this._style & (StyleFlags.DottedLine | StyleFlags.SolidLine)) != 0)
                {
                    // If both line flags are set, the dotted style wins.
                    if ((this._style & StyleFlags.DottedLine) != 0)
                    {
                        using (Pen mobilePen = new Pen(Color.Gray))
                        {
                            // Gray 2-on, 2-off dashes drawn four times, each 1 px larger on every
                            // side, which gives a 4-pixel-thick dashed band around the selection.
                            mobilePen.DashPattern = new float[] { 2.0F, 2.0F };
                            mobilePen.DashOffset = 5;

                            Rectangle lDraw = _trackerRect;
                            e.Graphics.DrawRectangle(mobilePen, lDraw);
                            lDraw.Inflate(1, 1);
                            e.Graphics.DrawRectangle(mobilePen, lDraw);
                            lDraw.Inflate(1, 1);
                            e.Graphics.DrawRectangle(mobilePen, lDraw);
                            lDraw.Inflate(1, 1);
                            e.Graphics.DrawRectangle(mobilePen, lDraw);
                            lDraw.Inflate(1, 1);
                        }

                    }
                    else
                        e.Graphics.DrawRectangle(Pens.SteelBlue, _trackerRect);
                }

                if ((this._style & (StyleFlags.ResizePinNoHide | StyleFlags.ResizePinAutoHide | StyleFlags.ResizePinAlwaysHide)) != 0)
                {
                    // With AutoHide, handles are hidden while the host shows the Cross cursor,
                    // which TrackRubberBand sets during creation.
                    if ((this._style & StyleFlags.ResizePinNoHide) != 0)
                        DrawResizePin(e);

                    if ((this._style & StyleFlags.ResizePinAutoHide) != 0 && frm.Cursor != Cursors.Cross)
                        DrawResizePin(e);
                }
            }

            if (_hasSelection || _isCreating)
            {
               
                if (_activePin != HitTesting.hitNothing)
                {
                    // While creating, the width or height must reach 8 pixels.
                    if (!_isCreating || (_isCreating && (_movingRect.Width >= 8 || _movingRect.Height >= 8)))
                    {
                        // Nothing is drawn while the preview still equals the committed bounds,
                        // e.g. right after a drag starts.
                        if (!_movingRect.Equals(_trackerRect))
                        {
                            if (_isCreating)
                            {
                                // Creation shows a translucent highlight fill (alpha 35 of 255)
                                // with a solid highlight border. Moving or resizing only shows a
                                // focus rectangle.
                                Color colRubberBand = Color.FromArgb(35, SystemColors.Highlight);
                                using (Brush brush = new SolidBrush(colRubberBand))
                                {
                                    e.Graphics.FillRectangle(brush, _movingRect);
                                }

                                e.Graphics.DrawRectangle(SystemPens.Highlight, _movingRect);
                            }
                            else
                                ControlPaint.DrawFocusRectangle(e.Graphics, _movingRect);
                        }
                    }
                }
            }
        }

        public void OnScroll(Control frm, ScrollEventArgs se)
        {
            if (!_hasSelection) return;

            if (se.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // The offset is OldValue minus NewValue, so scrolling from 0 to 20 shifts the
                // rectangle 20 px left and keeps it over the same content.
                _trackerRect.Offset(se.OldValue - se.NewValue, 0);
                // Only the new bounds are repainted.
                frm.Invalidate(InvalidateRectangle(), true);

            }

            if (se.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                _trackerRect.Offset(0, se.OldValue - se.NewValue);
                frm.Invalidate(InvalidateRectangle(), true);
            }
        }

	    /// <summary>
	    /// Meant to be called for each mouse event. A call with the left button pressed counts as
	    /// one drag step, and a call without it while a handle is active counts as the release.
	    /// </summary>
	    public void TrackRubberBand(Control frm, MouseEventArgs e)
	    {
		    // create new rect tracker.
		    if (!_hasSelection)
		    {
                if (this._enableCreation)
                {

                    if (e.Button == MouseButtons.Left)
                    {
                        if (!_isCreating)
                        {
                            _isCreating = true;
                            // The new rectangle starts as 1x1 at the press point, and the top-left
                            // handle is treated as dragged. Its right and bottom edges therefore
                            // stay anchored at press point + 1 while the cursor moves the other
                            // corner.
                            _movingRect = new Rectangle(e.X, e.Y, 1, 1);
                            _trackerRect = _movingRect;
                            _activePin = HitTesting.hitTopLeft;
                        }
                        else
                        {
                            // Switches to the Cross cursor once one side reaches 8 px.
                            if (_movingRect.Width >= 8 || _movingRect.Height >= 8)
                                frm.Cursor = Cursors.Cross;
                        }
                    }
                    else
                    {
                        if (_isCreating)
                        {
                            _isCreating = false;

                            // On release, a rectangle with either side under 8 px is discarded by
                            // clearing the active handle, so the commit branch below doesn't run.
                            if (_movingRect.Width < 8 || _movingRect.Height < 8)
                                _activePin = HitTesting.hitNothing;

                            frm.Invalidate();
                        }
                    }
                }




		    }


	        // Repaints the tracker area so that AutoHide handles appear or disappear as the cursor
	        // changes.
	        if ((this._style & StyleFlags.ResizePinAutoHide) != 0 && frm.Cursor != Cursors.Arrow)
	            frm.Invalidate(InvalidateRectangle(), true);


		    HitTesting lHit = HitTest(e);
		
		    // During a drag the active handle overrides what is under the cursor, so the cursor
		    // shape stays the same even when the mouse leaves the handle zone.
		    if (_activePin != HitTesting.hitNothing)
			    lHit = _activePin;
		
		
		    // Set the cursor
		    if (!_hasSelection)
		    {
			    // While creating, the cursor is left as set above, either default or Cross.
			    if (!_isCreating)
				    frm.Cursor = Cursors.Arrow;
		    }
		    else
		    {
			    // Each handle gets the resize cursor for its axis: diagonal for corners, vertical
			    // or horizontal for edge midpoints, and four-way for the interior.
			    switch (lHit)
			    {
				    case HitTesting.hitTopLeft:
					    frm.Cursor = Cursors.SizeNWSE;
					    break;

				    case HitTesting.hitTop:
					    frm.Cursor = Cursors.SizeNS;
					    break;

				    case HitTesting.hitTopRight:
					    frm.Cursor = Cursors.SizeNESW;
					    break;

				    case HitTesting.hitRight:
					    frm.Cursor = Cursors.SizeWE;
					    break;

				    case HitTesting.hitBottomRight:
					    frm.Cursor = Cursors.SizeNWSE;
					    break;

				    case HitTesting.hitBottom:
					    frm.Cursor = Cursors.SizeNS;
					    break;

				    case HitTesting.hitBottomLeft:
					    frm.Cursor = Cursors.SizeNESW;
					    break;

				    case HitTesting.hitLeft:
					    frm.Cursor = Cursors.SizeWE;
					    break;

				    case HitTesting.hitMiddle:
					    frm.Cursor = Cursors.SizeAll;
					    break;

				    case HitTesting.hitNothing:
					    frm.Cursor = Cursors.Arrow;
					    break;
			    }
		    }

		
		    //  Cancel action at right click
		    if ((e.Button & MouseButtons.Right) == MouseButtons.Right && _activePin != HitTesting.hitNothing)
		    {
			    // Clearing the active handle cancels the drag. The preview is never copied into
			    // _trackerRect, and both areas are repainted to erase it.
			    _activePin = HitTesting.hitNothing;
			    frm.Invalidate(InvalidateRectangle(_movingRect), true);
			    frm.Invalidate(InvalidateRectangle(_trackerRect), true);
                
		    }

		
		    if (e.Button == MouseButtons.Left)
		    {
			    // Starts rubber band tracking.
			    if (_activePin == HitTesting.hitNothing)
			    {
				    // The first left-button step only records the handle under the cursor. If that
				    // is hitNothing, the next step records again, so clicking outside never starts
				    // a drag.
				    _movingRect = _trackerRect;
				    _activePin = lHit;

				    // If hit middle of rectangle, reset offset for move calculation.
				    if (_activePin == HitTesting.hitMiddle)
					    _middleHitOffset = new Point(e.X - _movingRect.Left, e.Y - _movingRect.Top);
			    }
			    else
			    {
                    // Erases the previous preview before it is recomputed.
                    frm.Invalidate(InvalidateRectangle(_movingRect), true);

				    // track rectangle
				    switch (_activePin)
				    {
					    case HitTesting.hitTopLeft:
						    // The dragged corner or edge follows the cursor, and the other edges
						    // come from _trackerRect. Dragging past the opposite edge flips the
						    // rectangle, because GenerateRectangle reorders the coordinates.
						    _movingRect = GenerateRectangle(e.X, e.Y, _trackerRect.Right, _trackerRect.Bottom);
						    break;
                   
					    case HitTesting.hitTop:
						    _movingRect = GenerateRectangle(_trackerRect.Left, e.Y, _trackerRect.Right, _trackerRect.Bottom);
						    break;
                   
					    case HitTesting.hitTopRight:
						    _movingRect = GenerateRectangle(_trackerRect.Left, e.Y, e.X, _trackerRect.Bottom);
						    break;
                   
					    case HitTesting.hitRight:
						    _movingRect = GenerateRectangle(_trackerRect.Left, _trackerRect.Top, e.X, _trackerRect.Bottom);
						    break;
                   
					    case HitTesting.hitBottomRight:
						    _movingRect = GenerateRectangle(_trackerRect.Left, _trackerRect.Top, e.X, e.Y);
						    break;
                   
					    case HitTesting.hitBottom:
						    _movingRect = GenerateRectangle(_trackerRect.Left, _trackerRect.Top, _trackerRect.Right, e.Y);
						    break;
                   
					    case HitTesting.hitBottomLeft:
						    _movingRect = GenerateRectangle(e.X, _trackerRect.Top, _trackerRect.Right, e.Y);
						    break;
                   
					    case HitTesting.hitLeft:
						    _movingRect = GenerateRectangle(e.X, _trackerRect.Top, _trackerRect.Right, _trackerRect.Bottom);
						    break;
                   
					    case HitTesting.hitMiddle:
						    _movingRect = GenerateRectangle(e.X - _middleHitOffset.X, e.Y - _middleHitOffset.Y,
						                                      e.X - _middleHitOffset.X + _trackerRect.Width,
						                                      e.Y - _middleHitOffset.Y + _trackerRect.Height);
						    break;
				    }

				    // While creating, the width or height must reach 8 pixels.
				    if (!_isCreating || (_isCreating && (_movingRect.Width >= 8 || _movingRect.Height >= 8)))
				    {
                        // During creation, RectMoving is only raised once the preview passes the
                        // same 8 px threshold that the drawing uses.
                        if (this.RectMoving != null)
					        RectMoving(this, _movingRect);
				    }
			    }

                frm.Invalidate(InvalidateRectangle(_movingRect), true);
		    }
		    else if (_activePin != HitTesting.hitNothing)
		    {
			    // Finish rubber band tracking.
		        Rectangle invrect = _trackerRect;

			    _activePin = HitTesting.hitNothing;
			    _trackerRect = _movingRect;

                // Handlers see the new bounds already stored in _trackerRect.
                if (this.RectMoved != null)
				    RectMoved(this, _trackerRect);

			    frm.Invalidate(InvalidateRectangle(invrect), true);
		        frm.Invalidate(InvalidateRectangle(_trackerRect), true);

		    }
	    }


	    #endregion

        #region Properties

        public int GridAlignment
        {
            set { _gridAlign = value; }
            get { return _gridAlign; }
        }

        public Point GridOrigin
        {
            set { _gridOrigin = value; }
            get { return _gridOrigin; }
        }

        #endregion


        #region Helper methods

	    /// <summary>
	    /// Builds a rectangle from two corners in either order. X0=50 and X1=20 give X=20 and
	    /// Width=30, and the same applies to Y.
	    /// </summary>
	    private Rectangle GenerateRectangle(int X0, int Y0, int X1, int Y1)
	    {
		    Rectangle lrcResult;

            lrcResult = new Rectangle();

		    if (X0 < X1)
		    {
			    lrcResult.X  = X0;
			    lrcResult.Width    = X1 - X0;
		    }
		    else
		    {
			    lrcResult.X = X1;
			    lrcResult.Width = X0 - X1;
		    }

		    if (Y0 < Y1)
		    {
			    lrcResult.Y = Y0;
			    lrcResult.Height = Y1 - Y0;
		    }
		    else
		    {
			    lrcResult.Y = Y1;
			    lrcResult.Height = Y0 - Y1;
		    }


            // align to grid
            if (_gridAlign > 1)
            {
                // Snaps the origin down to a grid line measured from GridOrigin. With step 10 and
                // origin X 3, X=27 becomes (24/10)*10+3 = 23. Integer division truncates toward
                // zero, so points left of or above the origin snap toward it.
                lrcResult.X = ((lrcResult.X - this.GridOrigin.X) / _gridAlign) * _gridAlign + this.GridOrigin.X;
                lrcResult.Y = ((lrcResult.Y - this.GridOrigin.Y) / _gridAlign) * _gridAlign + this.GridOrigin.Y;

                // align height only when sizing at the bottom
                if (_activePin == HitTesting.hitBottom || _activePin == HitTesting.hitBottomLeft || _activePin == HitTesting.hitBottomRight)
                    lrcResult.Height = (lrcResult.Height / _gridAlign) * _gridAlign;

                // align width only when sizing at the right
                if (_activePin == HitTesting.hitRight || _activePin == HitTesting.hitTopRight || _activePin == HitTesting.hitBottomRight)
                    lrcResult.Width = (lrcResult.Width / _gridAlign) * _gridAlign;

            }

		    return lrcResult;
	    }

	    /// <summary>
	    /// Adds a margin of 4*pinSize (8 px) on every side so the outside handles and the inflated
	    /// dotted outline are repainted. (10,10,100,50) becomes (2,2,116,66).
	    /// </summary>
	    public Rectangle InvalidateRectangle(Rectangle src)
	    {
		    Rectangle rcPinInvalidate = src;
		    rcPinInvalidate.X = src.X - pinSize * 4;
		    rcPinInvalidate.Y = src.Y - pinSize * 4;
    		
		    rcPinInvalidate.Width  = src.Width + pinSize * 8;
		    rcPinInvalidate.Height = src.Height + pinSize * 8;

		    return rcPinInvalidate;
	    }

	    /// <summary>
	    /// The same as above, for the committed bounds.
	    /// </summary>
	    public Rectangle InvalidateRectangle()
	    {
		    return InvalidateRectangle(_trackerRect);
	    }
	    #endregion

    
        #region Hit condtions enum

        // Declare an enum to hold the press result.
        public enum HitTesting
        {
            /// <summary>
            /// Handle values start at 0 after this. HitTest and the cursor and resize switches
            /// refer to them only by name.
            /// </summary>
            hitNothing = -1,			// no hit

            // Starts clockwise, 0 is TopLeft
            hitTopLeft, 
            hitTopRight,
            hitBottomRight,
            hitBottomLeft,

            hitTop,
            hitRight,
            hitBottom,
            hitLeft,

            hitMiddle					// move pin
        };

        /// <summary>
        /// Values are single bits so they can be combined and tested with masks.
        /// </summary>
        public enum StyleFlags 
        {
            ResizePinNoHide = 0x0001,
            ResizePinAutoHide = 0x0002,
            ResizePinAlwaysHide = 0x0004,

            SolidLine = 0x0008,
            DottedLine = 0x0010
        }

        #endregion

    }
}
