/*
 * Chooses and wraps the concrete mail back end. GetMapiProvider returns the Outlook-based provider
 * when the registry names Outlook as the default mail client and simple MAPI is not requested;
 * otherwise it returns a SimpleMapiProvider. As a Component, MapiProvider creates that back end
 * lazily on the first use of Provider and forwards every IMapiProvider call to it, so
 * ForceSimpleMapi must be set before any of those calls. Disposing it disposes the wrapped
 * provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalsaRen.Common.Mapi
{
    public class MapiProvider : Component, IMapiProvider
    {
        #region Fields

        private bool _forceSimpleMapi = false;
        /// <summary>
        /// Static, so each constructor call overwrites it for every MapiProvider. GetMapiProvider
        /// reads it even when called directly, without an instance.
        /// </summary>
        private static bool IsSimpleMapi = false;

        private IMapiProvider _provider;

        #endregion

        #region Class
        public MapiProvider(bool isSimpleMapi)
        {
            IsSimpleMapi = isSimpleMapi;
        }

        protected override void Dispose(bool disposing)
        {
            if (_provider != null)
            {
                _provider.Dispose();
                _provider = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Static members

        /// <summary>
        /// The current user's key is tried first, and the machine key only when the user key is
        /// absent. The key's default value is compared, ignoring case, with "Microsoft Outlook" and
        /// "Outlook". A missing value converts to an empty string and yields the simple provider.
        /// </summary>
        public static IMapiProvider GetMapiProvider(bool forceSimpleMapi)
        {
            if (forceSimpleMapi || IsSimpleMapi)
                return new SimpleMapiProvider();
      
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                @"Software\Clients\Mail", false)
                ?? Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                @"Software\Clients\Mail", false);
            if (key != null)
            {
                string mailer = Convert.ToString(key.GetValue(""));
                
                if (mailer.EqualsIgnoreCase("Microsoft Outlook") || mailer.EqualsIgnoreCase("Outlook"))
                    return new OutlookProvider();
            }
            return new SimpleMapiProvider();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMapiProvider Provider
        {
            // Created on first access and kept until Dispose. Later changes to ForceSimpleMapi
            // don't replace it.
            get
            {
                if (_provider == null)
                    _provider = GetMapiProvider(_forceSimpleMapi);
                return _provider;
            }
        }

        [DefaultValue(false)]
        public bool ForceSimpleMapi
        {
            get { return _forceSimpleMapi; }
            // Changing the value after Provider has been created stores the new value and then
            // throws, and the existing provider stays in use.
            set
            {
                if (_forceSimpleMapi != value)
                {
                    _forceSimpleMapi = value;
                    if (_provider != null)
                        throw new Exception("Le provider est déjà alloué");
                }
            }
        }
        #endregion

        #region IMapiProvider Members

        public bool Logon()
        {
            return Provider.Logon();
        }

        public bool Logon(IntPtr hWnd)
        {
            return Provider.Logon(hWnd);
        }

        /// <summary>
        /// Reading Provider here creates the back end if it doesn't exist yet.
        /// </summary>
        public bool IsOutlookProvider()
        {
            if (Provider is OutlookProvider)
                return true;
            else
                return false;
        }

        public void Logoff()
        {
            Provider.Logoff();
        }

        public List<IMapiMessage> ReadInbox(bool defaultFolder, string filter)
        {
            return Provider.ReadInbox(defaultFolder, filter);
        }

        public IMapiRecip BrowseAddressBook(string label)
        {
            return Provider.BrowseAddressBook(label);
        }

        public IMapiMessage CreateMessage()
        {
            return Provider.CreateMessage();
        }

        public IMapiRecip CreateRecip()
        {
            return Provider.CreateRecip();
        }

        public IMapiAttachement CreateAttachement()
        {
            return Provider.CreateAttachement();
        }

        /// <summary>
        /// Only the Outlook back end can report a default account; any other provider gives null.
        /// </summary>
        public IMapiRecip GetDefaultMailAccount()
        {
            if(Provider is OutlookProvider)
                return ((OutlookProvider)Provider).GetDefaultAccount();
            else
                return null;
        }
        #endregion
    }
}
