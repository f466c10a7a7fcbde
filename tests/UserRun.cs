using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit.Sdk;

// The program as a user runs it: the example's scene and host, in a data folder of its own, against the
// server stand-in started once in this process and reached through http_proxy.
public sealed class UserRun
{
    public static readonly ServerStandIn Server = StartServer();
    static string savedLogin;

    public readonly Host Host;
    public readonly string Data = Path.Combine(Path.GetTempPath(), "iptv-tests-" + Guid.NewGuid().ToString("N"));

    public UserRun(bool clientApp = true, string copyOf = null)
    {
        Directory.CreateDirectory(Data);
        // Only top-level files are copied; subfolders of copyOf are left behind.
        if (copyOf != null)
            foreach (string file in Directory.GetFiles(copyOf))
                File.Copy(file, Path.Combine(Data, Path.GetFileName(file)));
        // This is process-wide and set before the Host is built, so two UserRuns alive at once
        // share whichever folder was set last.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Data);
        Host = new Host(clientApp);
    }

    static ServerStandIn StartServer()
    {
        // Port 0 lets the system choose a free port.
        ServerStandIn server = ServerStandIn.Start(0);
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
        return server;
    }

    // Runs the commands one after the other; returns all they printed.
    public string Run(params string[] commands)
    {
        var printed = new StringBuilder();
        foreach (string command in commands)
            printed.AppendLine(Host.Run(command));
        return printed.ToString();
    }

    // Runs frames until what was printed or shown meanwhile contains the text; returns it all.
    public string Until(string text, double seconds = 20)
    {
        var seen = new StringBuilder();
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            // Output accumulates across frames, so text split between two frames still matches;
            // the limit is wall-clock time, not frames.
            seen.Append(Host.Run("wait 0.1")).Append(Host.Run("show"));
            if (seen.ToString().Contains(text))
                return seen.ToString();
        }
        throw new XunitException("not seen within " + seconds + " s: " + text + "\n" + seen);
    }

    // Runs Example.exe in a process of its own (Application.Quit ends a process for good) with the commands on
    // its standard input, left open; returns what it printed once it has ended by itself.
    public static string RunProgram(params string[] commands)
    {
        var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + " --data " + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
        };
        using (Process program = Process.Start(start))
        {
            foreach (string command in commands)
                program.StandardInput.WriteLine(command);
            // Read the output asynchronously before waiting, so a full output pipe cannot stop the
            // program from reaching its end.
            var output = program.StandardOutput.ReadToEndAsync();
            if (!program.WaitForExit(20000))
            {
                program.Kill();
                throw new XunitException("still running after: " + string.Join("; ", commands));
            }
            return output.Result;
        }
    }

    public string LoginClient(string username, string password)
    {
        return Run("type ClientUserName_InputField " + username, "type ClientPassword_InputField " + password, "call GameController.LoginUser");
    }

    // A client user of demo on the dashboard, started from the catalogue a first login saved.
    public static UserRun LoggedIn()
    {
        if (savedLogin == null)
        {
            var first = new UserRun();
            first.LoginClient("demo", "demo123");
            first.Until("Live, Movies and Series loaded successfully");
            // The first run's folder becomes a template; every later user gets its own copy, so
            // logins never share written data.
            savedLogin = first.Data;
        }
        var user = new UserRun(true, savedLogin);
        user.LoginClient("demo", "demo123");
        user.Until("panels: DashBoardPanel");
        user.Until("loader: hidden");
        return user;
    }
}
