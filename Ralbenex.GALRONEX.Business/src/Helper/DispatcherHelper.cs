using System.Windows.Threading;

namespace Ralbenex.GALRONEX.Common.Helper
{
    /// <summary>
    /// Lets the current thread's dispatcher run the work queued at or above the given priority (a redraw
    /// before a blocking call).
    /// </summary>
    public static class DispatcherHelper
    {
        public static void DoEvents(DispatcherPriority priority)
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(priority, new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
