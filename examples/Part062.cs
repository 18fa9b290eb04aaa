using System;
using BRINETRO.Interop.OutlookTools;
using Microsoft.Extensions.Logging;

namespace Examples
{
    // 062: the interop host's Office tools. "mail TO SUBJECT BODY" opens a new Outlook mail (Windows
    // desktop only: elsewhere it answers false, as its code does); "pdf WORD PDF" converts a Word file
    // with the outside program docto (absent here: the tool logs it and answers false).
    public static class Part062
    {
        public static int Run(string[] args)
        {
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "mail" when args.Length == 4:
                        var ok = new OutlookEmail(factory.CreateLogger<OutlookEmail>()).PrepareEmail(args[1], args[2], args[3]);
                        Console.WriteLine(ok ? "mail opened in Outlook" : "Outlook is not available on this machine");
                        return ok ? 0 : 1;
                    case "pdf" when args.Length == 3:
                        var converted = new WordConverter(factory.CreateLogger<WordConverter>()).ConvertToPdf(args[1], args[2]);
                        Console.WriteLine(converted ? "converted to " + args[2] : "not converted");
                        return converted ? 0 : 1;
                    default:
                        Console.WriteLine("usage: 062 mail TO SUBJECT BODY | 062 pdf WORD PDF");
                        return 2;
                }
            }
        }

        private sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Information;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}
