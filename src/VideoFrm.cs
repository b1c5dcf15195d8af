/*
 * Loads a video chosen by the user, grabs a range of its frames, shrinks each to the sprite size
 * and converts each to a CPCSprite, then loops the source frames beside their converted sprites on
 * a timer. Moving the brightness bar pauses playback and previews the current frame; Apply
 * reconverts every frame at that brightness and Cancel resumes. The assembly button turns the
 * sprites into code that writes, per frame, only the screen bytes that differ from the previous
 * frame, wrapped in a resource template and shown in a binaryFrm. The two frame lists stay
 * index-aligned and share _currFrame.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace TELBEVAN
{
    public partial class VideoFrm : BaseForm
    {
        public VideoFrm() : base()
        {
            // Subscribed here so the handler runs when the form is first shown, which opens the
            // file dialog straight away.
            Load += VideoFrm_Load;
            _currFrame = 0;
            _spriteWidth = 64;
            _spriteHeight = 48;
            _paramFrm = null;
            _filePath = "";
            InitializeComponent();
        }

        /// <summary>
        /// Index into both frame lists; advanced by the timer and read by the brightness preview.
        /// </summary>
        int _currFrame;

        /// <summary>
        /// Thumbnails at sprite size; they are never altered, so each brightness Apply starts from
        /// them.
        /// </summary>
        List<Bitmap> _movieFramesOriginal;

        List<CPCSprite> _movieFramesAmstrad;

        int _spriteWidth;

        int _spriteHeight;

        /// <summary>
        /// Null until the first load confirmed with OK; the assembly header reads its start, end
        /// and skip values.
        /// </summary>
        VideoParamsFrm _paramFrm;

        string _filePath;

        private void VideoFrm_Load(object sender, EventArgs e)
        {
            // Painting and pumping messages first lets the form show before the modal file dialog
            // opens on top of it.
            this.Refresh();
            this.Visible = true;
            Application.DoEvents();
            newVideoFile();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            newVideoFile();
        }

        private void newVideoFile()
        {
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.Refresh();
                    User.DirectShow.FrameGrabber fg = new User.DirectShow.FrameGrabber(OpenFileDialog1.FileName);
                    var paramFrm = new VideoParamsFrm();
                    paramFrm.txtStartFrame.Text = "0";
                    // The range is inclusive, so the default end is the last frame index,
                    // FrameCount - 1.
                    paramFrm.txtEndFrame.Text = Convert.ToString(fg.FrameCount - 1);
                    if (paramFrm.ShowDialog() == DialogResult.OK)
                    {
                        // Kept only on OK, so a cancelled dialog leaves the frames loaded before
                        // and the values they were loaded with.
                        _paramFrm = paramFrm;
                        _filePath = OpenFileDialog1.FileName;
                        _movieFramesOriginal = new List<Bitmap>();
                        _spriteHeight = Convert.ToInt32(_paramFrm.txtHeight.Text);
                        _spriteWidth = Convert.ToInt32(_paramFrm.txtWidth.Text);
                        int frameSkip = Convert.ToInt32(_paramFrm.txtFrameSkip.Value);
                        // Stretches the timer so playback keeps pace when frames are dropped, e.g.
                        // a skip of 3 gives 120 ms per shown frame.
                        Timer1.Interval = 40 * frameSkip;
                        int startFrame = Convert.ToInt32(_paramFrm.txtStartFrame.Text);
                        int endFrame = Convert.ToInt32(_paramFrm.txtEndFrame.Text);
                        for (int gc = startFrame; gc <= endFrame; gc++)
                        {
                            // Keeps frames whose absolute index is a multiple of the skip, not
                            // counted from the start: start 5, end 14, skip 4 keeps 8 and 12.
                            if (frameSkip == 1 || gc % frameSkip == 0)
                            {
                                Bitmap bmp = fg.GetImage(gc);
                                // Both lists hold frames at exactly the sprite size, so a frame
                                // and its sprite line up pixel for pixel.
                                bmp = SpriteBase.CreateThumbnail(bmp, _spriteWidth, _spriteHeight, false);
                                _movieFramesOriginal.Add(bmp);
                            }
                        }
                        // Built in the same order as the thumbnails so index i in each list is the
                        // same frame.
                        _movieFramesAmstrad = new List<CPCSprite>();
                        foreach (Bitmap bmp in _movieFramesOriginal)
                        {
                            CPCSprite sprt = new CPCSprite(_spriteWidth, _spriteHeight);
                            sprt.ImportImage(bmp, new ImageImportParameters(), false);
                            _movieFramesAmstrad.Add(sprt);
                        }
                        Timer1.Enabled = true;
                        // A fresh load discards any pending brightness preview.
                        btnApply.Enabled = false;
                        btnCancel.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    vb.MsgBox("Error loading video : " + ex.ToString(), MsgBoxStyle.OkOnly);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (_movieFramesAmstrad != null && _movieFramesAmstrad.Count > 0)
            {
                _currFrame++;
                // Wraps to the start, e.g. with 10 frames index 9 becomes 0 and the label reads
                // "Frame 1/10".
                if (_currFrame >= _movieFramesAmstrad.Count)
                    _currFrame = 0;
                lblFrame.Text = "Frame " + (_currFrame + 1) + "/" + _movieFramesAmstrad.Count;
                CPCSprite sprt = _movieFramesAmstrad[_currFrame];
                Bitmap bmp = _movieFramesOriginal[_currFrame];
                // The picture box always shows the thumbnail at _currFrame, which the brightness
                // preview later relies on.
                PictureBox1.Image = bmp;
                SpriteEditor1.SelectedSprite = sprt;
                SpriteEditor1.Refresh();
            }
        }

        private void TrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Pauses so the previewed frame stays put while Apply or Cancel is pending.
            Timer1.Enabled = false;
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            if (PictureBox1.Image != null)
            {
                var bmp = (Bitmap)PictureBox1.Image.Clone();
                // The bar runs 10 to 200, giving a factor from 0.1 to 2.0.
                bmp = changeBmpBrightness(bmp, (float)(TrackBar1.Value / 100.0));
                // Works on a copy, so the stored sprite is unchanged until Apply rebuilds the
                // list.
                CPCSprite sprt = (CPCSprite)_movieFramesAmstrad[_currFrame].MakeCopy(false);
                sprt.ImportImage((Bitmap)bmp, new ImageImportParameters(), false);
                SpriteEditor1.SelectedSprite = sprt;
                SpriteEditor1.Refresh();
            }
        }

        /// <summary>
        /// Multiplies each channel by the factor, rounds and caps at 255 on a clone, leaving the
        /// input untouched; e.g. (200, 100, 50) at 1.5 becomes (255, 150, 75). Alpha is dropped, as
        /// FromArgb with three values gives an opaque colour.
        /// </summary>
        private Bitmap changeBmpBrightness(Bitmap bmp, float changePercent)
        {
            var b2 = (Bitmap)bmp.Clone();
            for (int x = 0, loopTo = b2.Width - 1; x <= loopTo; x++)
            {
                for (int y = 0, loopTo1 = b2.Height - 1; y <= loopTo1; y++)
                {
                    var pixel = b2.GetPixel(x, y);
                    int r = System.Math.Min((int)System.Math.Round(pixel.R * changePercent), 255);
                    int g = System.Math.Min((int)System.Math.Round(pixel.G * changePercent), 255);
                    int b = System.Math.Min((int)System.Math.Round(pixel.B * changePercent), 255);
                    b2.SetPixel(x, y, Color.FromArgb(r, g, b));
                }
            }

            return b2;
        }

        /// <summary>
        /// Resumes playback with the stored sprites; the bar keeps its value for any later Apply.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Timer1.Enabled = true;
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _movieFramesAmstrad = new List<CPCSprite>();
            // Rebuilds from the unaltered thumbnails, so applying twice does not compound the
            // brightness.
            foreach (Bitmap bmp in _movieFramesOriginal)
            {
                CPCSprite sprt = new CPCSprite(_spriteWidth, _spriteHeight);
                sprt.ImportImage(changeBmpBrightness(bmp, (float)(TrackBar1.Value / 100.0)), new ImageImportParameters(), false);
                _movieFramesAmstrad.Add(sprt);
            }

            Cursor.Current = Cursors.Default;
            Timer1.Enabled = true;
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
        }

        private void btnAssembly_Click(object sender, EventArgs e)
        {
            // Nothing to compile until a video has been loaded.
            if (_movieFramesAmstrad == null)
                return;
            // Remembered so every exit restores whatever playback state the user had.
            bool wasTimerEnabled = Timer1.Enabled;
            Timer1.Enabled = false;
            string pnt = vb.InputBox("Enter x (bytes), y (pixels) location (top left) to draw at:");
            // Expects two comma-separated integers: x in bytes and y in pixel lines. Cancel, which
            // gives "", or any other text generates nothing.
            string[] xy = pnt.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int x, y;
            if (xy.Length < 2 || !int.TryParse(xy[0], out x) || !int.TryParse(xy[1], out y))
            {
                Timer1.Enabled = wasTimerEnabled;
                return;
            }
            Point point = new Point(x, y);
            var screenLineAddrs = new List<int>();
            int scrAddr = 0xc000;
            int lineNum = 1;
            do
            {
                screenLineAddrs.Add(scrAddr);
                for (int sbLine = 1, loopTo = 7; sbLine <= loopTo; sbLine++)
                {
                    scrAddr += 2048;
                    screenLineAddrs.Add(scrAddr);
                }

                scrAddr = scrAddr - 14256;
                lineNum += 1;
            }
            while (lineNum <= 25);

            var assembly = new StringBuilder();
            // The template comes first; its *FRAMEWAIT* and *INKS* placeholders are replaced once
            // the frames are appended.
            assembly.Append(My.Resources.Resources.video_asm);
            CPCSprite prevFrame = null;
            int firstFrameBytes = 0;
            int bytesToWrite = 0;
            int frameCount = 1;
            foreach (CPCSprite sprt in _movieFramesAmstrad)
            {
                int frameBytes = 0;
                assembly.Append("\r\n\r\n.frame" + frameCount);
                // Maps each byte value to every address needing it, so each distinct value is
                // loaded once and stored many times.
                var set = new Dictionary<byte, List<int>>();
                for (int line = 0, loopTo1 = sprt.Height - 1; line <= loopTo1; line++)
                {
                    var proposedBytes = sprt.GenerateLineScreenBytes(line);
                    // Lines past the 200 of the table are below the screen and are not drawn.
                    int idx = point.Y + line;
                    if (idx >= screenLineAddrs.Count)
                        break;
                    int addr = screenLineAddrs[idx] + point.X;
                    byte[] oldLine = null;
                    // The first frame has no predecessor and writes every byte; later frames
                    // compare with the same line of the previous sprite.
                    if (prevFrame is object)
                        oldLine = prevFrame.GenerateLineScreenBytes(line);
                    int readPtr = 0;
                    foreach (byte pb in proposedBytes)
                    {
                        if (oldLine is null || oldLine[readPtr] != pb)
                        {
                            if (!set.ContainsKey(pb))
                                set[pb] = new List<int>();
                            set[pb].Add(addr);
                        }

                        readPtr += 1;
                        addr += 1;
                    }
                }

                foreach (byte b in set.Keys)
                {
                    assembly.Append("\r\nld a, &" + b.ToString("X2"));
                    // bytesToWrite adds 2 per load, 3 per store and 7 for the closing lines;
                    // frameBytes adds 2, 4 and 10 and only serves to balance frame timing.
                    frameBytes += 2;
                    bytesToWrite += 2;
                    foreach (int a in set[b])
                    {
                        assembly.Append("\r\nld (&" + a.ToString("X2") + "), a");
                        frameBytes += 4;
                        bytesToWrite += 3;
                    }
                }

                // Chains each frame to the next and the last back to the first, e.g. with 5
                // frames, frame5 loads frame1.
                assembly.Append("\r\nld hl, frame" + ((frameCount == _movieFramesAmstrad.Count ? 0 : frameCount) + 1));
                assembly.Append("\r\nld (nextFrameAddr), hl");
                bytesToWrite += 7;
                frameBytes += 10;
                if (frameCount == 1)
                {
                    firstFrameBytes = frameBytes;
                }
                else
                {
                    // Frames shorter than the first get a delay of the difference over 1000,
                    // rounded: 12000 against 4500 gives 8 in de; longer frames get none.
                    int missingBytes = (int)System.Math.Round((firstFrameBytes - frameBytes) / 1000.0);
                    if (missingBytes > 0)
                    {
                        assembly.Append("\r\nld de, " + missingBytes);
                        assembly.Append("\r\ncall timeDelay");
                    }
                }

                assembly.Append("\r\nret");
                frameCount += 1;

                prevFrame = sprt;
            }

            int wait = Timer1.Interval;
            // The template wait is the timer interval less the first frame's share, e.g. 80 -
            // 12000/1000 = 68.
            wait -= (int)System.Math.Round(firstFrameBytes / 1000.0);
            string asm = "";
            asm = asm + "; Generated automatically by TELBEVAN at " + vb.Now().ToString("dd/MMM/yy HHmm");
            asm = asm + "\r\n; Source File - " + _filePath.Replace(":", ".");
            asm = asm + "\r\n; Start frame - " + _paramFrm.txtStartFrame.Text + " End frame - " + _paramFrm.txtEndFrame.Text;
            asm = asm + "\r\n; Using 1 frame out of every " + _paramFrm.txtFrameSkip.Value;
            asm = asm + "\r\n; sprite dimensions " + _spriteWidth + " x " + _spriteHeight;
            asm = asm + "\r\n; displayed at " + point.X + " bytes left by " + point.Y + " pixels down";
            asm = asm + "\r\n; TOTAL BYTES = &" + bytesToWrite.ToString("X2") + "\r\n";
            asm = asm + assembly.ToString();
            asm = asm.Replace("*FRAMEWAIT*", wait.ToString());
            // Ink setup comes from the current sprite set, not from the video.
            asm = asm.Replace("*INKS*", SpriteSet.Current.GenerateInkAssembly());
            var bf = new binaryFrm();
            bf.txtAssembly.Text = asm;
            bf.ShowDialog();
            Timer1.Enabled = wasTimerEnabled;
        }
    }
}
