/*
 * Tests the Music/SFX editor, SoundFrm, and the AY38912 renderer behind it. Editor tests go
 * through its buttons, menus and key handlers and check the AYMusic lines, tempo, recording,
 * playing, assembly output and saving with the set. Renderer tests decode the WAV bytes and check
 * sample count, tone frequency, volume, envelope shape and header fields. The static constructor
 * points ALSA at stubs/asound.conf, so sounds the editor plays land in /tmp/telbevan-sound.raw,
 * where played reads them and compares them with samples from render.
 */
using System;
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
/// The Music/SFX editor. Its notes are played through System.Media.SoundPlayer, which waits
/// forever where ALSA has no device.
/// </summary>
public class SoundTests
{
    /// <summary>
    /// Runs once, before the first test of the class, so the setting is in place before any sound
    /// is played.
    /// </summary>
    static SoundTests()
    {
        // Unless ALSA_CONFIG_PATH says otherwise, ALSA gets the stand-in stubs/asound.conf.
        if (Environment.GetEnvironmentVariable("ALSA_CONFIG_PATH") != null) return;
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        // Walks up from the build folder until a folder holding stubs/asound.conf is found or the
        // root is passed.
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs", "asound.conf")))
            dir = dir.Parent;
        // If no such folder exists, ALSA_CONFIG_PATH is left unset.
        if (dir != null)
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(dir.FullName, "stubs", "asound.conf"));
    }

    /// <summary>
    /// A tune with a note in each channel: C (duration 3) on line 1 of channel 0, then two empty
    /// lines; E on line 2 of channel 1; G on line 3 of channel 2.
    /// </summary>
    private static AYMusic tune()
    {
        // Tempo 10 with three lines; later tests take this as 2205 samples per line at 22050 Hz.
        var music = new AYMusic { Name = "Tune", Tempo = 10 };
        for (int i = 0; i < 3; i++)
            music.Lines.AddNew();
        music.Lines[0].SetSound(0, EPianoKey.C, 3, 3, 12, 0, true);
        music.Lines[1].SetSound(1, EPianoKey.E, 3, 1, 10, 4, true);
        music.Lines[2].SetSound(2, EPianoKey.G, 2, 1, 15, 0, true);
        return music;
    }

    /// <summary>
    /// SoundFrm as the CPC set's Tools > 'Music/SFX editor (BETA)' opens it, shown so that its
    /// Load runs.
    /// </summary>
    private static SoundFrm openEditor(params AYMusic[] sounds)
    {
        // Constructing the set makes it current, and the editor works on that set's Sound, so the
        // tests check changes through SpriteSet.Current.
        new AmstradSpriteSet();
        SpriteSet.Current.Sound.MusicList.AddRange(sounds);
        var frm = new SoundFrm(SpriteSet.Current.Sound);
        frm.Show();
        return frm;
    }

    /// <summary>
    /// Calls the grid's KeyDown handler directly, as if the key were pressed in the tracker.
    /// </summary>
    private static void pressInTracker(SoundFrm frm, Keys keys) { Call(frm, "DataGridView1_KeyDown", frm, new KeyEventArgs(keys)); }

    private static string[] soundList(SoundFrm frm)
    {
        // Each entry is the sound's name and its type column, such as "NewMusic:Music".
        return frm.lvMusic.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).ToArray();
    }

    [Fact]
    public void AddSelectAndRenameSounds()
    {
        var frm = openEditor();
        // Yes makes a Music, No an SFX, as the list and type checks below confirm.
        Answer(d => d.DialogResult = DialogResult.Yes);
        frm.btnAddNewSound.PerformClick();
        Answer(d => d.DialogResult = DialogResult.No);
        frm.btnAddNewSound.PerformClick();
        Assert.Equal(new[] { "NewMusic:Music", "NewMusic:SFX" }, soundList(frm));
        var sounds = SpriteSet.Current.Sound.MusicList;
        Assert.IsType<AYSFX>(sounds[1]);

        sounds[0].Tempo = 25;
        // Selecting the first sound loads its lines into the grid and its tempo into numTempo,
        // read just after.
        frm.lvMusic.SelectedItems.Clear();
        frm.lvMusic.Items[0].Selected = true;
        Assert.Same(sounds[0].Lines, frm.DataGridView1.DataSource);
        Assert.Equal(25, frm.numTempo.Value);

        // The name is typed with a space and is expected back without it.
        Answer(d => { ((VBInputBox)d).txtInput.Text = "Main Theme"; ((VBInputBox)d).btnOK.PerformClick(); });
        frm.btnRenameSound.PerformClick();
        // Cancelling the rename must keep "MainTheme".
        Answer(d => ((VBInputBox)d).btnCancel.PerformClick());
        frm.btnRenameSound.PerformClick();
        Assert.Equal(new[] { "MainTheme:Music", "NewMusic:SFX" }, soundList(frm));
        frm.Close();
    }

    [Fact]
    public void TrackerKeysWriteAndChangeNotesAndCopyCells()
    {
        var music = new AYMusic();
        music.Lines.AddNew();
        var frm = openEditor(music);
        var grid = frm.DataGridView1;
        // Grid column 1 is channel 0; column 3 is channel 2, used for the paste below.
        grid.CurrentCell = grid[1, 0];
        pressInTracker(frm, Keys.Q);
        var note = music.Lines[0].ChannelSounds[0];
        Assert.Equal("C   2 D0001 *00 V12", note.TrackerString);
        // The selection moves on by 'Advance by' (2) lines, which are added.
        Assert.Equal(3, music.Lines.Count);
        Assert.Equal(2, grid.CurrentCell.RowIndex);

        grid.CurrentCell = grid[1, 0];
        // Two Add and one Subtract take the duration from 1 to 2; two Multiply and one Divide take
        // the effect value to 01; one ] and two [ take the volume from 12 to 11.
        foreach (var k in new[] { Keys.Add, Keys.Add, Keys.Subtract, Keys.Multiply, Keys.Multiply, Keys.Divide, Keys.OemCloseBrackets, Keys.OemOpenBrackets, Keys.OemOpenBrackets })
            pressInTracker(frm, k);
        Assert.Equal("C   2 D0002 *01 V11", note.TrackerString);

        // Ctrl+V must paste a copy, equal in text but a different object.
        pressInTracker(frm, Keys.Control | Keys.C);
        grid.CurrentCell = grid[3, 1];
        pressInTracker(frm, Keys.Control | Keys.V);
        Assert.Equal(note.TrackerString, music.Lines[1].Channel2);
        Assert.NotSame(note, music.Lines[1].ChannelSounds[2]);

        grid.CurrentCell = grid[1, 0];
        // Delete empties the cell.
        pressInTracker(frm, Keys.Delete);
        Assert.Null(music.Lines[0].ChannelSounds[0]);

        // K, the lower row's G sharp, plays in octave Base + 1 and shows that octave.
        grid.CurrentCell = grid[1, 0];
        pressInTracker(frm, Keys.K);
        Assert.Equal("G#  1 D0001 *00 V12", music.Lines[0].Channel0);
        frm.Close();
    }

    [Fact]
    public void LineCommandsAndTempo()
    {
        var music = tune();
        var frm = openEditor(music);
        var grid = frm.DataGridView1;
        string c = music.Lines[0].Channel0;

        // Adds one line at the end, taking the count from 3 to 4.
        frm.toolAddLine.PerformClick();
        Assert.Equal(4, music.Lines.Count);
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        frm.InsertRowToolStripMenuItem.PerformClick();
        Assert.Equal(new[] { null, c }, music.Lines.Take(2).Select(l => l.ChannelSounds[0]?.TrackerString));
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        // Deleting row 0 removes the inserted empty line, taking the count back from 5 to 4.
        frm.DeleteRowToolStripMenuItem.PerformClick();
        Assert.Equal(4, music.Lines.Count);

        // Insert Cell pushes channel 1 down a line from the selected cell.
        grid.ClearSelection();
        grid[2, 1].Selected = true;
        string e = music.Lines[1].Channel1;
        frm.InsertCellToolStripMenuItem.PerformClick();
        Assert.Null(music.Lines[1].ChannelSounds[1]);
        Assert.Equal(e, music.Lines[2].Channel1);

        // numTempo writes straight through to the music's Tempo.
        frm.numTempo.Value = 33;
        Assert.Equal(33, music.Tempo);
        frm.Close();
    }

    [Fact]
    public void RecordWritesPlayedNotesLineAfterLineAndTheHelpKeyboardOnlyPlays()
    {
        var music = tune();
        var frm = openEditor(music);
        // Column 2 is channel 1, and row 2 is the line where recording starts.
        frm.DataGridView1.CurrentCell = frm.DataGridView1[2, 2];
        Answer(d =>
        {
            Call(d, "RecordFrm_KeyDown", d, new KeyEventArgs(Keys.Q));
            // The first white key, the A of octave Base + 1.
            Call(d, "pnlKeys_MouseDown", d, new MouseEventArgs(MouseButtons.Left, 1, 5, 120, 0));
            d.Close();
        });
        frm.toolRecord1.PerformClick();
        // Base octave 1: Q is the C of octave 3. The second note went to a line added for it.
        Assert.Equal(new[] { "C   3 D0001 *00 V12", "A   2 D0001 *00 V12" }, music.Lines.Skip(2).Select(l => l.Channel1));

        frm.toolHelp.PerformClick();
        var keyboard = Application.OpenForms.OfType<RecordFrm>().Single();
        Call(keyboard, "RecordFrm_KeyDown", keyboard, new KeyEventArgs(Keys.W));
        // Four lines are the three of the tune plus the one recording added, so the help keyboard
        // wrote nothing.
        Assert.Equal(4, music.Lines.Count);
        keyboard.Close();
        // Closing the keyboard only hides it, since the next toolHelp click shows that same
        // instance again.
        Assert.False(keyboard.Visible);
        frm.toolHelp.PerformClick();
        Assert.True(keyboard.Visible);
        frm.Close();
        // Closing the editor must hide the keyboard as well.
        Assert.False(keyboard.Visible);
        // SoundFrm keeps the keyboard for the next editor; no other test needs it.
        keyboard.Dispose();
        typeof(SoundFrm).GetField("_keyboardFrm", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    [Fact]
    public void PlayRendersTheSelectedSoundAndStopEndsIt()
    {
        // With no sounds, none is selected: Play does nothing.
        var empty = openEditor();
        empty.toolPlay.PerformClick();
        // With nothing selected, the background worker is never started.
        Assert.False(empty.bwMusicPlayer.IsBusy);
        empty.Close();

        var frm = openEditor(tune());
        frm.toolPlay.PerformClick();
        // The worker is done once its end has come back through the form's message loop.
        for (int i = 0; i < 100 && frm.bwMusicPlayer.IsBusy; i++)
        {
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
        }
        Assert.False(frm.bwMusicPlayer.IsBusy);
        // Stop during a second play must ask the worker to cancel.
        frm.toolPlay.PerformClick();
        frm.toolStop.PerformClick();
        Assert.True(frm.bwMusicPlayer.CancellationPending);
        frm.Close();
    }

    [Fact]
    public void GenerateAssemblyShowsThePlayerThenEachSoundsCode()
    {
        var sfx = new AYSFX { Name = "Zap" };
        sfx.Lines.AddNew();
        sfx.Lines[0].SetSound(2, EPianoKey.A, 4, 1, 15, 3, true);
        var frm = openEditor(tune(), sfx);
        string text = null;
        // The assembly dialog's text is captured before the dialog is closed.
        Answer(d => { text = ((binaryFrm)d).txtAssembly.Text; d.Close(); });
        frm.btnAssembly.PerformClick();

        // The player code from the resources must come first, unchanged.
        Assert.StartsWith(TELBEVAN.My.Resources.Resources.sound_asm, text);
        // The labels must appear in this order: init and queue code, each sound's init and play
        // code, each sound's header, then its note data. ".Tune\r\n" includes the line end so it
        // is not matched inside ".TuneInit".
        int[] order = new[] { ".musicInit", ".musicQueue", ".TuneInit", ".ZapPlay", ".Tune\r\n", ".Zap\r\n", ".musicDataTune0", ".musicDataZap2" }.Select(s => text.IndexOf(s)).ToArray();
        Assert.DoesNotContain(-1, order);
        // The positions equal their sorted copy only if they rise, so this checks the order.
        Assert.Equal(order.OrderBy(i => i), order);
        // Every label that is called, jumped to or pointed at is defined.
        var defined = Regex.Matches(text, @"^\.(\w+)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value);
        // Takes the label operand of call, jr, jp, djnz, ld ix, and word lines, skipping a
        // condition such as "nz," and requiring a letter or underscore first so that numbers are
        // not taken for labels.
        var used = Regex.Matches(text, @"^(?:call|jr|jp|djnz|ld ix,|word)\s+(?:\w+,)?\s*([A-Za-z_]\w*)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value);
        Assert.Empty(used.Except(defined));
        frm.Close();
    }

    /// <summary>
    /// The samples that reach the sound card stand-in (stubs/asound.conf, which writes them to a
    /// file) when the action plays a sound: the sound, less perhaps its last half second.
    /// </summary>
    private static short[] played(Action play)
    {
        // The file that asound.conf sends the played samples to.
        var sink = "/tmp/telbevan-sound.raw";
        File.Delete(sink);
        play();
        // The player writes on its own thread: wait until the file has stopped growing.
        long size = -1;
        // Loops until the file exists and two readings 200 ms apart match, for at most 100 rounds.
        for (int i = 0; i < 100 && (size <= 0 || size != new FileInfo(sink).Length); i++)
        {
            size = File.Exists(sink) ? new FileInfo(sink).Length : -1;
            System.Threading.Thread.Sleep(200);
        }
        byte[] raw = File.ReadAllBytes(sink);
        // Reads each pair of bytes as one 16-bit sample.
        return Enumerable.Range(0, raw.Length / 2).Select(i => BitConverter.ToInt16(raw, 2 * i)).ToArray();
    }

    [Fact]
    public void EnvelopesTabPlaysAToneWithEachEnvelope()
    {
        var frm = openEditor();
        frm.TabControl1.SelectedTab = frm.TabSFX;
        var envelopes = Enum.GetNames(typeof(AY38912.EEnvelopeShape));
        // The combo items are name and value pairs, and their names must match the enum names in
        // the same order.
        Assert.Equal(envelopes, frm.cbxHardEnvs.Items.Cast<System.Collections.Generic.KeyValuePair<string, int>>().Select(i => i.Key));
        frm.numTone.Value = 100;
        frm.numDuration.Value = 100;
        frm.numNoise.Value = 0;                                // noise is random
        frm.numHardPeriod.Value = 15;
        // The combo is set to the RampUpStayUp envelope.
        frm.cbxHardEnvs.SelectedIndex = Array.IndexOf(envelopes, "RampUpStayUp");

        short[] heard = played(() => frm.btnPlayVoice.PerformClick());

        // A second of tone at full volume under the envelope: what reaches the card is its start.
        short[] sound = render(15, 100, 100, AY38912.EEnvelopeShape.RampUpStayUp, 15);
        // At least a quarter of the rendered sound, and no more than all of it, must arrive.
        Assert.InRange(heard.Length, sound.Length / 4, sound.Length);
        // What arrives must match the start of the rendered sound sample for sample.
        Assert.Equal(sound.Take(heard.Length), heard);
        // The tone must be loud enough to be heard.
        Assert.True(heard.Max() > 5000);
        frm.Close();
    }

    [Fact]
    public void SoundsAreSavedWithTheSetAndComeBackOnOpen()
    {
        var sfx = new AYSFX { Name = "Zap", Tempo = 4 };
        sfx.Lines.AddNew();
        sfx.Lines[0].SetSound(1, EPianoKey.FSharp, 5, 2, 9, 7, true);
        var set = new AmstradSpriteSet();
        set.Sound.MusicList.AddRange(new[] { tune(), sfx });
        // Each sound's type, name, tempo and note table are joined into one string, so that the
        // loaded sounds can be compared as a whole.
        string[] before = set.Sound.MusicList.Select(m => m.GetType().Name + m.Name + m.Tempo + m.GenerateAssemblyNotes()).ToArray();

        // Loading the XML makes the loaded set the current one.
        SpriteSet.FromXML(set.toXML());

        var loaded = SpriteSet.Current.Sound.MusicList;
        // The loaded sounds must be a new list, not the one that was saved.
        Assert.NotSame(set.Sound.MusicList, loaded);
        Assert.Equal(before, loaded.Select(m => m.GetType().Name + m.Name + m.Tempo + m.GenerateAssemblyNotes()));
    }

    [Theory]
    [InlineData(Keys.Z, EPianoKey.A, 1)]
    [InlineData(Keys.Q, EPianoKey.C, 2)]
    [InlineData(Keys.U, EPianoKey.B, 3)]
    public void NoteKeysGiveTheirNoteAboveTheBaseOctave(Keys key, EPianoKey note, int aboveBase)
    {
        // With base octave 2, Z is the A one above the base (3), Q is the C two above it (4) and U
        // is the B three above it (5).
        Assert.Equal(note, AYMusicLine.ChannelSound.GetPianoKeyFromKey(key));
        Assert.Equal(2 + aboveBase, AYMusicLine.ChannelSound.GetOctaveFromKey(key, 2));
    }

    [Fact]
    public void OtherKeysAreNoNotes()
    {
        // A key that is not on the note rows gives octave -1.
        Assert.Equal(-1, AYMusicLine.ChannelSound.GetOctaveFromKey(Keys.P, 2));
    }

    [Fact]
    public void PianoKeysSetPitchAndTrackerName()
    {
        var line = new AYMusicLine(new AYMusic());
        line.SetSound(0, EPianoKey.BFlat, 4, 1, 12, 0, true);
        var s = line.ChannelSounds[0];
        // The piano key number and Amstrad tone are compared as one pair.
        Assert.Equal((50, 134), (s.PianoKey, s.AmstradTone));
        Assert.StartsWith("Bb  4", s.TrackerString);
    }

    /// <summary>
    /// The samples of a rendered sound on channel 0, after the 44-byte WAV header.
    /// </summary>
    private static short[] render(byte volume, short tone, int duration100ths, AY38912.EEnvelopeShape shape = AY38912.EEnvelopeShape.None, short envPeriod = 0)
    {
        var ay = new AY38912();
        // A single sound on channel 0; the sound test with three channels shows that the second
        // argument picks the channel.
        ay.AddSound(0, 0, volume, tone, duration100ths, shape, envPeriod, 0);
        byte[] wav = ay.RenderToWAVEntirity().ToArray();
        // Skips the 44-byte header and reads the rest as 16-bit samples.
        return Enumerable.Range(0, (wav.Length - 44) / 2).Select(i => BitConverter.ToInt16(wav, 44 + 2 * i)).ToArray();
    }

    [Fact]
    public void ToneSetsTheSquareWaveFrequency()
    {
        // Tone 142 is the A of 440 Hz.
        short[] samples = render(15, 142, 100);
        // 100 hundredths is one second, which at 22050 Hz is 22050 samples.
        Assert.Equal(22050, samples.Length);
        // Each rise from zero to a positive level starts one cycle of the square wave, so counting
        // rises counts cycles.
        int rises = Enumerable.Range(1, samples.Length - 1).Count(i => samples[i - 1] == 0 && samples[i] > 0);
        Assert.InRange(rises, 439, 441);
    }

    [Fact]
    public void VolumeStepsHalveTheLevelEveryTwoSteps()
    {
        // Volume 13 is two steps below 15, so it is one halving down, with a peak of 5000.
        Assert.Equal(5000, render(13, 284, 10).Max());
    }

    [Fact]
    public void OldRendererGivesOneSamplePerTickAndThreeFullChannelsFitAShort()
    {
        var ay = new AY38912();
        for (byte c = 0; c < 3; c++)
            ay.AddSound(0, c, 15, 142, 10, AY38912.EEnvelopeShape.None, 0, 0);
        byte[] wav = ay.RenderToWAVOLD().ToArray();
        short[] samples = Enumerable.Range(0, (wav.Length - 44) / 2).Select(i => BitConverter.ToInt16(wav, 44 + 2 * i)).ToArray();
        // A tenth of a second, and 10000 a channel.
        Assert.Equal(2205, samples.Length);
        // Three channels of 10000 sum to 30000, below the largest value a short can hold.
        Assert.Equal(30000, samples.Max());
    }

    [Theory]
    [InlineData(AY38912.EEnvelopeShape.JumpUpRampDownSilence, true, false)]
    [InlineData(AY38912.EEnvelopeShape.RampUpStayUp, false, true)]
    [InlineData(AY38912.EEnvelopeShape.RampUpJumpDownSilence, false, false)]
    [InlineData(AY38912.EEnvelopeShape.JumpUpRampDownJumpUpStayUp, true, true)]
    public void HardwareEnvelopeShapesTheVolume(AY38912.EEnvelopeShape shape, bool loudAtStart, bool loudAtEnd)
    {
        // Period 100 ramps over 100 * 256 microseconds, about 26 ms; the sound lasts 200 ms.
        short[] samples = render(15, 10, 20, shape, 100);
        // The first 44 samples cover about 2 ms, the start of the first ramp.
        Assert.Equal(loudAtStart, samples.Take(44).Max() > 5000);
        // Skipping 2205 samples leaves the second half of the 200 ms sound, well after the ramp.
        Assert.Equal(loudAtEnd, samples.Skip(2205).Max() > 5000);
    }

    [Theory]
    [InlineData(3, 10, 6615)]
    public void WavHeaderDescribesMono16BitSamplesOfTheWholeSound(int lines, int tempo, int samples)
    {
        // Three lines at tempo 10 make 6615 samples, 2205 (0.1 s) per line.
        var music = new AYMusic { Tempo = tempo };
        for (int i = 0; i < lines; i++)
        {
            music.Lines.AddNew();
            music.Lines[i].SetSound(i % 3, EPianoKey.D, 3, 1, 12, 0, true);
        }
        byte[] wav = music.PopulateAYEmu().RenderToWAVEntirity().ToArray();
        var r = new BinaryReader(new MemoryStream(wav));
        Assert.Equal("RIFF", new string(r.ReadChars(4)));
        // The RIFF size covers the 36 header bytes after this field plus the data.
        Assert.Equal((uint)(36 + 2 * samples), r.ReadUInt32());
        Assert.Equal("WAVEfmt ", new string(r.ReadChars(8)));
        // The fmt chunk: size 16, PCM format 1, one channel, 22050 samples per second, 44100 bytes
        // per second, 2 bytes per sample frame, 16 bits per sample.
        Assert.Equal(new object[] { 16u, (ushort)1, (ushort)1, 22050u, 44100u, (ushort)2, (ushort)16 },
            new object[] { r.ReadUInt32(), r.ReadUInt16(), r.ReadUInt16(), r.ReadUInt32(), r.ReadUInt32(), r.ReadUInt16(), r.ReadUInt16() });
        Assert.Equal("data", new string(r.ReadChars(4)));
        Assert.Equal((uint)(2 * samples), r.ReadUInt32());
        // The file is exactly the 44-byte header and the samples.
        Assert.Equal(44 + 2 * samples, wav.Length);
    }

    [Theory]
    [InlineData(6, 4)]
    [InlineData(2, 2)]
    public void SfxTablesHoldExactlyFourEventsPerChannel(int notes, int realEvents)
    {
        // Six notes give four real events, and two notes give two; either way every channel's
        // table must hold four events.
        var sfx = new AYSFX();
        for (int i = 0; i < notes; i++)
        {
            sfx.Lines.AddNew();
            sfx.Lines[i].SetSound(0, EPianoKey.C, 3, 1, 12, 0, true);
        }
        int count = 0;
        // count receives the number of real events, while the table is filled up to four events
        // per channel.
        string table = sfx.GenerateAssemblyNotes(ref count);
        Assert.Equal(realEvents, count);
        // Each event starts with its channel status byte, 1, 2 or 4.
        Assert.Equal(new[] { 4, 4, 4 }, new[] { "&01", "&02", "&04" }.Select(status => Regex.Matches(table, "^byte " + status + "\r$", RegexOptions.Multiline).Count));
    }

    [Theory]
    [InlineData(1, 10, new[] { 10, 20 })]
    [InlineData(2, 7, new[] { 14, 7 })]
    public void NoteEventsLastTheirDurationThenRestToTheNextNote(int duration, int tempo, int[] eventDurations)
    {
        var music = new AYMusic { Tempo = tempo };
        for (int i = 0; i < 3; i++)
            music.Lines.AddNew();
        // Duration 1 at tempo 7 would give 7; the cases are duration 1 at tempo 10, a note of 10
        // and then a rest of 20 over the two empty lines, and duration 2 at tempo 7, a note of 14
        // and then a rest of 7 over the one line left.
        music.Lines[0].SetSound(0, EPianoKey.C, 3, duration, 12, 0, true);
        var durations = new System.Collections.Generic.List<int>();
        for (AYMusicLine l = music.Lines[0]; l != null; )
        {
            // Each call returns the event starting at this line and the line where the next event
            // starts, or null after the last one.
            var ev = l.GetAmstradStructAndNextLine(0);
            durations.Add(ev.Key.Duration);
            l = ev.Value;
        }
        Assert.Equal(eventDurations, durations);
    }
}
