using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Stats;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class Part064Tests
{
    // The entries of a service for the months of the days given: StatsManager takes today's date itself, so pings made
    // across a month's end are counted in two files.
    private static StatEntry[] Entries(string dir, string service, params DateTime[] days) =>
        days.Select(d => d.ToString("yyyy-MM")).Distinct().Select(m => Path.Combine(dir, service + "_" + m + ".json"))
            .Where(File.Exists).Select(f => JsonSerializer.Deserialize<StatEntry>(File.ReadAllText(f))).ToArray();

    // Each ping adds one call of its nature to the file of the service and month.
    [Fact]
    public void PingStat_CountsPerServiceAndMonth()
    {
        var dir = Path.Combine(Path.GetTempPath(), "p064_" + Guid.NewGuid().ToString("N"));
        var stats = new StatsManager(NullLoggerFactory.Instance, new ApplicationConfiguration { Stats = dir });
        DateTime avant = DateTime.Today;
        stats.SetServiceContext("demo");
        stats.PingStat(StatNature.Search);
        stats.PingStat(StatNature.Search);
        stats.PingStat(StatNature.Upload);
        stats.SetServiceContext("other");
        stats.PingStat(StatNature.Edit);
        DateTime apres = DateTime.Today;

        var demo = Entries(dir, "demo", avant, apres);
        Assert.NotEmpty(demo);
        Assert.All(demo, e => Assert.Equal("demo", e.Service));
        Assert.All(demo, e => Assert.Contains(e.YearMonth, new[] { new DateTime(avant.Year, avant.Month, 1), new DateTime(apres.Year, apres.Month, 1) }));
        Assert.Equal(2, demo.Sum(e => e.SearchCalls));
        Assert.Equal(1, demo.Sum(e => e.UploadCalls));
        Assert.Equal(0, demo.Sum(e => e.EditCalls));
        Assert.Equal(1, Entries(dir, "other", avant, apres).Sum(e => e.EditCalls));
        Directory.Delete(dir, true);
    }

    // An unreadable file is left as it is: the ping doesn't write a month restarted at zero over it.
    [Fact]
    public void PingStat_CorruptFileKept()
    {
        var dir = Path.Combine(Path.GetTempPath(), "p064_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Today's month and tomorrow's are both unreadable: the ping finds one of them, whichever day it runs.
        Func<DateTime, string> file = d => Path.Combine(dir, "svc_" + d.ToString("yyyy-MM") + ".json");
        File.WriteAllText(file(DateTime.Today), "{ not json");
        File.WriteAllText(file(DateTime.Today.AddDays(1)), "{ not json");
        var stats = new StatsManager(NullLoggerFactory.Instance, new ApplicationConfiguration { Stats = dir });
        stats.SetServiceContext("svc");
        stats.PingStat(StatNature.Download);
        Assert.Equal("{ not json", File.ReadAllText(file(DateTime.Today)));
        Directory.Delete(dir, true);
    }
}
