using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

/// <summary>
/// The CPC set's Tools menu: sprite from binary, binary to assembly/C, video to CPC assembly, the
/// byte chart and .YM playing.
/// </summary>
public class CpcToolsTests
{
    static Action<Form> readOutput(Action<string> read) => f => { read(((binaryFrm)f).txtAssembly.Text); f.Close(); };

    static bool runTool(string name) => SpriteSet.Current.ToolCommands()[name]();

    static string tempFile(string name, byte[] content)
    {
        var dir = Path.Combine(Path.GetTempPath(), "cpctools_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, name);
        File.WriteAllBytes(path, content);
        return path;
    }

    static byte[] hex(string s) => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();

    // Pens as hex digits, rows separated by commas.
    [Theory]
    [InlineData(EMode.Mode0, 4, "C00A0AC0", "11A0,A011")]
    [InlineData(EMode.Mode1, 8, "F00FFF00", "11112222,33330000")]
    [InlineData(EMode.Mode2Spectrum, 8, "817E", "10000001,01111110")]
    public void ImportSpriteFromBinaryDecodesTheBytesInTheSetsMode(EMode mode, int width, string bytes, string pens)
    {
        var set = new AmstradSpriteSet { Mode = mode };
        var file = tempFile("screen.bin", hex(bytes));
        Answer(f =>
        {
            var frm = (NewAmstradSpriteFrm)f;
            frm.CtrlSpriteProperties1.txtWidth.Text = width.ToString();
            frm.CtrlSpriteProperties1.txtHeight.Text = "2";
            frm.DialogResult = DialogResult.OK;
        }, ChooseFile(file));

        Assert.True(runTool("Import sprite from binary"));

        var sprite = set.ImageList.Single();
        var rows = Enumerable.Range(0, sprite.Height).Select(y => string.Concat(Enumerable.Range(0, sprite.Width).Select(x => sprite.GetPixel(x, y).ToString("X"))));
        Assert.Equal(pens, string.Join(",", rows));
    }

    /// <summary>
    /// The numbers a format writes the bytes as: a pattern whose first group is one byte (or, for
    /// BASIC, a comma-separated list of them), and its radix.
    /// </summary>
    [Theory]
    [InlineData(typeof(AmstradSpriteSet.AmstradMaxamFormatter), 200, true, "&([0-9A-F]{2})", 16)]
    [InlineData(typeof(AmstradSpriteSet.AmstradASZ80Formatter), 200, false, "0x([0-9A-F]{2})", 16)]
    [InlineData(typeof(AmstradSpriteSet.AmstradCPCRSLibCArrayFormatter), 200, false, "0x([0-9A-F]{2})", 16)]
    [InlineData(typeof(AmstradSpriteSet.AmstradCPCRSLibFormatter), 100, false, "\\$([0-9A-F]{2})", 16)]
    [InlineData(typeof(AmstradSpriteSet.AmstradBasicFormatter), 200, true, "DATA ([0-9,]+)", 10)]
    public void ConvertBinaryShowsEveryByteInTheChosenFormat(Type format, int length, bool removeHeader, string pattern, int radix)
    {
        var set = new AmstradSpriteSet();
        set.SetFormatterType(format);
        var content = Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray();
        var file = tempFile("data.bin", content);
        string output = null;
        var answers = new List<Action<Form>> { ChooseFile(file) };
        // Files of 128 bytes or fewer are never asked about a header.
        if (length > 128)
            answers.Add(Reply(removeHeader ? DialogResult.Yes : DialogResult.No));
        answers.Add(readOutput(s => output = s));
        Answer(answers.ToArray());

        runTool("Convert binary file to assembly/C");

        var values = Regex.Matches(output, pattern).Cast<Match>().SelectMany(m => m.Groups[1].Value.Split(',')).Select(v => Convert.ToByte(v, radix));
        Assert.Equal(content.Skip(removeHeader ? 128 : 0), values);
        if (format == typeof(AmstradSpriteSet.AmstradCPCRSLibCArrayFormatter))
            Assert.Matches(@"G_data\[200\] = \{[^}]*\};$", output);
    }

    /// <summary>
    /// A lossless 8x8 video of frames in exact Mode 1 ink colours: black, black, dark blue,
    /// bright blue, dark red (pens 0, 0, 1, 2, 3 with the default inks).
    /// </summary>
    static string makeVideo()
    {
        var file = Path.Combine(Path.GetTempPath(), "cpctools_" + Guid.NewGuid().ToString("N") + ".mkv");
        var filter = "color=size=8x8:rate=25:duration=0.2,format=rgb24,geq=r='if(eq(N,4),102,0)':g=0:b='if(eq(N,2),102,if(eq(N,3),255,0))'";
        var psi = new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i \"" + filter + "\" -c:v png " + file) { UseShellExecute = false };
        using (var p = Process.Start(psi))
            p.WaitForExit();
        return file;
    }

    static VideoFrm openVideo(string file)
    {
        new AmstradSpriteSet { Mode = EMode.Mode1 };
        var frm = new VideoFrm();
        Answer(ChooseFile(file), f =>
        {
            var prm = (VideoParamsFrm)f;
            Assert.Equal("4", prm.txtEndFrame.Text);
            prm.txtWidth.Text = "8";
            prm.txtHeight.Text = "2";
            prm.btnOK.PerformClick();
        });
        frm.Show();
        return frm;
    }

    static List<CPCSprite> frames(VideoFrm frm) => (List<CPCSprite>)typeof(VideoFrm).GetField("_movieFramesAmstrad", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);

    // The place typed (null: Cancel), and the addresses each frame writes; none for text that is
    // not a place, which generates nothing.
    [Theory]
    [InlineData("2,9", "C852,C853,D052,D053")]
    [InlineData("2,199", "FF82,FF83")]
    [InlineData("x,y", null)]
    [InlineData(null, null)]
    public void VideoCompilesToAPlayerOfDeltaFrames(string place, string addresses)
    {
        var frm = openVideo(makeVideo());
        Assert.Equal(5, frames(frm).Count);
        Assert.True(frm.Timer1.Enabled);
        // Before a video is loaded there is nothing to compile, and no place is asked for.
        var empty = new VideoFrm();
        Answer(f => AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Cancel").PerformClick());
        empty.Show();
        string asm = null;
        Action<Form> typePlace = f => { var box = (VBInputBox)f; box.txtInput.Text = place; (place == null ? box.btnCancel : box.btnOK).PerformClick(); };
        Answer(new[] { typePlace, readOutput(s => asm = s) }.Take(addresses == null ? 1 : 2).ToArray());

        Call(empty, "btnAssembly_Click", empty, EventArgs.Empty);
        Call(frm, "btnAssembly_Click", frm, EventArgs.Empty);
        empty.Close();
        Assert.True(frm.Timer1.Enabled);
        frm.Close();
        if (addresses == null)
        {
            Assert.Null(asm);
            return;
        }

        // Each frame as "value:addresses>next frame". At x = 2 bytes, y = 9 lines, the rows start
        // at &C852 (row 1 of the second character row) and &D052; at y = 199, the screen's last
        // line, only the first row is drawn. Frame 2 repeats frame 1, so it writes nothing.
        var summary = Regex.Split(asm, @"\r\n\.frame\d+").Skip(1).Select(f =>
            string.Join(";", Regex.Matches(f, @"ld a, &(\w+)((?:\r\nld \(&\w+\), a)*)").Cast<Match>().Select(m => m.Groups[1].Value + ":" + string.Join(",", Regex.Matches(m.Groups[2].Value, @"&(\w+)").Cast<Match>().Select(a => a.Groups[1].Value))))
            + ">" + Regex.Match(f, @"ld hl, (frame\d+)").Groups[1].Value);
        Assert.Equal(new[]
        {
            "00:" + addresses + ">frame2", ">frame3", "F0:" + addresses + ">frame4",
            "0F:" + addresses + ">frame5", "FF:" + addresses + ">frame1"
        }, summary);
        // The player before the frames: its inks for the 4 pens of Mode 1, and a wait of 40 ms
        // between frames.
        Assert.Equal(4, Regex.Matches(asm, @"call &BC32").Count);
        Assert.Contains("\r\nld de, 40\r\n", asm);
        Assert.DoesNotContain("*INKS*", asm);
        Assert.Contains(".nextFrameAddr", asm);
    }

    [Fact]
    public void BrightnessIsOnlyPreviewedUntilApplied()
    {
        var frm = openVideo(makeVideo());
        frm.Timer1.Enabled = false;
        // Two ticks of playback show frame 3, dark blue (0,0,102). Doubled, it comes nearest
        // bright blue: pen 2 instead of pen 1.
        Call(frm, "Timer1_Tick", frm, EventArgs.Empty);
        Call(frm, "Timer1_Tick", frm, EventArgs.Empty);
        frm.TrackBar1.Value = 200;
        Assert.Equal(2, frm.SpriteEditor1.SelectedSprite.GetPixel(0, 0));
        Assert.Equal(1, frames(frm)[2].GetPixel(0, 0));
        Assert.True(frm.btnApply.Enabled && !frm.Timer1.Enabled);

        Call(frm, "btnCancel_Click", frm, EventArgs.Empty);
        Assert.Equal(1, frames(frm)[2].GetPixel(0, 0));
        Assert.True(frm.Timer1.Enabled && !frm.btnApply.Enabled);

        Call(frm, "btnApply_Click", frm, EventArgs.Empty);
        Assert.Equal(2, frames(frm)[2].GetPixel(0, 0));
        frm.Close();
    }

    // The byte, and the pens it gives left to right as hex digits.
    [Theory]
    [InlineData(EMode.Mode0, 0x0A, "A0")]
    public void ByteChartDrawsEachBytesPixelsInTheirInks(EMode mode, int b, string pens)
    {
        var set = new AmstradSpriteSet { Mode = mode };
        set.Inks = Enumerable.Range(0, 16).Select(p => (byte)(26 - p)).ToArray();
        var chart = new ScreenByteChart(set);
        var image = (Bitmap)chart.PictureBox1.Image;
        int pixelWidth = ScreenByteChart.STRIP_WIDTH / pens.Length;
        for (int p = 0; p < pens.Length; p++)
        {
            var drawn = image.GetPixel((b % 16) * ScreenByteChart.CELL_WIDTH + ScreenByteChart.STRIP_LEFT + p * pixelWidth + pixelWidth / 2,
                                       (b / 16) * ScreenByteChart.CELL_HEIGHT + ScreenByteChart.STRIP_TOP + ScreenByteChart.STRIP_HEIGHT / 2);
            Assert.Equal(set.Palette.ElementAt(26 - Convert.ToInt32(pens.Substring(p, 1), 16)).ToArgb(), drawn.ToArgb());
        }
    }

    /// <summary>
    /// A YM5 file of the given frames: header, song name, author and comment, the registers
    /// (interleaved: all frames' register 0, then register 1...) and the end mark.
    /// </summary>
    static byte[] ym5(byte[][] frames, bool interleaved)
    {
        var be = new Func<long, int, byte[]>((v, n) => Enumerable.Range(0, n).Select(i => (byte)(v >> (8 * (n - 1 - i)))).ToArray());
        var header = System.Text.Encoding.ASCII.GetBytes("YM5!LeOnArD!")
            .Concat(be(frames.Length, 4)).Concat(be(interleaved ? 1 : 0, 4)).Concat(be(0, 2))
            .Concat(be(2000000, 4)).Concat(be(50, 2)).Concat(be(0, 4)).Concat(be(0, 2))
            .Concat(System.Text.Encoding.ASCII.GetBytes("Tune\0Me\0Test\0"));
        var body = interleaved ? Enumerable.Range(0, 16).SelectMany(r => frames.Select(f => f[r])) : frames.SelectMany(f => f);
        return header.Concat(body).Concat(System.Text.Encoding.ASCII.GetBytes("End!")).ToArray();
    }

    static byte[] wav(YMStream stream)
    {
        Assert.True(stream.Populated);
        return stream.RenderToAY().RenderToWAVEntirity().ToArray();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void YMFileRendersTheRegistersItHolds(bool interleaved)
    {
        // A silent frame of zeros (tone period 0), then A4 on channel A (noise is random, so none is enabled),
        // then a frame under envelope, then one with effect bits atop its tone and an envelope period of 32768.
        var frames = new[]
        {
            new byte[16],
            new byte[] { 0x1C, 0x01, 0, 0, 0, 0, 10, 0x3E, 15, 12, 0, 0, 0, 0, 0, 0 },
            new byte[] { 0x1C, 0x01, 0, 0, 0, 0, 0, 0x3E, 0x10, 0, 0, 0x40, 0, 14, 0, 0 },
            new byte[] { 0x1C, 0xB1, 0, 0, 0, 0, 0, 0x3E, 0x10, 0, 0, 0, 0x80, 14, 0, 0 }
        };
        var expected = new YMStream();
        foreach (var f in frames)
            expected.AddRegisterFrame(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], f[12], f[13], f[14], f[15]);

        var content = ym5(frames, interleaved);
        var file = tempFile("tune.ym5", content);

        Assert.Equal(wav(expected), wav(new YMStream(file)));
    }
}
