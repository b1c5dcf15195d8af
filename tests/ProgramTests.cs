/*
 * Tests the program's start and the main editor window: the printed usage, launching the built
 * executable under mono with a file, settings saved on close and read back, replacing a set,
 * handing pages to the desktop shell and the new-version check. Several tests run outside
 * processes (mono, xwininfo, chmod and a shell script) and so need a Linux desktop with X.
 * SpriteSet.Current and MySettings are shared by the whole process, so tests reset or restore what
 * they read. Modal dialogs are answered ahead of time through the Dialogs helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

public class ProgramTests
{
    [Fact]
    public void UsageIsPrintedWithoutAWindow()
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // "/?" is expected to print usage to the console, captured here, and to open no
            // window.
            TELBEVAN.Main.Start(new[] { "/?" });
        }
        finally
        {
            // The real console is put back even if Start throws, so later output is not lost.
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
        // The set is written in the program's own file format for the executable to open.
        File.WriteAllText(file, set.toXML());

        // The test assemblies may run from a shadow copy: the program is started from the build folder.
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELBEVAN.exe");
        // Both output streams are redirected so that, if the program dies, what it printed can be
        // shown in the failure message.
        var app = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        try
        {
            // The window title names the file only once it has loaded without an error.
            string windows = "";
            // Polls the X window tree every 500 ms, up to 60 times, so the program gets about 30
            // seconds to show the titled window.
            for (int i = 0; i < 60 && !windows.Contains("\"TELBEVAN Opened.TELBEVAN\""); i++)
            {
                Thread.Sleep(500);
                var xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                windows = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
            }
            // If the program has exited, its own output explains why; otherwise the window list
            // shows what titles were found.
            Assert.True(windows.Contains("\"TELBEVAN Opened.TELBEVAN\""), app.HasExited ? app.StandardOutput.ReadToEnd() + app.StandardError.ReadToEnd() : windows);
        }
        finally
        {
            // The program is killed so that its window does not outlive the test.
            if (!app.HasExited)
            {
                app.Kill();
            }
        }
    }

    /// <summary>
    /// Form1 shown as at the program's start, with no set current. Its Load takes this runner's
    /// first argument for a file to open, and says twice that it cannot.
    /// </summary>
    private static Form1 startEditor()
    {
        // The private static _current is cleared by reflection so that Form1 starts with no set,
        // as it does when the program starts.
        typeof(SpriteSet).GetField("_current", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        var frm = new Form1();
        // Both replies are queued before Show, because Load runs inside Show and its dialogs are
        // modal.
        Answer(Reply(DialogResult.OK), Reply(DialogResult.OK));
        frm.Show();
        return frm;
    }

    [Fact]
    public void ClosingTheEditorSavesRecentFilesAndGridlines()
    {
        // The set file sits in its own temporary folder, SavedSets.
        var file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SavedSets")).FullName, "Set2.TELBEVAN");
        File.WriteAllText(file, new AmstradSpriteSet().toXML());
        using (var frm = new Form1())
        {
            frm.toolShowGridlines.Checked = false;
            // Adds the file to the recent list, then runs the closing handler directly, which is
            // expected to save the settings.
            Call(frm, "saveToRecentFiles", file);
            Call(frm, "Form1_FormClosing", frm, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        // Reloading reads the settings back from disk, so the checks prove they were saved and not
        // just held in memory.
        TELBEVAN.My.MySettings.Default.Reload();
        Assert.Equal(file, TELBEVAN.My.MySettings.Default.RecentFiles[0]);
        Assert.False(TELBEVAN.My.MySettings.Default.ShowGridLines);
        // Gridlines are turned back on and saved so that later tests start as they expect.
        TELBEVAN.My.MySettings.Default.ShowGridLines = true;
        TELBEVAN.My.MySettings.Default.Save();
        using (var frm = startEditor())
        {
            // A set with unsaved changes is replaced only once the user answers Yes.
            var edited = new AmstradSpriteSet();
            edited.ImageList.Add(new CPCSprite(4, 4));
            Answer(Reply(DialogResult.No));
            // Answering No to the unsaved-changes question must keep the edited set current.
            frm.btnOpenRecent.DropDownItems[0].PerformClick();
            Assert.Same(edited, SpriteSet.Current);
            Answer(Reply(DialogResult.Yes));
            frm.btnOpenRecent.DropDownItems[0].PerformClick();
        }
        // Answering Yes loaded the recent file, so the current set now carries its name.
        Assert.Equal(file, SpriteSet.Current.Filename);
    }

    [Fact]
    public void TransparentColourComesBackAfterARunThatLeftItAlone()
    {
        var settings = TELBEVAN.My.MySettings.Default;
        // A first start: the settings file this process saves to, the newest one, is removed.
        settings.ShowGridLines = true;
        settings.Save();
        // Of all the user.config files under the local application data folder, the one written
        // most recently is taken to be this process's file.
        File.Delete(Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTimeUtc).Last());
        settings.Reload();

        // The editor is started and closed at once, without touching TransparentColour.
        startEditor().Close();

        settings.Reload();
        // Once the settings file is gone and a run has left the colour alone, Fuchsia is expected
        // back.
        Assert.Equal(Color.Fuchsia, settings.TransparentColour);
    }

    [Fact]
    public void NewSetAfterACpcPlusSpriteLeavesNothingOfTheOldSetInTheDesigner()
    {
        // Builds a dialog answer that picks a platform by its exact text in the list and presses
        // OK.
        Action<Form> choose(string platform) => f =>
        {
            var frm = (SpriteSetOptionsFrm)f;
            frm.lbPlatforms.SelectedIndex = frm.lbPlatforms.FindStringExact(platform);
            frm.btnOK.PerformClick();
        };
        var errors = new List<Exception>();
        // Exceptions thrown in UI event handlers, including while the window repaints, reach
        // Application.ThreadException instead of the test, so they are collected and checked at
        // the end.
        ThreadExceptionEventHandler caught = (s, e) => errors.Add(e.Exception);
        Application.ThreadException += caught;
        try
        {
            using var frm = startEditor();
            Answer(choose("Amstrad CPC"));
            frm.NewToolStripButton.PerformClick();
            Answer(f => { ((NewAmstradSpriteFrm)f).radPlusSprite.Checked = true; f.DialogResult = DialogResult.OK; });
            frm.SpriteListView1.btnNewSprite.PerformClick();
            Assert.IsType<CPCPlusSprite>(SpriteSet.Current.ImageList.Single());
            // Yes discards the set holding the Plus sprite, then the options dialog picks
            // Commodore 64.
            Answer(Reply(DialogResult.Yes), choose("Commodore 64"));

            frm.NewToolStripButton.PerformClick();
            for (int i = 0; i < 20; i++)                       // the window repaints
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.IsType<C64SpriteSet>(SpriteSet.Current);
            Assert.Empty(errors);
        }
        finally
        {
            // The handler is removed so that it does not collect errors in later tests.
            Application.ThreadException -= caught;
        }
    }

    /// <summary>
    /// Runs the action with an xdg-open on the PATH that records what it is given, and returns that.
    /// </summary>
    private static string handedToShell(Action action)
    {
        var bin = Path.Combine(Path.GetTempPath(), "telbevan-shell");
        var log = Path.Combine(bin, "opened.txt");
        Directory.CreateDirectory(bin);
        File.Delete(log);
        // The script writes to a ".part" file and then renames it, so the log appears only when
        // complete and the polling below never reads half a line.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + log + ".part && mv " + log + ".part " + log + "\n");
        Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
        // The folder is put at the front of PATH only once, since the change lasts for the whole
        // process.
        if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
        {
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }
        action();
        // Waits up to 100 times 100 ms, about 10 seconds, for the log to appear.
        for (int i = 0; i < 100 && !File.Exists(log); i++)
        {
            Thread.Sleep(100);
        }
        // Trim removes the newline that echo adds.
        return File.ReadAllText(log).Trim();
    }

    [Fact]
    public void ReleaseLogIsWrittenToTheTempFolderAndHandedToTheShell()
    {
        var releaseFile = Path.Combine(Path.GetTempPath(), "releaselog.txt");
        // The file is deleted so that the later check proves the click wrote it.
        File.Delete(releaseFile);
        using (var frm = new AboutFrm())
        {
            // The shell must be handed the release log's full path in the temp folder.
            Assert.Equal(releaseFile, handedToShell(() => Call(frm, "btnReleaseLog_Click", frm, EventArgs.Empty)));
        }
        Assert.Contains("TELBEVAN release history", File.ReadAllText(releaseFile));
    }

    [Fact]
    public void HelpKeyAndNewVersionLinkHandTheirPagesToTheShell()
    {
        // Constructed only so that a current set exists when Form1 is built.
        new AmstradSpriteSet();
        using (var frm = new Form1())
        {
            // F1 raises HelpRequested on the focused control, here the sprite list.
            var help = handedToShell(() => Call(frm.SpriteListView1, "OnHelpRequested", new HelpEventArgs(System.Drawing.Point.Empty)));
            // The help page is handed over as a file URI to AmspriteHelp.htm beside the
            // executable.
            Assert.Equal(new Uri(Path.Combine(Application.StartupPath, "AmspriteHelp.htm")).AbsoluteUri, help);
            Assert.StartsWith("http://", handedToShell(() => Call(frm, "btnNewVersionAvail_Click", frm, EventArgs.Empty)));
        }
    }

    [Theory]
    [InlineData("99.0.0.0", true)]
    [InlineData("0.0.0.1", false)]
    [InlineData("not a version", false)]
    public void NewVersionIsShownOnlyWhenTheServedVersionIsNewer(string served, bool shown)
    {
        // The version URL's host is reached through a proxy on this machine, which serves the text.
        var proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        var port = ((IPEndPoint)proxy.LocalEndpoint).Port;
        // Serves exactly one connection: it reads only the request line and answers with the given
        // text just for a request naming /rgasversion.txt.
        proxy.AcceptTcpClientAsync().ContinueWith(t =>
        {
            using (var client = t.Result)
            {
                var stream = client.GetStream();
                var request = new StreamReader(stream).ReadLine();
                var body = request.Contains("/rgasversion.txt") ? served : "";
                var reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                stream.Write(reply, 0, reply.Length);
            }
        });
        var defaultProxy = WebRequest.DefaultWebProxy;
        // Every web request now goes through the local listener; the old proxy is put back in the
        // finally block.
        WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + port);
        try
        {
            var fired = new ManualResetEventSlim();
            VersionChecker.CheckNewVersion(() => fired.Set());
            // The callback must fire only for a newer version. Waits 10 seconds when it should
            // fire and 3 when it should not, so the negative cases finish sooner; "not a version"
            // must count as not newer.
            Assert.Equal(shown, fired.Wait(shown ? 10000 : 3000));
        }
        finally
        {
            WebRequest.DefaultWebProxy = defaultProxy;
            proxy.Stop();
        }
    }
}
