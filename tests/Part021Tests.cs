using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using Ralbenex.Common.LogWinnot;
using Xunit;

public class Part021Tests
{
    [Fact]
    public void InitLog_ThenGlobalLoggerWritesToTheCallersFile()
    {
        // The test runner may load the assembly from a shadow copy: the settings go beside it, as
        // the install puts them beside the program.
        string installe = Path.GetDirectoryName(new Uri(typeof(Log).Assembly.CodeBase).LocalPath);
        // When the assembly runs from a shadow copy, the settings file is copied next to it.
        string charge = Path.GetDirectoryName(typeof(Log).Assembly.Location);
        if (installe != charge)
            File.Copy(Path.Combine(installe, "Winnotaires.Support.exe.config"), Path.Combine(charge, "Winnotaires.Support.exe.config"), true);
        // A unique caller name gives a log file of its own, "Winnotaires.Support" + caller +
        // ".log".
        string appelant = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Log.InitLog(appelant);
        string message = "Entree " + Guid.NewGuid();
        Log.GlobalLogger.Info(message);

        Assert.True(Log.isInitialised);
        Assert.Equal("Winnotaires.Support.exe.config", Log.fichierConfig);
        var appender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>()
            .Single(a => Path.GetFileName(a.File) == "Winnotaires.Support" + appelant + ".log");
        string fichier = appender.File;
        // Closing the appender releases the file before it is read.
        appender.Close();
        Assert.Contains("INFO  GlobalLogger - " + message, File.ReadAllText(fichier));
    }

    [Fact]
    public void Chronos_UnknownNames()
    {
        // An unknown name reads as zero elapsed time, but stopping it throws.
        Assert.Equal(TimeSpan.Zero, DebugTools.GetChronoElapsedTime("jamais-demarre"));
        DebugTools.StartChrono("c1");
        DebugTools.StopChrono("c1");
        Assert.True(DebugTools.GetChronoElapsedTime("c1") > TimeSpan.Zero);
        Assert.Throws<KeyNotFoundException>(() => DebugTools.StopChrono("jamais-demarre"));
    }
}
