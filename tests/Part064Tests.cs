using System;
using System.IO;
using System.Text.Json;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Stats;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class Part064Tests
{
    // Each ping adds one call of its nature to the file of the service and month.
    [Fact]
    public void PingStat_CountsPerServiceAndMonth()
    {
        var dir = Path.Combine(Path.GetTempPath(), "p064_" + Guid.NewGuid().ToString("N"));
        var stats = new StatsManager(NullLoggerFactory.Instance, new ApplicationConfiguration { Stats = dir });
        stats.SetServiceContext("demo");
        stats.PingStat(StatNature.Search);
        stats.PingStat(StatNature.Search);
        stats.PingStat(StatNature.Upload);
        stats.SetServiceContext("other");
        stats.PingStat(StatNature.Edit);

        var month = DateTime.Today.ToString("yyyy-MM");
        var entry = JsonSerializer.Deserialize<StatEntry>(File.ReadAllText(Path.Combine(dir, "demo_" + month + ".json")));
        Assert.Equal("demo", entry.Service);
        Assert.Equal(2, entry.SearchCalls);
        Assert.Equal(1, entry.UploadCalls);
        Assert.Equal(0, entry.EditCalls);
        Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), entry.YearMonth);
        Assert.Equal(1, JsonSerializer.Deserialize<StatEntry>(File.ReadAllText(Path.Combine(dir, "other_" + month + ".json"))).EditCalls);
        Directory.Delete(dir, true);
    }

    // An unreadable file restarts the month's counts at zero.
    [Fact]
    public void PingStat_CorruptFileRestartsMonth()
    {
        var dir = Path.Combine(Path.GetTempPath(), "p064_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var file = Path.Combine(dir, "svc_" + DateTime.Today.ToString("yyyy-MM") + ".json");
        File.WriteAllText(file, "{ not json");
        var stats = new StatsManager(NullLoggerFactory.Instance, new ApplicationConfiguration { Stats = dir });
        stats.SetServiceContext("svc");
        stats.PingStat(StatNature.Download);
        var entry = JsonSerializer.Deserialize<StatEntry>(File.ReadAllText(file));
        Assert.Equal(1, entry.DownloadCalls);
        Assert.Equal(0, entry.SearchCalls);
        Directory.Delete(dir, true);
    }
}
