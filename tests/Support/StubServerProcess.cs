using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Support
{
// Starts a stand-in server of stubs/ (built beforehand: dotnet build stubs/NAME/NAME.csproj) for
// the time of a test class, on 127.0.0.1 at the port given, and stops it at the end.
public sealed class StubServerProcess : IDisposable
{
    private readonly Process _process;

    public StubServerProcess(string name, int port, params string[] args)
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", name)))
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        var exe = dir == null ? null : Directory.GetFiles(Path.Combine(dir, "stubs", name, "bin"), name + ".exe", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault();
        if (exe == null)
            throw new FileNotFoundException($"stubs/{name} is not built: dotnet build stubs/{name}/{name}.csproj");
        _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
        {
            UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
        });
        _process.OutputDataReceived += (s, e) => { };
        _process.BeginOutputReadLine();
        for (var i = 0; i < 100; i++)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                    return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        Dispose();
        throw new TimeoutException($"stubs/{name} did not start on port {port}");
    }

    public void Dispose()
    {
        if (!_process.HasExited)
            _process.Kill();
        // Until it has exited, the next test's server can't take the port and its clients reach this one.
        _process.WaitForExit();
        _process.Dispose();
    }
}
}
