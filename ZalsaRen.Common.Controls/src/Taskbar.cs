namespace ZalsaRen.Common.Controls;
using System   ;
using System.Windows.Forms;
using Ralbenex.Common.Controls;
using System.Runtime.Versioning;

/// <summary>
/// Provides methods that allow an application to report its progress as a percentage of a task completed in the taskbar.
/// </summary>
public class Taskbar
{
    #region Private Properties
    /// <summary>
    /// The instance is created lazily without a lock, so two threads racing at first use could each
    /// create one.
    /// </summary>
    private static volatile Taskbar instance;
    /// <summary>
    //// Gets the single instance of this <see cref="Taskbar"/> class.
    /// </summary>
    /// <value>The instance.</value>
    #endregion
    public static Taskbar Instance
    {
        get
        {
            // Initialize the instance if it is not already initialized.
            if (instance == null)
                instance = new Taskbar();

            return instance;
        }
    }

    #region Private Fields
    private ITaskbarList4 taskbarList;

    /// <summary>
    /// Gets the instance of
    /// <see cref="ITaskbarList4"/>.
    /// </summary>
    /// <value>An instance of
    /// <see cref="ITaskbarList4"/></value>
    #endregion
    private ITaskbarList4 TaskbarList
    {
        get
        {
            // The COM taskbar list is created only on Windows 7 or later; on earlier systems it
            // stays null and all progress calls do nothing.
            if (taskbarList == null && RunningOnWin7)
            {
                taskbarList = (ITaskbarList4)new CTaskbarList();
                // HrInit must be called before any other method of the taskbar list.
                taskbarList.HrInit();
            }

            return taskbarList;
        }
    }

    #region Public Properties
    /// <summary>
    /// Gets a value indicating whether the application is running on Windows 7 or greater.
    /// </summary>
    /// <value>
    ///     <c>true</c> if running on Windows 7; otherwise, <c>false</c>.
    /// </value>

    #endregion
    public static bool RunningOnWin7
    {
        get
        {
            // Windows 7 is version 6.1, so this checks for a major version above 6, or major
            // version 6 with a minor version of at least 1.
            return (System.Environment.OSVersion.Version.Major > 6) ||
                ((System.Environment.OSVersion.Version.Major == 6) && (!(System.Environment.OSVersion.Version.Minor < 1)));

        }
    }


    #region Public Methods
    /// <summary>
    /// Displays or updates a progress bar hosted in a taskbar button to show the specific percentage completed of the full operation.
    /// </summary>
    /// <param name="wnd"> </param>
    /// <param name="currentValue">An application-defined value that indicates the proportion of the operation that has been completed at the time the method is called.</param>
    /// <param name="maximumValue">An application-defined value that specifies the value currentValue will have when the operation is complete.</param>

    #endregion
    public static void SetProgress(IWin32Window wnd, int currentValue, int maximumValue)
    {
        //safety incase the window is not loaded
        if (wnd != null && wnd.Handle != IntPtr.Zero)
            Instance.SetProgressValueEx(wnd.Handle, currentValue, maximumValue);
    }

    #region Public Methods
    /// <summary>
    /// Sets the progress state to a specific mode.
    /// </summary>
    /// <param name="wnd"> </param>
    /// <param name="state">A member of TaskbarProgressBarState that defines the new progress state.</param>
    #endregion
    public static void SetProgressState(IWin32Window wnd, TaskbarProgressBarState state)
    {
        //safety incase the window is not loaded
        if (wnd != null && wnd.Handle != IntPtr.Zero)
            Instance.SetProgressStateEx(wnd.Handle, state);
    }

    #region Private Methods
    /// <summary>
    /// Sets the progress state to a specific mode.
    /// </summary>
    /// <param name="hWnd">The window handle to the program.</param>
    /// <param name="state">A member of TaskbarProgressBarState that defines the new progress state.</param>
    #endregion
    private void SetProgressStateEx(nint hWnd, TaskbarProgressBarState state)
    {
        // The integer state is cast directly to TBPFLAG, so TaskbarProgressBarState values must
        // match the native flag values.
        if (TaskbarList != null)
            TaskbarList.SetProgressState(hWnd, (TBPFLAG)state);
    }

    #region Private Methods
    /// <summary>
    /// Displays or updates a progress bar hosted in a taskbar button to show the specific percentage completed of the full operation.
    /// </summary>
    /// <param name="hWnd">The window handle to the program.</param>
    /// <param name="currentValue">An application-defined value that indicates the proportion of the operation that has been completed at the time the method is called.</param>
    /// <param name="maximumValue">An application-defined value that specifies the value currentValue will have when the operation is complete.</param>
    #endregion
    private void SetProgressValueEx(nint hWnd, int currentValue, int maximumValue)
    {
        if (TaskbarList != null)
            TaskbarList.SetProgressValue(hWnd, Convert.ToUInt32(currentValue), Convert.ToUInt32(maximumValue));
    }
}
