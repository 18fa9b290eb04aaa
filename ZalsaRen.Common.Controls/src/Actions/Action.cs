using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls.Actions
{
    /// <summary>
    /// Base of the commands a form declares (marked StandardAction for the designer's list).
    /// </summary>
    [ToolboxItem(false)]
    public abstract class Action : Component
    {
    }

    /// <summary>The actions edited by ActionCollectionEditor.</summary>
    public class ActionCollection : Collection<Action>
    {
    }
}
