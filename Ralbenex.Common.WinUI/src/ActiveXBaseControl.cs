using System;
using Microsoft.Win32;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    // Base class for controls hosted as ActiveX controls: registration adds the
    // 'Control' key and the CodeBase entry needed by ActiveX containers.

    [ComVisible(false),
     ClassInterface(ClassInterfaceType.None),
     ToolboxItem(false)]
    public class ActiveXBaseControl : UserControl
    {
        /// <summary>
        /// Called by regasm during registration with the full class key path, e.g.
        /// HKEY_CLASSES_ROOT\CLSID\{guid}; the prefix is removed so the path can be opened relative
        /// to ClassesRoot.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as
            // you don't need it
            StringBuilder s = new StringBuilder(key);
            // Replace removes every occurrence, but the prefix is only expected at the start of
            // the path.
            s.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open the CLSID\{guid} key for write access
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(s.ToString(), true);

            // And create the 'Control' key -
            // this allows it to show up in
            // the ActiveX control container 
            RegistryKey ctrl = k.CreateSubKey("Control");
            // Only the presence of the empty 'Control' key matters to containers, so it is closed
            // straight away.
            ctrl.Close();

            // Next create the CodeBase entry - needed if not strong named and GACced.
            RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
            // CodeBase holds this assembly's file location so COM can load it when it is not found
            // in the GAC.
            inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
            inprocServer32.Close();

            // Finally close the main key
            k.Close();
        }

        /// <summary>
        /// Called by regasm on unregistration; it opens the same CLSID key that RegisterClass wrote
        /// to.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as
            // you don't need it
            StringBuilder s = new StringBuilder(key);
            s.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open HKCR\CLSID\{guid} for write access
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(s.ToString(), true);

            // Delete the 'Control' key, but don't throw an exception if it does not exist
            k.DeleteSubKey("Control", false);

            // Next open up InprocServer32
            RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);

            // And delete the CodeBase key, again not throwing if missing
            k.DeleteSubKey("CodeBase", false);

            // Finally close the main key
            k.Close();
        }
    }
}
