using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using System.Threading;
using Xunit;

// The scene test reads the console and the PDF test changes PATH, so no test runs beside them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    [Fact]
    public void SceneButtonsLoadTheBuildIndexOfTheirCode()
    {
        // The Debug.Log stub writes to Console.Out, so the scene logs are caught here and the real
        // writer is restored in finally.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            ChangeScene script = new ChangeScene();
            script.MzLoadScene(0);
            script.MzLoadScene(1);
            script.Mz1LoadScene(0);
            script.Mz1LoadScene(1);
            script.Mz2LoadScene(0);
            script.Mz2LoadScene(1);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Dropping empty entries ignores the trailing newline.
        Assert.Equal("Loaded scene 0,Loaded scene 2,Loaded scene 0,Loaded scene 1,Loaded scene 2,Loaded scene 3", string.Join(",", log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)));
    }

    [Fact]
    public void ExampleLoadsScenesAndQuitsOnExit()
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll") + " ChangeScene")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process example = Process.Start(start);
        // Closing stdin ends the read loop; only the first line's output and exit code 0 are
        // expected, so nothing after ClickExit may run.
        example.StandardInput.Write("Mz2LoadScene 1\nClickExit\nMzLoadScene 1\n");
        example.StandardInput.Close();
        // Reading all output before waiting keeps the child from blocking on a full pipe.
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        Assert.Equal("Loaded scene 3", output.Trim());
        Assert.Equal(0, example.ExitCode);
    }

    [Fact]
    [SupportedOSPlatform("linux")]
    public void HelpAboutAndLicenceButtonsOpenTheirPdfs()
    {
        string bin = Directory.CreateTempSubdirectory().FullName;
        string opened = Path.Combine(bin, "opened");
        // Made executable and placed first on PATH, this script records the first argument of each
        // xdg-open run.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + opened + "\"\n");
        File.SetUnixFileMode(Path.Combine(bin, "xdg-open"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            spravka script = new spravka();
            script.clickSpravka();
            script.clickAbout();
            script.clickLicenze();
            // The opens may finish after the clicks return, so the file is polled up to 100 times,
            // 50 ms apart.
            for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); i++)
            {
                Thread.Sleep(50);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        string assets = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        string[] pdfs = { "spravka.pdf", "about.pdf", "licenze.pdf" };
        // The lines must follow the order of the three clicks.
        Assert.Equal(Array.ConvertAll(pdfs, pdf => Path.Combine(assets, pdf)), File.ReadAllLines(opened));
        Assert.All(pdfs, pdf => Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(assets, pdf))));
    }
}
