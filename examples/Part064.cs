using System;
using System.IO;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Stats;
using Microsoft.Extensions.Logging;

namespace Examples
{
    // 064: "ping DIR SERVICE NATURE..." counts calls (Search, Download, Upload, Details, Create, Edit)
    // of a service into DIR/SERVICE_yyyy-MM.json, as the interop host does, and prints the file.
    public static class Part064
    {
        public static int Run(string[] args)
        {
            if (args.Length < 3 || args[0] != "ping")
            {
                Console.WriteLine("usage: 064 ping DIR SERVICE NATURE...");
                return 2;
            }
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                var stats = new StatsManager(factory, new ApplicationConfiguration { Stats = args[1] });
                stats.SetServiceContext(args[2]);
                for (var i = 3; i < args.Length; i++)
                    stats.PingStat((StatNature)Enum.Parse(typeof(StatNature), args[i], true));
            }
            Console.WriteLine(File.ReadAllText(Path.Combine(args[1], args[2] + "_" + DateTime.Today.ToString("yyyy-MM") + ".json")));
            return 0;
        }

        // The host's log: every message on the error output.
        private sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => true;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}
