using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Configuration;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Classe permettant de corriger le comportement du PageSetupDialog du Framework
    /// sur les environnements de type camera lente, on converti les marges 1/100 (Display)
    /// en dixièmes de millimètre, sinon lors de la confirmation avec le bouton OK on obtient
    /// une erreur lorsque l'on essaye d'imprimer (marges trop petites).
    /// Afin de résoudre ce bug sur tous les environnements on rajoute une clé dans l'app.config
    /// pour pouvoir appliquer ou non la correction.
    /// Voir le Document Technique Ralbenex 2.1.0.0
    /// </summary>
    public static class RalbenexPageSetupDialog
    {
        /// <summary>
        /// Windows locale constant for the measurement system; GetLocaleInfo returns "0" for metric
        /// and "1" for US units.
        /// </summary>
        private const int LOCALE_IMEASURE = 13;
        /// <summary>
        /// appSettings key; missing, empty or "yes" (any case) applies the margin conversion, any
        /// other value skips it.
        /// </summary>
        private const string ApplyFixConfigKeyName = "ApplyPageSetupDialogFix";

        [DllImport("Kernel32", EntryPoint = "GetUserDefaultLCID")]
        private static extern int GetUserDefaultLCID();

        [DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Returns the user locale's measurement system, falling back to RegionInfo when the Win32
        /// call fails (returns 0).
        /// </summary>
        private static bool IsMetric()
        {
            int Locale = GetUserDefaultLCID();
            // Ten characters is ample for the one-digit LOCALE_IMEASURE value plus terminator.
            StringBuilder sb = new StringBuilder(10);
            int retvalue = GetLocaleInfo(Locale, LOCALE_IMEASURE, sb, sb.Capacity);
            if (0 == retvalue)
                return RegionInfo.CurrentRegion.IsMetric; // Default
            return sb.ToString().Equals("0");
        }

        /// <summary>
        /// Fonction a utiliser en remplacement de PageSetupDialog.ShowDialog()
        /// </summary>
        public static DialogResult ShowDialog(PageSetupDialog dlg, IWin32Window owner)
        {
            // Without a document there are no margins to convert or restore, so the dialog is not
            // shown.
            if ((null == dlg) || (null == dlg.Document))
                return DialogResult.Cancel;
            // Forces the dialog's non-metric path; the metric conversion is done by hand below
            // instead.
            dlg.EnableMetric = false;

            // Saved so Cancel restores the margins, including the ones converted below.
            Margins oldMargin = dlg.Document.DefaultPageSettings.Margins;

            string fixFlag = ConfigurationManager.AppSettings.Get(ApplyFixConfigKeyName);
            if (string.IsNullOrEmpty(fixFlag) || fixFlag.ToLower().Equals("yes"))
            {
                // Example: a 100 (1/100 inch) margin becomes about 254 tenths of a millimetre, so
                // the dialog shows 25.4 mm instead of 10 mm.
                if (IsMetric())
                    dlg.Document.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(dlg.Document.DefaultPageSettings.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
            }
            DialogResult dialogRes = dlg.ShowDialog(owner);
            // Any result other than OK undoes the conversion so the document keeps its prior
            // margins.
            if (DialogResult.OK != dialogRes)
                dlg.Document.DefaultPageSettings.Margins = oldMargin;
            return dialogRes;
        }

        public static DialogResult ShowDialog(PageSetupDialog dlg)
        {
            return ShowDialog(dlg, null);
        }
    }
}
