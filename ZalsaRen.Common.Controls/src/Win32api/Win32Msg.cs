/*
 * Named integer values for window messages, window styles, control-specific messages and
 * GetWindowLong indices, so code that overrides a window procedure or calls Win32 can compare or
 * send them by name. It also has helpers that split a message parameter into 16-bit words and join
 * two words back into one. The helpers are pure and hold no state.
 */
namespace ZalsaRen.Common.Controls.Win32api
{
    public static class Win32Msg
    {
        public const int WM_CTLCOLOREDIT = 307;
        public const int WM_CTLCOLOR = 25;
        public const int WM_DESTROY = 2;
        public const int WM_SETREDRAW = 11;
        public const int WM_TIMER = 275;
        public const int WM_ERASEBKGND = 20;
        public const int WM_PAINT = 15;
        public const int WM_NCPAINT = 133;               //0x0085
        public const int WM_NCCALCSIZE = 131;
        public const int WM_MEASUREITEM = 44;
        public const int WM_REFLECT = 8192;
        public const int WM_NOTIFY = 78;
        public const int WM_SETCURSOR = 32;
        public const int WM_HSCROLL = 276;
        public const int WM_VSCROLL = 277;
        public const int WM_CONTEXTMENU = 123;
        public const int WM_KEYDOWN = 256;
        public const int WM_DRAWITEM = 43;
        public const int WM_ENABLE = 10;
        public const int WM_ACTIVATEAPP = 28;
        public const int WM_NCACTIVATE = 134;
        public const int WS_HSCROLL = 1048576;
        public const int WS_VSCROLL = 2097152;
        public const int WS_BORDER = 8388608;
        public const int WS_EX_NOACTIVATE = 134217728;
        public const int WS_EX_CLIENTEDGE = 512;
        public const int TME_HOVER = 0x00000001;
        public const int TME_LEAVE = 0x00000002;
        public const int HTCLIENT = 1;
        public const int WM_USER = 1024;                 //0x0400
        public const int WM_COMMAND = 273;               //0x0111
        public const int WM_GETMINMAXINFO = 36;
        public const int WM_NCHITTEST = 132;
        public const int WM_PRINTCLIENT = 792;
        public const int WM_SIZE = 5;                    //0x0005
        public const int WM_SETFOCUS = 7;                //0x0007
        public const int WM_KILLFOCUS = 8;               //0x0008
        public const int WM_MOVE = 3;                    //0x0003
        public const int WM_ACTIVATE = 6;                //0x0006
        public const int WM_SHOWWINDOW = 24;             //0x0018
        public const int WM_NCMOUSEMOVE = 160;           //0x00a0
        public const int WM_NCLBUTTONDOWN = 161;         //0x00a1
        public const int WM_NCLBUTTONUP = 162;           //0x00a2
        public const int WM_NCRBUTTONDOWN = 164;         //0x00a4
        public const int WM_NCLBUTTONDBLCLK = 163;       //0x00a3
        public const int WM_NCMOUSELEAVE = 674;          //0x02A2;
        public const int WM_CAPTURECHANGED = 533;        //0x0215
        public const int WM_WINDOWPOSCHANGING = 70;      //0x0046
        public const int WM_WINDOWPOSCHANGED = 71;
        public const int WM_STYLECHANGED = 125;          //0x7D
        public const int WM_STYLECHANGING = 124;         //0x7C
        public const int PRF_CLIENT = 4;
        public const int WM_MOUSEMOVE = 512;             //0x0200
        public const int WM_MOUSELEAVE = 675;            //0x02a3
        public const int WM_MOUSEENTER = 1054;           //0x041e
        public const int WM_LBUTTONDOWN = 513;           //0x0201
        public const int WM_LBUTTONUP = 514;             //0x0202
        public const int WM_LBUTTONDBLCLK = 515;         //0x0203
        public const int WM_RBUTTONDOWN = 516;           //0x0204
        public const int WM_MOUSEWHEEL = 522;            //0x020a
        public const int WM_MOUSEACTIVATE = 33;          //0x0021
        public const int WM_CUT = 768;                   //0x0300
        public const int WM_COPY = 769;                  //0x0301
        public const int WM_PASTE = 770;                 //0x0302
        public const int WM_CLEAR = 771;                 //0x0303
        public const int WM_SETMARGINS = 211;            //0x00D3
        public const int EM_CHARFROMPOS = 215;           //0x00D7
        public const int EM_FORMATRANGE = 1081;
        public const int EM_SETCUEBANNER = 5377;
        public const int LVM_FIRST = 4096;
        public const int LVM_GETCOLUMN = 4191;
        public const int LVM_SETCOLUMN = 4192;
        /// <summary>
        /// Derived from the list-view base: 4096 + 54 = 4150, and the next line gives 4096 + 55 =
        /// 4151.
        /// </summary>
        public const int LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54;
        public const int LVM_GETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 55;
        public const int LVM_SCROLL = 4116;
        public const int LVS_EX_DOUBLEBUFFER = 65536;
        public const int TV_FIRST = 4352;
        /// <summary>
        /// Tree-view messages are offsets from TV_FIRST, for example 4352 + 44 = 4396 here.
        /// </summary>
        public const int TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
        public const int TVM_GETEXTENDEDSTYLE = TV_FIRST + 45;
        public const int TVM_SETAUTOSCROLLINFO = TV_FIRST + 59;
        public const int TVS_NOHSCROLL = 32768;
        public const int TVS_EX_AUTOHSCROLL = 32;
        public const int TVS_EX_FADEINOUTEXPANDOS = 64;
        public const int TVS_EX_DOUBLEBUFFER = 4;
        public const int HDM_HITTEST = 4614;// 0x1200 + 6;
        public const int TCM_GETITEMRECT = 4874;
        public const int TCM_GETCURSEL = 4875;           //0x130b 
        public const int TCM_SETCURSEL = 4876;
        public const int TCM_ADJUSTRECT = 4904;
        public const int TCM_SETITEMSIZE = 4905;
        public const int CBN_DROPDOWN = 7;
        /// <summary>
        /// Negative indices for GetWindowLong/SetWindowLong select the style and extended-style
        /// words. Non-negative indices address the window's extra bytes instead.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Reads the x coordinate from a mouse lParam as a signed value, so positions left of the
        /// origin on multiple monitors come out negative. Going through long keeps the low 32 bits
        /// even in a 64-bit process, and the short cast keeps the low 16 as signed. For example,
        /// 0x0005FFFE gives -2.
        /// </summary>
        public static int GET_X_LPARAM(System.IntPtr n)
        {
            return unchecked((short)(int)(long)n);
        }
        /// <summary>
        /// Shifts the low 32 bits right by 16 and reads the result as signed. 0x0005FFFE gives 5
        /// here, while 0xFFFF0000 gives -1.
        /// </summary>
        public static int GET_Y_LPARAM(System.IntPtr n)
        {
            return unchecked((short)(((int)(long)(n)) >> 16));
        }
        /// <summary>
        /// Builds the inverse of the two coordinate readers. low is masked so that a negative value
        /// cannot spill sign bits into the high word, and bits of high above 16 are shifted out.
        /// MAKELONG(-2, 5) gives 0x5FFFE (393214).
        /// </summary>
        public static int MAKELONG(int low, int high)
        {
            return ((high << 16) | (low & 0xffff));
        }
        /// <summary>
        /// Masks after the shift because &gt;&gt; on a negative int fills with ones. The result is
        /// therefore always 0 to 65535, unlike GET_Y_LPARAM; for example, n = -1 gives 65535.
        /// </summary>
        public static int HIWORD(int n)
        {
            return (n >> 16) & 65535;
        }
        /// <summary>
        /// Converts through long first so the value reaches the int overload from its low 32 bits.
        /// A direct IntPtr-to-int conversion can throw when a 64-bit value does not fit.
        /// </summary>
        public static int HIWORD(System.IntPtr n)
        {
            return HIWORD((int)(long)n);
        }
        /// <summary>
        /// Unsigned low word: -2 (0xFFFFFFFE) gives 65534 here, whereas GET_X_LPARAM gives -2.
        /// </summary>
        public static int LOWORD(int n)
        {
            return n & 65535;
        }
        public static int LOWORD(System.IntPtr n)
        {
            return LOWORD((int)(long)n);
        }
    }
}
