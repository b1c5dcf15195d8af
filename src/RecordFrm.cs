namespace TELBEVAN
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A piano keyboard of 27 keys, from the A of octave Base + 1 to the B of octave Base + 3: the
    /// notes of the two rows of computer keys that AYMusicLine.ChannelSound maps to notes. Clicking
    /// a key or typing its letter plays the note. Given a line, each note is also written into the
    /// channel, on that line and then on each following one, lines being added at the end as
    /// needed; without one (the 'Help' keyboard) it only plays.
    /// </summary>
    public partial class RecordFrm
    {
        private const int WhiteKeyWidth = 32;
        private const int BlackKeyWidth = 20;
        private const int KeyCount = 27;

        private int _channel;
        private AYMusic _music;
        // Index in _music.Lines of the line the next note goes to; -1 when nothing is recorded.
        private int _nextLine;
        // The computer key that plays each piano key, by semitone from the lowest A.
        private Dictionary<int, string> _keyLabels = new Dictionary<int, string>();
        private int _lastSemitone = -1;

        public RecordFrm(int channel, AYMusic music, AYMusicLine line)
        {
            InitializeComponent();
            _channel = channel;
            // A note is played through a line of a music, which gives its tempo.
            _music = music ?? new AYMusic();
            _nextLine = line == null ? -1 : _music.Lines.IndexOf(line);
            foreach (Keys k in Enum.GetValues(typeof(Keys)))
            {
                int octave = AYMusicLine.ChannelSound.GetOctaveFromKey(k, 0);
                if (octave >= 1)
                    _keyLabels[(octave - 1) * 12 + (int)AYMusicLine.ChannelSound.GetPianoKeyFromKey(k)] = k == Keys.Oemcomma ? "," : k == Keys.Decimal || k == Keys.OemPeriod ? "." : ((char)k).ToString();
            }
            showNextLine();
        }

        private void showNextLine()
        {
            Text = _nextLine < 0 ? "Keyboard" : "Record channel " + _channel + ": next note to line " + (_nextLine + 1);
        }

        /// <summary>
        /// Plays the note and, when recording, writes it (with a channel sound's default duration
        /// 1, volume 12 and noise 0) into the next line.
        /// </summary>
        internal void PlayNote(EPianoKey key, int octave)
        {
            _lastSemitone = (octave - (int)numOctave.Value - 1) * 12 + (int)key;
            pnlKeys.Invalidate();
            if (_nextLine < 0)
            {
                new AYMusicLine(_music).SetSound(_channel, key, octave, 1, 12, 0, false, true);
                return;
            }
            while (_music.Lines.Count <= _nextLine)
                _music.Lines.AddNew();
            _music.Lines[_nextLine].SetSound(_channel, key, octave, 1, 12, 0, true, true);
            ++_nextLine;
            showNextLine();
        }

        private static bool isBlack(int semitone)
        {
            int k = semitone % 12;
            return k == (int)EPianoKey.BFlat || k == (int)EPianoKey.CSharp || k == (int)EPianoKey.EFlat || k == (int)EPianoKey.FSharp || k == (int)EPianoKey.GSharp;
        }

        private Rectangle keyRect(int semitone)
        {
            int whites = 0;
            for (int s = 0; s < semitone; s++)
                if (!isBlack(s)) ++whites;
            if (isBlack(semitone))
                return new Rectangle(whites * WhiteKeyWidth - BlackKeyWidth / 2, 0, BlackKeyWidth, pnlKeys.Height * 3 / 5);
            return new Rectangle(whites * WhiteKeyWidth, 0, WhiteKeyWidth, pnlKeys.Height - 1);
        }

        private void pnlKeys_Paint(object sender, PaintEventArgs e)
        {
            // White keys first, so that the black ones lie over them.
            foreach (bool black in new[] { false, true })
            {
                for (int s = 0; s < KeyCount; s++)
                {
                    if (isBlack(s) != black) continue;
                    Rectangle r = keyRect(s);
                    Brush fill = s == _lastSemitone ? (black ? Brushes.SteelBlue : Brushes.LightSkyBlue) : (black ? Brushes.Black : Brushes.White);
                    e.Graphics.FillRectangle(fill, r);
                    e.Graphics.DrawRectangle(Pens.Black, r);
                    string label;
                    if (_keyLabels.TryGetValue(s, out label))
                        TextRenderer.DrawText(e.Graphics, label, Font, new Rectangle(r.X, r.Bottom - 24, r.Width, 20), black ? Color.White : Color.Black, TextFormatFlags.HorizontalCenter);
                }
            }
        }

        private void pnlKeys_MouseDown(object sender, MouseEventArgs e)
        {
            // The black keys lie over the white ones, so they are tried first.
            foreach (bool black in new[] { true, false })
            {
                for (int s = 0; s < KeyCount; s++)
                {
                    if (isBlack(s) == black && keyRect(s).Contains(e.Location))
                    {
                        PlayNote((EPianoKey)(s % 12), (int)numOctave.Value + 1 + s / 12);
                        return;
                    }
                }
            }
        }

        private void RecordFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            int octave = AYMusicLine.ChannelSound.GetOctaveFromKey(e.KeyCode, (int)numOctave.Value);
            if (octave >= 1)
            {
                PlayNote(AYMusicLine.ChannelSound.GetPianoKeyFromKey(e.KeyCode), octave);
                // The digit keys play notes rather than typing into the octave box.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The 'Help' keyboard is kept by SoundFrm and shown again: closing it only hides it.
        /// </summary>
        private void RecordFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
