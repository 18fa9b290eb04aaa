namespace ZalsaRen.Common.Controls.Navigation
{
    /// <summary>A tab of the navigation header: its text, its icon in SharedImageList and the page it stands for.</summary>
    public class NavigationTab
    {
        public NavigationTab()
        {
            IconIndex = -1;
        }

        public string Text { get; set; }
        public int IconIndex { get; set; }
        public object Tag { get; set; }
    }
}
