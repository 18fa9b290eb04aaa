/*
 * Gives out Word automation instances according to an ini setting read once when the class
 * initializes: a shared instance by default, or a new one on each call when the setting asks for
 * one Word per document.
 */
namespace ZalsaRen.WinNotaires.Common
{
    using Ralbenex.WinNotaires.Data;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Office;

    public static class WinnotWordApplication
    {
        private static bool unDocParWord = ParametresIni.UnWordParDoc;

        public static bool UnDocParWord => unDocParWord;

        public static WordApplication GetApplication()
        {
            if (!unDocParWord)
            {
                return WordApplication.GetApplication();
            }
            return WordApplication.CreateNewApplication();
        }

        public static void Close()
        {
        }
    }
}
