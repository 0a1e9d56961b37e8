using System;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>The stand-in CNC machine of stubs/, on a pseudo-terminal or a TCP port of 127.0.0.1.</summary>
internal sealed class Machine : IDisposable
{
    private readonly Process process;
    private readonly string received = Path.Combine(Ui.Dir, "received.nc");
    public readonly string Pty = Path.Combine(Ui.Dir, "ttyCNC");

    /// <summary>On the pseudo-terminal Pty, or with a port on the TCP port given.</summary>
    public Machine(int tcpPort = 0)
    {
        File.Delete(received);
        string link = tcpPort == 0 ? "--pty " + Pty : "--tcp " + tcpPort;
        ProcessStartInfo start = new ProcessStartInfo("python3", Path.Combine(stubs(), "cnc_machine.py") + " " + link + " --receive " + received);
        start.UseShellExecute = false;
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        process = Process.Start(start);
        process.StandardOutput.ReadLine();
    }

    private static string stubs()
    {
        string folder = Ui.Dir;
        while (!Directory.Exists(Path.Combine(folder, "stubs")))
        {
            folder = Path.GetDirectoryName(folder);
        }
        return Path.Combine(folder, "stubs");
    }

    /// <summary>send FILE, request NAME or xon; returns once the machine has written it.</summary>
    public void Command(string line)
    {
        process.StandardInput.WriteLine(line);
        process.StandardInput.Flush();
        process.StandardOutput.ReadLine();
    }

    /// <summary>What the machine has received, byte for byte as characters.</summary>
    public string Received
    {
        get { return File.Exists(received) ? Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(received)) : string.Empty; }
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}
