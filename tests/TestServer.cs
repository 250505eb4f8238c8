using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// stubs/Server started on a free port, as its README command starts it, with what it prints.
/// </summary>
sealed class TestServer : IDisposable
{
    public readonly int port;
    readonly Process process;
    readonly List<string> lines = new List<string>();

    public TestServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Server.dll"));
        start.ArgumentList.Add(port.ToString());
        process = Process.Start(start);
        process.OutputDataReceived += (sender, e) =>
        {
            lock (lines)
            {
                if (e.Data != null)
                {
                    lines.Add(e.Data);
                }
            }
        };
        process.BeginOutputReadLine();
        WaitFor("listening on");
    }

    /// <summary>
    /// Points the game's settings at this server; call it after the Loader started.
    /// </summary>
    public void Use()
    {
        The.config.logsUrl = The.config.houseAdsUrl = "http://localhost:" + port;
        The.config.splunkPort = port;
    }

    /// <summary>
    /// The lines printed so far that start with prefix.
    /// </summary>
    public List<string> Printed(string prefix)
    {
        lock (lines)
        {
            return lines.Where(l => l.StartsWith(prefix)).ToList();
        }
    }

    /// <summary>
    /// The first printed line that starts with prefix, waiting up to five seconds for it.
    /// </summary>
    public string WaitFor(string prefix)
    {
        for (int i = 0; i < 100; i++)
        {
            string line = Printed(prefix).FirstOrDefault();
            if (line != null)
            {
                return line;
            }
            Thread.Sleep(50);
        }
        throw new TimeoutException("stubs/Server printed no \"" + prefix + "\" line");
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}
