/*
 * Progress states whose numbers equal TBPFLAG's, so casts between the two keep their meaning.
 */
namespace ZalsaRen.Common.Controls
{
    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Indeterminate = 0x1,
        Normal = 0x2,
        Error = 0x4,
        Paused = 0x8
    }
}
