/*
 * One static field holds the process-wide current skin. It is loaded lazily from the string stored
 * under "SKIN" and written back whenever the Skin setter receives a different instance. That
 * string is either a skin class name or a "UISkinProxy;" record with a class name and three colour
 * offsets, and both forms are resolved by searching the executing assembly for a UISkin type of
 * that simple name. SetSkin, SwitchSkins and EditCustomSkin all assign through the setter, which
 * raises SkinChanged, and then repaint the top-level window through RedrawContainer. GetSkins and
 * DrawSkinPreview serve a skin picker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.Win32api;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    public static class UIOptions
    {
        /// <summary>
        /// A null cache means the next Skin read rebuilds the skin from the stored string. Only the
        /// Skin accessors and ResetSkin write this field.
        /// </summary>
        static UISkin _uISkin;

        public static void EditCustomSkin(IWin32Window parentWnd)
        {
            // The using block disposes the dialog only after its Skin has been applied. Any result
            // other than OK leaves the current skin and the store unchanged.
            using(CustomSkinBuilderFrm customSkinFrm = new CustomSkinBuilderFrm())
            {
                customSkinFrm.Host = parentWnd;
                if (customSkinFrm.ShowDialog(parentWnd) == DialogResult.OK)
                    SetSkin(customSkinFrm.Skin, parentWnd);
            }
        }

        public static void UpdateTabControl(WinnotForm form, TabControlEx tcDepots, string title)
        {
            // 163 is the default tab strip width before DpiAdjustSize scales it.
            UpdateTabControl(form, tcDepots, title, 163);
        }

        public static void UpdateTabControl(WinnotForm form, TabControlEx tcDepots, string title, int width)
        {
            // Colours are read from the current skin once, and this method does not subscribe to
            // SkinChanged, so later skin changes do not recolour the form or tab control through
            // it.
            form.BackColor = UIOptions.Skin.WindowBackground;
            tcDepots.VerticalTabWidth = ControlTools.DpiAdjustSize(width);
            tcDepots.Alignment = TabAlignment.Left;
            tcDepots.ShowVerticalTitle = true;
            tcDepots.VerticalTabBarTitle = title;
            tcDepots.VerticalTabBarIconIndex = form.IconIndex;
            tcDepots.BackColor = UIOptions.Skin.WindowBackground;
            tcDepots.VerticalTitleText = form.Text;
            // Every call attaches one more handler that keeps the vertical title in step with the
            // form caption. Nothing here removes it, and the lambda keeps tcDepots referenced from
            // the form's event.
            form.TextChanged += (s, e) => tcDepots.VerticalTitleText = form.Text; 
        }

        /// <summary>
        /// This event is raised with a null sender when the getter restores a stored skin and when
        /// the setter accepts a new instance. The getter's fallback to UISkinDark does not raise
        /// it.
        /// </summary>
        public static event EventHandler SkinChanged;

        /// <summary>
        /// Only the cache is dropped: nothing is written to the store and SkinChanged is not
        /// raised, so the next Skin read reloads whatever "SKIN" holds.
        /// </summary>
        public static void ResetSkin()
        {
            _uISkin = null;
        }

        public static UISkin Skin
        {
            get
            {
                // Each branch below fills the cache before raising SkinChanged, so a handler that
                // reads Skin gets the new instance rather than starting this load again.
                if (_uISkin == null)
                {
                    try
                    {
                        string skinName = CurrentSkin;
                        if (!string.IsNullOrEmpty(skinName) && skinName.StartsWith("UISkinProxy"))
                        {
                            // The proxy record needs at least five fields. For
                            // "UISkinProxy;UISkinEx;30;0.5;-0.1", parts[1] is "UISkinEx" and the
                            // offsets are 30, 0.5 and -0.1. Extra fields are ignored, and a
                            // shorter record falls through to the plain name lookup.
                            string[] parts = skinName.Split(new char[] { ';' });
                            if (parts.Length > 4)
                            {
                                // en-US matches the culture the setter formats with, so "." reads
                                // back the same under any machine locale. A field that fails to
                                // parse leaves its offset at 0.
                                CultureInfo usCult = new CultureInfo("en-US");
                                string skinClassName = parts[1];
                                double hueOffset = 0;
                                double.TryParse(parts[2], NumberStyles.Float, usCult, out hueOffset);
                                double saturation = 0;
                                double.TryParse(parts[3], NumberStyles.Float, usCult, out saturation);
                                double luminance = 0;
                                double.TryParse(parts[4], NumberStyles.Float, usCult, out luminance);

                                UISkinProxy proxy = new UISkinProxy();
                                proxy.HueOffset = hueOffset;
                                proxy.SaturationOffset = saturation;
                                proxy.LuminanceOffset = luminance;

                                Assembly ass = Assembly.GetExecutingAssembly();
                                foreach (System.Type type in ass.GetTypes())
                                {
                                    // Matching uses the simple Name, so the first type in GetTypes
                                    // order wins. If none matches, the proxy is still cached and
                                    // returned, with its Skin left as its constructor set it.
                                    if (type.Name == skinClassName && typeof(UISkin).IsAssignableFrom(type))
                                    {
                                        UISkin newSkin = Activator.CreateInstance(type) as UISkin;
                                        proxy.Skin = newSkin;
                                        break;
                                    }
                                }
                                _uISkin = proxy;

                                if (SkinChanged != null)
                                    SkinChanged(null, EventArgs.Empty);

                                return _uISkin;
                            }
                        }

                        // In the plain form the whole stored string is a class name such as
                        // "UISkinEx". With no match, control reaches the default below.
                        if (!string.IsNullOrEmpty(skinName))
                        {
                            Assembly ass = Assembly.GetExecutingAssembly();
                            foreach (System.Type type in ass.GetTypes())
                            {
                                if (type.Name == skinName && typeof(UISkin).IsAssignableFrom(type))
                                {
                                    UISkin newSkin = Activator.CreateInstance(type) as UISkin;
                                    if (newSkin != null)
                                    {
                                        _uISkin = newSkin;

                                        if (SkinChanged != null)
                                            SkinChanged(null, EventArgs.Empty);

                                        return _uISkin;
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // The default is neither stored nor announced, so the store keeps its old
                    // value and the next load after ResetSkin tries it again.
                    _uISkin = new UISkinDark(); //use the dark skin as default
                }

                return _uISkin;
            }
            set
            {
                // This is a reference comparison: assigning the instance already held does
                // nothing, while a fresh instance of the same class is persisted again and raises
                // SkinChanged.
                if (_uISkin != value)
                {
                    _uISkin = value;
                    // Assigning null stores and announces UISkinDark, whereas SetSkin(UISkin)
                    // ignores null and changes nothing.
                    if (_uISkin == null)
                        _uISkin = new UISkinDark(); //use the dark skin as default

                    if (_uISkin is UISkinProxy)
                    {
                        CultureInfo usCult = new CultureInfo("en-US");
                        // This writes the record the getter parses, for example
                        // "UISkinProxy;UISkinEx;30;0.5;-0.1". The proxy's inner Skin must be set,
                        // because its type name fills the second field.
                        CurrentSkin = string.Format("UISkinProxy;{0};{1};{2};{3}",
                            ((UISkinProxy)_uISkin).Skin.GetType().Name,
                            ((UISkinProxy)_uISkin).HueOffset.ToString(usCult),
                            ((UISkinProxy)_uISkin).SaturationOffset.ToString(usCult),
                            ((UISkinProxy)_uISkin).LuminanceOffset.ToString(usCult)
                            );
                    }
                    else
                        CurrentSkin = _uISkin.GetType().Name;

                    if (SkinChanged != null)
                        SkinChanged(null, EventArgs.Empty);
                }
            }
        }

        private static string CurrentSkin
        {
            get { return UISerializer.Current.ReadData("SKIN"); }
            // The getter reads the store on every access; the setter compares with the stored
            // value so an unchanged name is not written again.
            set { if (CurrentSkin != value) UISerializer.Current.StoreData("SKIN", value); }
        }

        private static string GetDisplayName(System.Type type)
        {
            // Passing false for inherit means a DisplayName on a base class is ignored. Without
            // the attribute, the full type name including its namespace is returned.
            DisplayNameAttribute[] attrs = (DisplayNameAttribute[])type.GetCustomAttributes(typeof(DisplayNameAttribute), false);
            if (attrs.Length > 0)
                return attrs[0].DisplayName;
            return type.ToString();
        }

        public static KeyValuePair<string, System.Type>[] GetSkins()
        {
            List<KeyValuePair<string, System.Type>> skins = new List<KeyValuePair<string, System.Type>>();
            // Only the assembly that declares UISkin is scanned. UISkin itself is listed too,
            // since it is concrete and assignable to itself, and the order follows GetTypes
            // without sorting.
            Assembly ass = Assembly.GetAssembly(typeof(UISkin));
            System.Type[] types = ass.GetTypes();
            foreach (System.Type t in types)
                if (!t.IsAbstract && typeof(UISkin).IsAssignableFrom(t))
                    skins.Add(new KeyValuePair<string, System.Type>(GetDisplayName(t), t));
            
            return skins.ToArray();
        }

        public static void SetSkin(System.Type t, IWin32Window wndContainer)
        {
            // Activator needs a public parameterless constructor. A type that is not a UISkin
            // yields null and leaves the skin and the window untouched.
            UISkin newSkin = Activator.CreateInstance(t) as UISkin;
            if (newSkin != null)
            {
                Skin = newSkin;
                RedrawContainer(wndContainer);
            }

        }

        public static void RedrawContainer(IWin32Window wndContainer)
        {   //force repaint of the main form: get the top parent window
            if (wndContainer != null)
            {
                IntPtr wnd = wndContainer.Handle;
                IntPtr parentWnd = IntPtr.Zero;
                // The loop climbs GetParent until it returns zero; the last non-zero handle is the
                // top-level window, so a call from any nested control repaints the whole form.
                do
                {
                    parentWnd = wnd;
                    wnd = NativeMethods.GetParent(parentWnd);
                } while (wnd != IntPtr.Zero);

                if (parentWnd != IntPtr.Zero)
                    NativeMethods.RedrawWindow(parentWnd, 0, IntPtr.Zero, RedrawWindowFlags.Frame | RedrawWindowFlags.AllChildren | RedrawWindowFlags.Erase | RedrawWindowFlags.InternalPaint | RedrawWindowFlags.Invalidate);
            }
        }

        public static void SetSkin(UISkin newSkin, IWin32Window wndContainer)
        {
            if (newSkin != null)
            {
                Skin = newSkin;
                RedrawContainer(wndContainer);
            }
        }


        /// <summary>
        /// Cycles in a fixed order: Dark, MSCRM, Office, Neo, Ex, Obnodex, base UISkin, then back to
        /// Dark. Any other skin, including a proxy or a custom skin, restarts the cycle at Dark.
        /// </summary>
        internal static void SwitchSkins(IWin32Window wndContainer)
        {
            // Each test uses "is", so a subclass of a listed skin moves to the same next step as
            // its base.
            if (Skin is UISkinDark)
                Skin = new UISkinMSCRM();
            else
                if (Skin is UISkinMSCRM)
                    Skin = new UISkinOffice();
                else
                    if (Skin is UISkinOffice)
                        Skin = new UISkinNeo();
                    else
                        if (Skin is UISkinNeo)
                            Skin = new UISkinEx();
                        else
                            if (Skin is UISkinEx)
                                Skin = new UISkinObnodex();
                            else
                                if (Skin is UISkinObnodex)
                                    Skin = new UISkin();
                                else
                                    Skin = new UISkinDark();

            RedrawContainer(wndContainer);
        }

        public static void DrawSkinPreview(Graphics g, Rectangle rectLogo, UISkin skin)
        {
            // Sizes below are integer percentages of rectLogo. For a 200 by 100 preview at the
            // origin, the tool strip is 13 high and the app button is 30 wide at x 1. The ribbon
            // tab is 54 wide at x 32, and the ribbon band is 20 high at y 13. The navigation
            // column is 54 wide from y 33 down, and the title bar is 145 wide at x 55, y 33.
            using(SolidBrush br = new SolidBrush(skin.WindowBackground))
                g.FillRectangle(br, rectLogo);
            Rectangle rect;

            rect = rectLogo;
            rect.Height = rectLogo.Height * 13 / 100;
            ControlTools.DrawGradient(g, rect, skin.MainToolStripTopColor, skin.MainToolStripBottomColor);

            Rectangle rectMain = rect;

            rect = rect;
            rect.Y = rect.Bottom - 1;
            rect.Height = 1;
            ControlTools.Draw3dRect(g, rect, skin.RibbonBarBorderColor, skin.RibbonBarBorderColor);

            rect = rectMain;
            rect.X+=1;
            rect.Width = rectLogo.Width * 15 / 100;
            ControlTools.DrawGradient(g, rect, skin.AppButtonTopColor, skin.AppButtonBottomColor);

            rect = rect;
            rect.X = rect.Right + 1;
            rect.Width = rectLogo.Width * 27 / 100;
            // Both ends use RibbonBarTopColor, so the tab is a flat fill matching the top of the
            // ribbon band below it.
            ControlTools.DrawGradient(g, rect, skin.RibbonBarTopColor, skin.RibbonBarTopColor);

            using (Pen p = new Pen(skin.RibbonBarBorderColor))
            {
                g.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom);
                g.DrawLine(p, rect.Right - 1, rectMain.Top, rect.Right - 1, rect.Bottom);
            }

            rect = rectLogo;
            rect.Y = rectMain.Bottom;
            rect.Height = rectLogo.Height * 20 / 100;
            ControlTools.DrawGradient(g, rect, skin.RibbonBarTopColor, skin.RibbonBarBottomColor);

            rect = rect;
            rect.Y = rect.Bottom - 1;
            rect.Height = 1;
            ControlTools.Draw3dRect(g, rect, skin.RibbonBarBorderColor, skin.RibbonBarBorderColor);

            rect = rectLogo;
            // The top is rebuilt from the same two percentages, so it meets the ribbon band's
            // bottom: 13 + 20 = 33 for a height of 100.
            rect.Y = rect.Top +  (rectLogo.Height * 13 / 100) + (rectLogo.Height * 20 / 100);
            rect.Height = rectLogo.Bottom - rect.Y;
            rect.Width = rectLogo.Width * 27 / 100;
            ControlTools.DrawGradient(g, rect, skin.NavigationBarTopColor, skin.NavigationBarBottomColor);

            Rectangle rectNav = rect;

            rect = rect;
            rect.X = rect.Right;
            rect.Width = 1;
            ControlTools.Draw3dRect(g, rect, skin.NavigationBarBorderColor, skin.NavigationBarBorderColor);

            rect = rectNav;
            rect.X = rect.Right +1;
            // The width leaves the one-pixel navigation border at rectNav.Right free, so the title
            // bar runs from just past it to the preview's right edge: 200 - 54 - 1 = 145.
            rect.Width = rectLogo.Width - rectNav.Width - 1;
            rect.Height = rectLogo.Height * 13 / 100;
            ControlTools.DrawGradient(g, rect, skin.TitleBarTopColor, skin.TitleBarBottomColor);

            rect = rect;
            rect.Y = rect.Bottom - 1;
            rect.Height = 1;
            ControlTools.Draw3dRect(g, rect, skin.TitleBarBorderColor, skin.TitleBarBorderColor);

            // The outer border is drawn last so it lies over the edges of every band.
            ControlTools.Draw3dRect(g, rectLogo, skin.ControlBorderColor, skin.ControlBorderColor);
        }

        public static bool _colorFullIcons = true;
    }
}
