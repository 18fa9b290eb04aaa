using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using T = System.Timers;

namespace Ralbenex.Common.WinUI
{
    public class RalbenexHoverIconButton : UserControl
    {
        #region Member Variables
        private System.ComponentModel.IContainer _components;    

        private ToolTip _t = new ToolTip();				//Tooltip

        // The timer that controls the animation
        private System.Windows.Forms.Timer _timer1;

        // The cached images to draw; 0 is the original image, 1 to 3 are the alpha variants
        private Bitmap[] _bmp;

        // The animation step counter
        private int _flag;
        // Whether the mouse is hovering
        private bool _enter;
        
        // The graphics of the control and of the buffer
        private Graphics _g;
        private Graphics _g2;
        
        // The image width and height
        private int _imwidth;
        private int _imheight;

        // The current image width and height
        private double _curwidth;
        private double _curheight;

        // The adding factors for width and height
        private double _addx;
        private double _addy;

        // The buffer graphics
        private Bitmap _dblbuffer;
      
        //The ImageList
        ImageList _imgList = null;

        //The index of the image in the image list
        int _imageIndex = -1;
        
        // Is the button pressed
        bool _pushed = false;

        // Is the image changed
        bool _iconAffected = false;

        Bitmap savedIcon;

        int _pushedImageIndex = -1;
        
        // The alpha range
        int alphaRange = -1;

        // Blur
        bool _blur = true;

        // Do the images processing asynchronously
        bool computeImagesAsync = true;
        #endregion
        #region Constructor
        public RalbenexHoverIconButton()
        {            
            // initialize the components
            this.InitializeComponent();            
            // InitializeComponent runs first so Width and Height are already 160x128 when the four
            // placeholder bitmaps and the buffer are sized from them.
            _bmp = new Bitmap[4];                                      
            for (int i = 0; i < 4; i++)
            {
                _bmp[i] = new Bitmap(this.Width, this.Height);
            }

            // Graphics objects initialization
            _dblbuffer = new Bitmap(this.Width, this.Height);
            // The icon starts at half the control size, which leaves room for the hover growth
            // computed in Calc.
            this.IconSize = new Size(this.Width / 2, this.Height / 2);
            _g = this.CreateGraphics();
        }

        #endregion
        #region Properties
        /// <summary>
        /// -1 means no alpha variants are built and all four slots share the original image. The
        /// three variants use one third, two thirds and all of the range; with 90 that gives 30, 60
        /// and 90.
        /// </summary>
        public int AlphaRange
        {
            get
            {
                return alphaRange;
            }
            set
            {
                alphaRange = value;
                ComputeImages();
                Draw(0);                
                Invalidate();
            }
        }
        /// <summary>
        /// Whether blur is applied on mouse enter
        /// </summary>
        public bool Blur
        {
            get
            {
                return _blur;
            }
            set
            {
                _blur = value;
                // Slots 1 to 3 are released and cleared, so Draw falls back to slot 0 for them. A
                // slot sharing slot 0's bitmap is cleared without being disposed.
                if (!_blur)
                {
                    for (int i = 1; i < 4; i++)
                    {
                        if (_bmp[i] != null && _bmp[i] != _bmp[0])
                            _bmp[i].Dispose();
                        _bmp[i] = null;
                    }
                }
                else
                    ComputeImages();
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the control computes images in an asynchronous manner
        /// </summary>
        public bool ComputeImagesAsync
        {
            get
            {
                return computeImagesAsync;
            }
            set
            {
                computeImagesAsync = value;
            }
        }
        
        /// <summary>
        /// The icon of button
        /// </summary>
        public Bitmap Icon
        {
            get
            {
                return _bmp[0];
            }
            set
            {
                // The original is kept so that Draw can rebuild the slots from it when slot 0 has
                // been lost.
                savedIcon = value;
                if (value != null)
                {
                    _iconAffected = true;
                    ComputeImages(value);
                    Draw(0);
                }
            }
        }

        /// <summary>
        /// Image size
        /// </summary>
        public Size IconSize
        {
            get
            {
                return new Size(_imwidth, _imheight);
            }
            set
            {
                _imwidth = value.Width;
                _imheight = value.Height;
                // The icon is clamped to the control so that Calc never produces a negative growth
                // step.
                if (_imwidth > Width)
                {
                    _imwidth = Width;
                }
                if (_imheight > Height)
                {
                    _imheight = Height;
                }
                Calc();
                Invalidate();
            }
        }

        /// <summary>
        /// The index of my current image 
        /// </summary>
        [Browsable(false)]
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }

            set
            {
                // Any index from 0 up to below the image count is accepted. An out-of-range index
                // resets to -1 without redrawing.
                if ((_imgList != null) && (value >= 0) && (_imgList.Images.Count > value))
                {
                    _iconAffected = true;
                    _imageIndex = value;
                    // A copy is taken so that the alpha variants work on a bitmap the control
                    // owns, not on the ImageList's image.
                    ComputeImages(new Bitmap(_imgList.Images[_imageIndex]));
                    Draw(0);
                }
                else
                    _imageIndex = -1;
            }
        }

        /// <summary>
        /// The ImageList to use
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                return _imgList;
            }

            set
            {
                _imgList = value;
            }
        }

        public bool Pushed
        {
            get
            {
                return _pushed;
            }

            set
            {
                _pushed = value;
                Draw(0);
            }
        }

        /// <summary>
        /// The index of my pushed image
        /// </summary>
        public int PushedImageIndex
        {
            get
            {
                return _pushedImageIndex;
            }

            set
            {
                // store the "pushed" image
                _pushedImageIndex = value;
                
                // Redraw if the image list is available
                if ((_imgList != null) && (_imgList.Images.Count >= value))
                {
                    Draw(0);
                }
            }
        }

        /// <summary>
        /// The size of the button
        /// </summary>
        public new Size Size
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
            set
            {
                this.Width = value.Width;
                this.Height = value.Height;
                
                // protecting the button
                
                if (this.Width > 160)
                {
                    this.Width = 160;
                }
                if (this.Height > 128)
                {
                    this.Height = 128;
                }
                Calc();
            }
        }

        /// <summary>
        /// The tool tip text
        /// </summary>
        public string TooltipText
        {
            get
            {
                return _t.GetToolTip(this);
            }

            set
            {
                _t.SetToolTip(this, value);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Compute extra parameters
        /// </summary>
        private void Calc()
        {
            // The growth runs in ten ticks: each step is a tenth of the gap between icon and
            // control. With a 160 wide control and an 80 wide icon, _addx is 8.
            _curwidth = (double)_imwidth;
            _curheight = (double)_imheight;
            _addx = (double)(this.Width - _imwidth) / 10;
            _addy = (double)(this.Height - _imheight) / 10;
        }
        /// <summary>
        /// Component designer
        /// </summary>
        private void InitializeComponent()
        {
            _components = new System.ComponentModel.Container();
            _timer1 = new System.Windows.Forms.Timer(_components);
            _timer1.Interval = 10;
            _timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.Name = "RalbenexHoverIconButton";
            this.Size = new System.Drawing.Size(160, 128);            
        }

        /// <summary>
        /// Driver function to compute the image match and all (when the parameter bitmap is given)
        /// </summary>
        /// <param name="bmp0">The image passed</param>
        private void ComputeImages(Bitmap bmp0)
        {
            // Nothing is computed until an icon or an ImageList image has been assigned.
            if (!_iconAffected)
                return;
            // In asynchronous mode the slots are replaced later on the UI thread in
            // RunWorkerCompleted, so a Draw in between still paints the old images.
            if (computeImagesAsync)
            {
                InitialiseBuffer();
                LaunchBackgroundComputer(bmp0);
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                if (_bmp[i] != null && _bmp[i] != bmp0)
                    _bmp[i].Dispose();
                _bmp[i] = new Bitmap(this.Width, this.Height);
            }            
            InitialiseBuffer();
            //Necessary adjustments
            if (alphaRange > -1)
            {
                // Slot 0 holds the caller's bitmap itself, not a copy.
                _bmp[0] = bmp0;
                _bmp[1] = alpha.returnAlpha(_bmp[0], alphaRange / 3);
                _bmp[2] = alpha.returnAlpha(_bmp[0], alphaRange * 2 / 3);
                _bmp[3] = alpha.returnAlpha(_bmp[0], alphaRange);
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // All four slots share one bitmap here, so disposing any one of them disposes
                    // all.
                    _bmp[i] = bmp0;
                }
            }
        }

        /// <summary>
        /// Driver function to compute the image match (when the parameter bitmap is unavailable)
        /// </summary>        
        private void ComputeImages()
        {
            if (!_iconAffected)
                return;
            if (computeImagesAsync)
            {
                InitialiseBuffer();
                // Slot 0 is reused as the source for the variants, so it has to be a live bitmap
                // when AlphaRange or Blur changes.
                Bitmap bmp0 = _bmp[0];
                LaunchBackgroundComputer(bmp0);
                return;
            }
            for (int i = 1; i < 4; i++)
            {
                if (_bmp[i] != null && _bmp[i] != _bmp[0])
                    _bmp[i].Dispose();
                _bmp[i] = new Bitmap(this.Width, this.Height);
            }
            _dblbuffer = new Bitmap(this.Width, this.Height);
            _bmp[1] = alpha.returnAlpha(_bmp[0], alphaRange / 3);
            _bmp[2] = alpha.returnAlpha(_bmp[0], alphaRange * 2 / 3);
            _bmp[3] = alpha.returnAlpha(_bmp[0], alphaRange);
        }
        /// <summary>
        /// Draws the button in the given animation state
        /// </summary>
        /// <param name="state">Whether the mouse is hovering or not -> status</param>
        private void Draw(int state)
        {
            // Fill the background color
            Color bg = this.BackColor;
            // A transparent BackColor is replaced by the parent's colour because the buffer is
            // cleared with a solid fill.
            if (this.BackColor == Color.Transparent && Parent != null)
            {
                bg = Parent.BackColor;
            }

            int targetState = 0;
            // Without blur only slot 0 is ever drawn, since slots 1 to 3 may already be disposed.
            if (_blur)
            {
                targetState = state;
            }
            // If slot 0 is missing, every slot is rebuilt from the saved icon.
            if (_bmp.Length == 0 || _bmp[0] == null)
            {
                if (savedIcon != null)
                {
                    _bmp = new Bitmap[4];
                    for (int i = 0; i < 4; i++)
                        _bmp[i] = savedIcon;
                }
            }
            // create new image if the buffer is disposed            
            if (_dblbuffer == null || bg == Color.Transparent)
            {
                InitialiseBuffer();
            }
            // Graphics.FromImage throws when the buffer has been disposed elsewhere, so the buffer
            // is recreated once and the call is retried.
            try
            {
                _g2 = System.Drawing.Graphics.FromImage(_dblbuffer);
            }
            catch
            {
                InitialiseBuffer();
                _g2 = System.Drawing.Graphics.FromImage(_dblbuffer);
            }
            _g2.Clear(bg);
            // The pushed image is shown only when Pushed is set, an ImageList exists and an index
            // is given. Otherwise the animated icon is drawn, centred at its current size.
            if (!_pushed || ImageList == null || _pushedImageIndex == -1)
            {
                if (_bmp.Length > targetState)
                    _g2.DrawImage(_bmp[targetState] != null ? _bmp[targetState] : _bmp[0], (int)(this.Width - _curwidth) / 2, (int)(this.Height - _curheight) / 2, (int)_curwidth, (int)_curheight);
            }
            else if (_pushed && (ImageList != null) && (_pushedImageIndex > -1))
            {                
                Image anImage = ImageList.Images[_pushedImageIndex];
                // The pushed image fills the whole control instead of following the hover size.
                _g2.DrawImage(anImage, 0, 0, this.Width, this.Height);                
            }
            
            //try catch added because errors are thrown. Indeed, the _g object
            //did not know the current graphical environment
            try
            {
                if (_g != null)
                    _g.DrawImageUnscaled(_dblbuffer, 0, 0);
            }
            catch
            {
                if (_g != null)
                    _g.Dispose();
                _g = this.CreateGraphics();                 
                 // This retry is outside any try, so a second failure propagates to the caller.
                 _g.DrawImageUnscaled(_dblbuffer, 0, 0);
            }             

             _g2.Dispose();
        }

        private void LaunchBackgroundComputer(Bitmap bmp0)
        {
            // The worker reads alphaRange and a copy of bmp0 off the UI thread. Its result is
            // applied in RunWorkerCompleted, which runs on the thread that started it.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            Bitmap source = new Bitmap(bmp0);
            worker.DoWork += delegate(object sender, System.ComponentModel.DoWorkEventArgs e)
            {
                List<Bitmap> bmp = new List<Bitmap>();                
                if (alphaRange > -1)
                {
                    bmp.Add(SetBmpArrayWithImageObject(new object[] { bmp0, 0, 0 }));
                    bmp.Add(SetBmpArrayWithImageObject(new object[] { source, 1, alphaRange / 3 }));
                    bmp.Add(SetBmpArrayWithImageObject(new object[] { source, 2, alphaRange * 2 / 3 }));
                    bmp.Add(SetBmpArrayWithImageObject(new object[] { source, 3, alphaRange }));                    
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        bmp.Add(bmp0);
                    }
                }
                if (!bmp.Contains(source))
                    source.Dispose();
                e.Result = bmp;
            };

            worker.RunWorkerCompleted += delegate(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
            {
                if (e.Result != null)
                {
                    List<Bitmap> valueArray = (List<Bitmap>)e.Result;
                    for (int idx = 0; idx < valueArray.Count; idx++)
                    {
                        // A slot is disposed only when the new set does not reuse it, because slot
                        // 0 and the shared-image case put the same bitmap back.
                        if (_bmp[idx] != null && !valueArray.Contains(_bmp[idx]))
                            _bmp[idx].Dispose();
                        _bmp[idx] = valueArray[idx];
                    }
                    Invalidate();
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// objs is an object array holding the source bitmap, the slot index (unused here) and the
        /// alpha value. An alpha of 0 returns the source unchanged.
        /// </summary>
        private Bitmap SetBmpArrayWithImageObject(object objs)
        {
            int alpha = Convert.ToInt32((objs as object[])[2]);
            return alpha == 0 ? (objs as object[])[0] as Bitmap : Ralbenex.Common.WinUI.alpha.returnAlpha((objs as object[])[0] as Bitmap, alpha);
        }

        private delegate void SimpleDelegate();

        private void InitialiseBuffer()
        {
            // InitialiseBuffer is marshalled to the UI thread because the control's size is read
            // there and the buffer is shared with Draw.
            if (this.InvokeRequired)
            {
                Invoke(new SimpleDelegate(InitialiseBuffer));
                return;
            }
            try
            {
                if (_dblbuffer != null)
                    _dblbuffer.Dispose();
            }
            catch
            {
            }
            _dblbuffer = new Bitmap(this.Width, this.Height);
            _dblbuffer.MakeTransparent();
        }
        #endregion

        #region Events
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {                
                //These two methods were suggested to release memory to avoid the program
                //crash because of OutOfMemory                
                if (_g2 != null)
                    _g2.Dispose();                                               
                if (_dblbuffer != null)
                    _dblbuffer.Dispose();
                if (_g != null)
                    _g.Dispose();
                // Disposing the control also disposes the assigned ImageList, so that list must
                // not be shared with other controls that outlive this one.
                if (ImageList != null)
                    ImageList.Dispose();
                if (_components != null)
                    _components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A normal repaint draws slot 3, the same image the animation shows while its step
            // counter is 3 or below.
            Draw(3);
        }        

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _enter = true;
            _timer1.Start();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _enter = false;            
            _timer1.Start();            
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Click only ever sets Pushed. Clearing it is left to code that sets the property.
            Pushed = true;
        }

        // Timer impl
        /// <summary>
        ///  For both entering and leaving events, this method computes the status and then calls the draw method
        /// </summary>        
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_enter)
            {
                // The size moves one step per tick and may overshoot by up to one step. The timer
                // stops once both axes reach their limit.
                if (_curwidth < this.Width)
                {
                    _curwidth += _addx;
                }
                if (_curheight < this.Height)
                {
                    _curheight += _addy;
                }

                if ((_curwidth >= this.Width) && (_curheight >= this.Height))
                {
                    _timer1.Stop();
                }
                // _flag counts ticks and is not clamped, so repeated hovers can push it above 9 or
                // below 0. The bands >9, >6, >3 and the rest choose slots 0, 1, 2 and 3.
                _flag++;
            }
            else
            {
                if (_curwidth > _imwidth)
                {
                    _curwidth -= _addx;
                }
                if (_curheight > _imheight)
                {
                    _curheight -= _addy;
                }

                if ((_curwidth <= _imwidth) && (_curheight <= _imheight))
                {
                    _timer1.Stop();
                }
                _flag--;
            }

            if (_flag > 9)
            {
               // Draw the last image
                this.Draw(0);
            }
            else if (_flag > 6)
            {
                // Draw the 3rd image
                this.Draw(1);
            }
            else if (_flag > 3)
            {
                // Draw the 2nd image
                this.Draw(2);
            }
            else
            {
                // Draw the first image
                this.Draw(3);
            }
        }
        #endregion
    }
}
