// Types that 044's files use from the Win32 helper namespaces and that 017 does not hold.
namespace ZalsaRen.Common.Controls.Win32api.Messages
{
    /// <summary>TrackMouseEvent flags (dwFlags of TRACKMOUSEEVENT).</summary>
    [System.Flags]
    public enum TMEFlags : uint
    {
        TME_HOVER = 0x00000001,
        TME_LEAVE = 0x00000002,
        TME_NONCLIENT = 0x00000010,
        TME_QUERY = 0x40000000,
        TME_CANCEL = 0x80000000
    }
}
namespace ZalsaRen.Common.Win.Components { }
namespace Ralbenex.GlobalsProject { }
