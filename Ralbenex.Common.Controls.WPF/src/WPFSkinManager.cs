/*
 * Turns the current UISkin into a XAML resource dictionary file in the temp folder and returns the
 * file's path. Every colour, int and bool property of UISkin is copied by reflection, and three
 * selection colours blended from the highlight colour are added. The static constructor hooks
 * UIOptions.SkinChanged, so each skin change rewrites the file and raises SkinChanged with the
 * path as sender.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using Ralbenex.WinNotaires.ExtendedControls;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Drawing.ColorConverter;

namespace Ralbenex.Common.Controls.WPF
{
    public static class WPFSkinManager
    {
        static WPFSkinManager()
        {
            UIOptions.SkinChanged += UiOptionsOnSkinChanged;
        }

        public static event EventHandler SkinChanged;
        /// <summary>
        /// Calling it triggers the static constructor, which hooks the UIOptions skin event.
        /// </summary>
        public static void DoNothing() { }

        private static void UiOptionsOnSkinChanged(object sender, EventArgs eventArgs)
        {
            // The generated file path is passed as the sender, not this class.
            if (SkinChanged != null) SkinChanged(GenerateFromSkin(UIOptions.Skin), EventArgs.Empty);
        }

        /// <summary>
        /// Weighted blend per channel, with percent as the weight of srcPixel; integer division
        /// truncates, e.g. R 0 over white at 15 gives (0*15+255*85)/100 = 216. The results stay
        /// within 0–255 only when percent is between 0 and 100.
        /// </summary>
        public static Color ShadePixels(Color srcPixel, Color dstPixel, int percent)
        {
            int percentComplement = 100 - percent;
            Color c = Color.FromArgb(
                (byte)((srcPixel.A * percent + dstPixel.A * percentComplement) / 100),
                (byte)((srcPixel.R * percent + dstPixel.R * percentComplement) / 100),
                (byte)((srcPixel.G * percent + dstPixel.G * percentComplement) / 100),
                (byte)((srcPixel.B * percent + dstPixel.B * percentComplement) / 100));
            return c;

        }

        private static Color FromSystemDrawingColor(System.Drawing.Color c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        public static string GenerateFromSkin(UISkin skin)
        {
            if (skin == null) skin = UIOptions.Skin;
            // Each call overwrites the same file in the temp folder.
            string reqAssemblyPath = Path.Combine(Path.GetTempPath(), "GenericSkin.xaml");
            ResourceDictionary dictionary = new ResourceDictionary();
            var skinType = typeof(UISkin);
            var props = skinType.GetProperties();
            foreach (PropertyInfo prop in props)
            {
                // Each colour property gives two keys, the colour under its own name and a brush
                // under the name plus "Brush"; other property types are skipped.
                if (prop.PropertyType == typeof(System.Drawing.Color))
                {
                    var val = (System.Drawing.Color)prop.GetValue(skin, null);
                    Color c = Color.FromArgb(val.A, val.R, val.G, val.B);
                    SolidColorBrush brush = new SolidColorBrush(c);
                    dictionary.Add(prop.Name, c);
                    dictionary.Add(prop.Name + "Brush", brush);
                }
                else if (prop.PropertyType == typeof(int))
                {
                    var val = (int)prop.GetValue(skin, null);
                    // Converts points to device-independent pixels, e.g. 12 becomes 16.0.
                    dictionary.Add(prop.Name, val * 96.0 / 72);
                }
                else if (prop.PropertyType == typeof(bool))
                    dictionary.Add(prop.Name, (bool)prop.GetValue(skin, null));
            }
            AppendMixedColorProperties(skin, dictionary);
            using (FileStream reqFile = new FileStream(reqAssemblyPath, FileMode.Create))
                XamlWriter.Save(dictionary, reqFile);

            return reqAssemblyPath;
        }

        /// <summary>
        /// The top shade mixes 15 percent highlight into white and the bottom shade mixes 35
        /// percent, so the top is lighter; the border uses the highlight colour unchanged.
        /// </summary>
        private static void AppendMixedColorProperties(UISkin skin, ResourceDictionary dictionary)
        {
            Color topColor = ShadePixels(
               FromSystemDrawingColor(skin.HighlightColor),
               Colors.White, 15);
            dictionary.Add("ItemSelectedTopColor", topColor);
            dictionary.Add("ItemSelectedTopBrush", new SolidColorBrush(topColor));
            Color botColor = ShadePixels(
           FromSystemDrawingColor(skin.HighlightColor),
               Colors.White, 35);
            dictionary.Add("ItemSelectedBottomColor", botColor);
            dictionary.Add("ItemSelectedBottomBrush", new SolidColorBrush(botColor));
            Color borderColor = FromSystemDrawingColor(skin.HighlightColor);
            dictionary.Add("ItemSelectedBorderColor", borderColor);
            dictionary.Add("ItemSelectedBorderBrush", new SolidColorBrush(borderColor));
        }
    }
}

// The skins namespace that ValidationStatusBar imports; its skin files come from WPFSkinManager above.
namespace Ralbenex.Common.Controls.WPF.Themes { }
