/*
 * Tests for skin persistence and for icon tinting in the toolstrip renderer. Skin tests point
 * ParametresIni.WinIni at a new temporary ini, set a skin, then call ResetSkin so that
 * UIOptions.Skin is rebuilt from the stored SKIN value. A proxy skin must come back with its base
 * skin and offsets. Image tests build one- or two-pixel bitmaps and check the alpha and colour
 * that CreateSmoothImage returns for each mode. UIOptions and ParametresIni are static, so each
 * test that reads UIOptions.Skin calls UseFreshIni first.
 */
using System.Drawing;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.ExtendedControls;
using Xunit;

public class Part044Tests
{
    /// <summary>
    /// A GUID in the file name gives each call an ini path that no earlier test has written. The
    /// file is not created here, so it starts with no SKIN key.
    /// </summary>
    static void UseFreshIni()
    {
        string ini = Path.Combine(Path.GetTempPath(), "part044-" + System.Guid.NewGuid().ToString("N") + ".ini");
        ParametresIni.WinIni = ini;
        UIOptions.ResetSkin();
    }

    [Fact]
    public void AppliedSkinIsSavedAndReadBackFromWinIni()
    {
        UseFreshIni();
        // The skin is given as a type here and as an instance in the proxy test. In both cases it
        // is read back through the SKIN entry of the ini.
        UIOptions.SetSkin(typeof(UISkinNeo), null);
        UIOptions.ResetSkin();
        Assert.IsType<UISkinNeo>(UIOptions.Skin);
        Assert.Equal("UISkinNeo", ParametresIni.ReadWinIniValue("SKIN"));
    }

    [Fact]
    public void FullColorAlphaTintsTheIconWithTheDefaultColour()
    {
        using (Bitmap src = new Bitmap(1, 1))
        {
            src.SetPixel(0, 0, Color.Red);
            using (Bitmap img = (Bitmap)ApplicationToolStripRenderer.CreateSmoothImage(src, Color.White, ApplicationToolStripRenderer.SmoothImageMode.FullColorAlpha))
            {
                // A light default colour: the pixel's grey level (76 for red) becomes its opacity.
                Color c = img.GetPixel(0, 0);
                Assert.Equal(new[] { 76, 255, 255, 255 }, new[] { (int)c.A, c.R, c.G, c.B });
            }
        }
    }

    [Fact]
    public void ProxySkinKeepsItsBaseSkinAndOffsets()
    {
        UseFreshIni();
        UIOptions.SetSkin(new UISkinProxy(new UISkinOffice()) { HueOffset = 12.5, LuminanceOffset = -3 }, null);
        UIOptions.ResetSkin();
        UISkinProxy proxy = Assert.IsType<UISkinProxy>(UIOptions.Skin);
        Assert.IsType<UISkinOffice>(proxy.Skin);
        Assert.Equal(12.5, proxy.HueOffset);
        Assert.Equal(-3, proxy.LuminanceOffset);
    }

    [Fact]
    public void ProxyOffsetsPastFullKeepTheHue()
    {
        // The plain skin's highlight (71, 168, 255) is 72 % saturated: half more is full saturation, same blue.
        float hue = new UISkin().HighlightColor.GetHue();
        Color plus = new UISkinProxy() { SaturationOffset = 0.5 }.HighlightColor;
        Assert.InRange(plus.GetHue(), hue - 1, hue + 1);
        // A colour whose smallest channel is zero is fully saturated, so this checks that the
        // offset was clamped at full rather than shifting the colour.
        Assert.Equal(0, System.Math.Min(plus.R, System.Math.Min(plus.G, plus.B)));
        // Its brightness is already full: a luminance offset leaves it so, same blue too.
        Assert.InRange(new UISkinProxy() { LuminanceOffset = 0.2 }.HighlightColor.GetHue(), hue - 1, hue + 1);
    }

    [Fact]
    public void UnknownOrMissingStoredSkinFallsBackToDark()
    {
        UseFreshIni();
        Assert.IsType<UISkinDark>(UIOptions.Skin);
        UseFreshIni();
        // An unknown class name is handled like a missing one.
        ParametresIni.WriteWinIniValue("SKIN", "NoSuchSkin");
        Assert.IsType<UISkinDark>(UIOptions.Skin);
    }

    [Fact]
    public void GrayAsAlphaTurnsGreyIntoOpacityOfTheDefaultColour()
    {
        using (Bitmap src = new Bitmap(2, 1))
        {
            src.SetPixel(0, 0, Color.White);
            src.SetPixel(1, 0, Color.Transparent);
            using (Bitmap img = (Bitmap)ApplicationToolStripRenderer.CreateSmoothImage(src, Color.Black, ApplicationToolStripRenderer.SmoothImageMode.GrayAsAlpha))
            {
                // The opaque white pixel must come out with exactly the alpha that this expression
                // gives, and the transparent pixel with none.
                Assert.Equal(319 - 255, img.GetPixel(0, 0).A);
                Assert.Equal(0, img.GetPixel(1, 0).A);
            }
        }
    }
}
