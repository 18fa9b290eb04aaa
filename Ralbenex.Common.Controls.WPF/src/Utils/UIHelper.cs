namespace Ralbenex.Common.Controls.WPF.Utils
{
    /// <summary>Shared delegate types of the user controls.</summary>
    public static class UIHelper
    {
        /// <summary>An event with no arguments, such as ImageInfoLabel.OnLinkClicked.</summary>
        public delegate void EmptyEventHandler();
    }
}
