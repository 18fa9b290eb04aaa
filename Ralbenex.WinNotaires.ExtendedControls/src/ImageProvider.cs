/*
 * Turns numeric image ids, given as SharedImages values or raw integers, into Image objects for
 * two display modes, full colour and grayed, and also reports whether an id counts as having a
 * grayed version and what its enum Description text is. GetImage is the entry point: it checks a
 * per-mode dictionary and, only on a miss, calls GetNonCachedImage. That method picks the picture
 * from embedded resources, from a 22x22 strip split into an ImageList on first grayed use, or from
 * SharedImageList. IsMonochromeCompatible stands apart: it calls none of the others and first
 * consults UIOptions.Skin. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using ZalsaRen.Common.Controls;
using Microsoft.Win32;
using System.ComponentModel;
using Ralbenex.Common.Controls.UI;
using Ralbenex.WinNotaires.ExtendedControls.Properties;
using System.IO.Compression;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Marked not visible to COM, so COM clients see no type for this class even if the assembly is
    /// exposed to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class ImageProvider
    {
        #region Champs privés

        /// <summary>
        /// Built lazily by GetNonCachedImage on the first grayed request and then kept for the life
        /// of the process; it stays null until then.
        /// </summary>
        private static ImageList _monochromeImages;

        #endregion

        /// <summary>
        /// Casts any integer to SharedImages without checking it; an id with no named member yields
        /// an empty string through the overload below.
        /// </summary>
        public static string GetImageDescription(int value)
        {
            return GetImageDescription((Ralbenex.WinNotaires.ExtendedControls.SharedImages)value);
        }

        public static string GetImageDescription(Ralbenex.WinNotaires.ExtendedControls.SharedImages value)
        {
            // Enum ToString gives the member name for a defined value, so the field lookup finds
            // that member. For a value with no member, ToString gives digits, no field matches and
            // fi is null.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi == null)
                return "";

            // Only attributes declared directly on the field are read. When there are several, the
            // first one returned is used; a member without one yields an empty string.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return ((attributes.Length > 0) ? attributes[0].Description : "");
        }

        /// <summary>
        /// Each mode has its own cache, so the same id asked for in colour and in grayed is built
        /// twice and stored as two entries. A miss stores whatever GetNonCachedImage returns, null
        /// included, so later calls get the cached null without trying again. Every caller gets the
        /// same Image instance for a given id and mode.
        /// </summary>
        public static Image GetImage(int id, bool colorFullIcons)
        {
            if (colorFullIcons) {
                if (!_cachedColorImages.ContainsKey(id))
                    _cachedColorImages[id] = GetNonCachedImage(id, true);

                return _cachedColorImages[id];
            }


            if (!_cachedGrayedImages.ContainsKey(id))
                _cachedGrayedImages[id] = GetNonCachedImage(id, false);

            return _cachedGrayedImages[id];
        }

        /// <summary>
        /// Colour images keyed by id, filled only by GetImage.
        /// </summary>
        private static Dictionary<int, Image> _cachedColorImages = new Dictionary<int, Image>();
        /// <summary>
        /// Grayed images keyed by id, kept apart from the colour cache so the two modes never share
        /// an entry.
        /// </summary>
        private static Dictionary<int, Image> _cachedGrayedImages = new Dictionary<int, Image>();

        /// <summary>
        /// Returns true only when the skin is not set to full-colour ribbon icons and the id is one
        /// of the values tested below, given either as a SharedImages member or as a raw integer.
        /// Every other id gives false.
        /// </summary>
        public static bool IsMonochromeCompatible(int index)
        {
            // The skin option overrides the whole list: with full-colour icons on, no id counts as
            // compatible.
            if (UIOptions.Skin.RibbonBarColorFullIcons)
                return false;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Add)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Affaires)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Contacts)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Cette)
                return true;

            if (index == 86 || index == 243)
                return true;

            if (index == 103)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Notaires)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Diary)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Phone)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Corresp)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Tasks || index == 29)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Cpmsg)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Generate)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Invoices)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Notices)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Models)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.OpenWord)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.TopicPanel)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Print)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Send)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.LocalDocuments)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Deed)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Email)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Labo)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Sheets)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Gift)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Projects)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Copies)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Faq)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Calculators)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Check)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.MesDossiers)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Summons)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.WINOFFICE)
                return true;

            if (index == 2)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Deposits)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Compabal)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Archives)
                return true;

            if (index == 174)
                return true;

            if (index == 54)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Clientes)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Parapheur)
                return true;

            if (index == 314)
                return true;

            if (index == 307)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.EmailOutbox)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.FileAccess)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Coordinator)
                return true;

            // Ids 317, 319 and 320 are answered false here, ahead of 321, which is answered true.
            if (index == 317)
                return false;

            if (index == 319)
                return false;

            if (index == 320)
                return false;

            if (index == 321)
                return true;

            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Groups)
                return true;

            // DmtSecure, DmtSecureShare, DmtSecureReceive and DmtSecureSend have strip frames in
            // GetNonCachedImage but are not tested above, so they end here with false.
            return false;
        }

        /// <summary>
        /// Builds one image without caching it. SmallClose is answered first, in both modes. In
        /// grayed mode, the id is matched against a fixed table of strip frames and then falls back
        /// to a shadowed, smoothed SharedImageList picture. Ids still unresolved, and every
        /// colour-mode id, go on to the switch, where three ids map to resources and the rest come
        /// from SharedImageList or end as null.
        /// </summary>
        private static Image GetNonCachedImage(int index, bool colorFullIcons)
        {
            // This test runs before the mode test, so the same close22 resource is returned for
            // both colour and grayed requests.
            if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.SmallClose)
                return Resources.close22;


            if (!colorFullIcons)
            {
                // The strip is split on first use only; later grayed calls reuse the same
                // ImageList.
                if (_monochromeImages == null)
                {
                    _monochromeImages = new ImageList();
                    // AddStrip infers the number of frames from the strip width divided by this
                    // 22-pixel width. The lookups below therefore need at least 43 frames (indexes
                    // 0 to 42).
                    _monochromeImages.ImageSize = new Size(22, 22);
                    // Pixels of pure green (0,255,0) in the strip are drawn as transparent.
                    _monochromeImages.TransparentColor = Color.FromArgb(0, 255, 0);

                    _monochromeImages.Images.AddStrip(Resources.icons22x22);
                }

                // The chain stops at the first match, and the numbers in brackets are positions in
                // the strip, not ids. Several ids share a frame: Archives, 54 and 2 use 24; 314
                // and 174 use 21; Email and EmailOutbox use 7; Diary and MesDossiers use 1; Tasks
                // and 29 use 3; Invoices and Clientes use 4.
                if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.FileAccess)
                    return _monochromeImages.Images[36];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Coordinator)
                    return _monochromeImages.Images[37];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Add)
                    return _monochromeImages.Images[35];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Affaires)
                    return _monochromeImages.Images[34];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Contacts)
                    return _monochromeImages.Images[33];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Cette)
                    return _monochromeImages.Images[32];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Generate)
                    return _monochromeImages.Images[31];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Deposits)
                    return _monochromeImages.Images[30];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Corresp)
                    return _monochromeImages.Images[29];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Archives)
                    return _monochromeImages.Images[24];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Compabal)
                    return _monochromeImages.Images[28];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Parapheur)
                    return _monochromeImages.Images[27];


                else if (index == 314 || index == 174)
                    return _monochromeImages.Images[21];

                else if (index == 54 || index == 2)
                    return _monochromeImages.Images[24];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.WINOFFICE)
                    return _monochromeImages.Images[23];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Calculators)
                    return _monochromeImages.Images[26];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Summons)
                    return _monochromeImages.Images[25];


                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Check)
                    return _monochromeImages.Images[8];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Cpmsg)
                    return _monochromeImages.Images[5];


                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Projects)
                    return _monochromeImages.Images[16];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Gift)
                    return _monochromeImages.Images[17];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Sheets)
                    return _monochromeImages.Images[18];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Labo)
                    return _monochromeImages.Images[19];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Copies)
                    return _monochromeImages.Images[20];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Email || index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.EmailOutbox)
                    return _monochromeImages.Images[7];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Deed)
                    return _monochromeImages.Images[15];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.LocalDocuments)
                    return _monochromeImages.Images[6];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Send)
                    return _monochromeImages.Images[9];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Print)
                    return _monochromeImages.Images[10];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Notices)
                    return _monochromeImages.Images[11];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Models)
                    return _monochromeImages.Images[12];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.TopicPanel)
                    return _monochromeImages.Images[13];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.OpenWord)
                    return _monochromeImages.Images[14];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Notaires)
                    return _monochromeImages.Images[0];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Diary || index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.MesDossiers)
                    return _monochromeImages.Images[1];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Phone)
                    return _monochromeImages.Images[2];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Tasks || index == 29)
                    return _monochromeImages.Images[3];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Invoices || index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Clientes)
                    return _monochromeImages.Images[4];


                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Faq)
                    return _monochromeImages.Images[22];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.DmtSecure)
                    return _monochromeImages.Images[38];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.DmtSecureShare)
                    return _monochromeImages.Images[39];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.DmtSecureReceive)
                    return _monochromeImages.Images[40];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.DmtSecureSend)
                    return _monochromeImages.Images[41];

                else if (index == (int)Ralbenex.WinNotaires.ExtendedControls.SharedImages.Groups)
                    return _monochromeImages.Images[42];

                else if (index == 243)
                    index = 86;

                // Reached by grayed ids that have no strip frame, including 243 after it is
                // rewritten to 86. An id inside SharedImageList's range gets its shadowed picture
                // smoothed with gray (140,140,140). A negative or too-large id skips this and goes
                // on to the switch.
                if (index >= 0 && (index < ZalsaRen.Common.Controls.SharedImageList.ImageList.Images.Count))
                    return ApplicationToolStripRenderer.CreateSmoothImage(SharedImageList.GetShadowedImage(index), Color.FromArgb(140, 140, 140), ApplicationToolStripRenderer.SmoothImageMode.FullColorAlpha);
            }

            // The cast accepts any integer, so ids with no SharedImages member fall to the default
            // branch.
            Ralbenex.WinNotaires.ExtendedControls.SharedImages intSI = (Ralbenex.WinNotaires.ExtendedControls.SharedImages)index;

            // In grayed mode, this switch is reached only with ids outside SharedImageList's
            // range, because in-range ids returned above; then only the three named cases give an
            // image. In colour mode, every id other than SmallClose arrives here.
            switch (intSI)
            {
                // Accept, CloseWindow and Winnot come from embedded resources ahead of
                // SharedImageList.
                case SharedImages.Accept:
                    return Resources.accept;
                case SharedImages.CloseWindow:
                    return Resources.close;
                case SharedImages.Winnot:
                    return Resources.w4;
                default:

                    if (colorFullIcons)
                    {
                        // In colour mode, an in-range id gets the SharedImageList image with no
                        // smoothing.
                        if (index >= 0 && (index < ZalsaRen.Common.Controls.SharedImageList.ImageList.Images.Count))
                            return SharedImageList.ImageList.Images[index];
                    }
                    else
                    {
                        // Uses the same range bounds as the grayed fallback above, but smooths
                        // with white instead of (140,140,140).
                        if (index >= 0 && (index < ZalsaRen.Common.Controls.SharedImageList.ImageList.Images.Count))
                            return ApplicationToolStripRenderer.CreateSmoothImage(SharedImageList.GetShadowedImage((int)intSI), Color.White, ApplicationToolStripRenderer.SmoothImageMode.FullColorAlpha);
                    }

                    // Negative ids and ids at or beyond SharedImageList's count end here, and
                    // GetImage caches this null.
                    return null;
            }
        }
    }
}
