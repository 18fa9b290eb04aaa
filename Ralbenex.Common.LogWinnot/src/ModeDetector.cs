/*
 * Reports the build mode that DebugTools uses to decide whether tracing is on.
 */
namespace Ralbenex.Common.LogWinnot
{
    public class ModeDetector
    {
        public virtual bool IsDebug
        {
            get
            {
#warning on force le mode debug
                // The base getter always ends up true; IsRelease negates IsDebug, so an override
                // changes both.
                bool modeDebug = false;
                modeDebug = true;
                return modeDebug;
            }
        }

        public bool IsRelease
        {
            get { return !IsDebug; }
        }
    }
}
