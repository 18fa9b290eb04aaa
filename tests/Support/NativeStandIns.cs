using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Tests.Support
{
    /// <summary>
    /// Loads the native stand-ins of Windows DLLs (stubs/WinApi.Native, lib*.so beside the test assemblies) by
    /// their full path: the test runner shadow-copies the assemblies, so Mono would not find them beside the
    /// copies; once loaded, the DllImports of the signature parts resolve to them by name.
    /// </summary>
    public static class NativeStandIns
    {
        const int RTLD_NOW_GLOBAL = 0x102;

        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        public static void Load()
        {
            foreach (string library in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "lib*.so"))
                dlopen(library, RTLD_NOW_GLOBAL);
        }
    }
}
