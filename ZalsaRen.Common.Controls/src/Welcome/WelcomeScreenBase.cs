using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.Welcome
{
    /// <summary>A welcome page of the navigator; its links report the address they open.</summary>
    public class WelcomeScreenBase : UserControl
    {
        public delegate void NotifyUrlHandler(string url);

        public event NotifyUrlHandler NotifyUrl;

        protected virtual void OnNotifyUrl(string url)
        {
            if (NotifyUrl != null)
                NotifyUrl(url);
        }
    }
}
