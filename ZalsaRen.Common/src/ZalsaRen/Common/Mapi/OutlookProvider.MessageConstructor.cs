using Microsoft.Office.Interop.Outlook;

namespace ZalsaRen.Common.Mapi
{
    internal partial class OutlookProvider
    {
        private partial class OutlookMessage
        {
            /// <summary>
            /// Wraps the item and listens to its Send event. Until that event fires, a displayed
            /// message counts as cancelled, so closing the form without sending returns false.
            /// </summary>
            internal OutlookMessage(_MailItem item, OutlookProvider provider)
            {
                _item = item;
                _provider = provider;
                attachCount = -1;
                _isCanceled = true;
                _itemEvents = item as ItemEvents_Event;
                if (_itemEvents != null)
                    _itemEvents.Send += _itemEvents_Send;
            }
        }
    }
}
