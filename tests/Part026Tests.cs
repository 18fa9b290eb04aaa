using System;
using System.IO;
using Ralbenex.Connecteur.Plugin.Core;
using Xunit;

/// <summary>
/// Part 026: the plug-in loader's scan of a folder (the loading of the real plug-in is tested in Part027Tests).
/// </summary>
public class Part026Tests
{
    private static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "connecteur026-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void AssembliesNotNamedAsPlugins_AreNotLoaded()
    {
        string dir = NewFolder();
        File.Copy(typeof(PluginFactory).Assembly.Location, Path.Combine(dir, "Autre.Bibliotheque.dll"));
        Assert.Null(new PluginFactory().CreatePlugin(dir));
    }

    [Fact]
    public void AFileNamedAsAPluginButNotAnAssembly_StopsTheScan()
    {
        string dir = NewFolder();
        File.WriteAllText(Path.Combine(dir, "Essai.Connecteur.Faux.Plugin.dll"), "pas un assemblage");
        Assert.Throws<BadImageFormatException>(() => new PluginFactory().CreatePlugin(dir));
    }
}
