using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;

public class ProgramTests
{
    private static object call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    [Theory]
    [InlineData("/?")]
    [InlineData("help")]
    public void UsageIsPrintedWithoutAWindow(string arg)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            TELBEVAN.Main.Start(new[] { arg });
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("Usage: inputFile.telbevan [outputFile.c]" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void EditorStartsWithTheFileGivenLoaded()
    {
        var set = new AmstradSpriteSet();
        set.ImageList.Add(new CPCSprite(4, 4) { Name = "Ship" });
        var file = Path.Combine(Path.GetTempPath(), "Opened.TELBEVAN");
        File.WriteAllText(file, set.toXML());

        // The test assemblies may run from a shadow copy: the program is started from the build folder.
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELBEVAN.exe");
        var app = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        try
        {
            // The window title names the file only once it has loaded without an error.
            string windows = "";
            for (int i = 0; i < 60 && !windows.Contains("\"TELBEVAN Opened.TELBEVAN\""); i++)
            {
                Thread.Sleep(500);
                var xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                windows = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
            }
            Assert.True(windows.Contains("\"TELBEVAN Opened.TELBEVAN\""), app.HasExited ? app.StandardOutput.ReadToEnd() + app.StandardError.ReadToEnd() : windows);
        }
        finally
        {
            if (!app.HasExited)
            {
                app.Kill();
            }
        }
    }

    [Fact]
    public void ClosingTheEditorSavesRecentFilesAndGridlines()
    {
        var file = Path.Combine(Path.GetTempPath(), "Recent.TELBEVAN");
        new AmstradSpriteSet();
        using (var frm = new Form1())
        {
            frm.toolShowGridlines.Checked = false;
            call(frm, "saveToRecentFiles", file);
            call(frm, "Form1_FormClosing", frm, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        TELBEVAN.My.MySettings.Default.Reload();
        Assert.Equal(file.ToLower(), TELBEVAN.My.MySettings.Default.RecentFiles[0]);
        Assert.False(TELBEVAN.My.MySettings.Default.ShowGridLines);
        TELBEVAN.My.MySettings.Default.ShowGridLines = true;
        TELBEVAN.My.MySettings.Default.Save();
    }

    [Fact]
    public void ReleaseLogIsWrittenBesideTheProgram()
    {
        var releaseFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "releaselog.txt");
        File.Delete(releaseFile);
        using (var frm = new AboutFrm())
        {
            try
            {
                call(frm, "btnReleaseLog_Click", frm, EventArgs.Empty);
            }
            catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception)
            {
                // The shell hand-off comes after the file is written; it fails where Mono finds
                // no way to open a document.
            }
        }
        Assert.Contains("TELBEVAN release history", File.ReadAllText(releaseFile));
    }
}
