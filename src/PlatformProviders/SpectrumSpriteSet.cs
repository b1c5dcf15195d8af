/*
 * ZX Spectrum sprite set: on construction it becomes the current set, then builds new sprites or
 * loading screens through a modal dialog and supplies a fixed sixteen-colour palette. A nested
 * formatter writes sprite bytes as Z80 defb lines in binary. InkDescription returns an empty
 * string for every ink, and both the palette-command and tool-command lookups return null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN.PlatformProviders
{
    [PlatformInfo(EPlatform.ZX_Spectrum, "ZX Spectrum")]
    public class SpectrumSpriteSet : SpriteSet
    {
        public SpectrumSpriteSet() 
        {
            this.Initialize();
        }

        /// <summary>
        /// Same setup as the C64 set: this instance goes into _current, the platform is fixed and
        /// Inks becomes the identity map 0..15.
        /// </summary>
        public override void Initialize()
        {
            _current = this;
            _targetPlatform = EPlatform.ZX_Spectrum;
            Inks = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
            SetVersionCheckpoint(new System.Runtime.Serialization.StreamingContext());
        }

        public override SpriteBase ShowNewSpriteDialog()
        {
            var frm = new newSpriteZXSpectrumForm();
            // set default sprite name for new sprite
            frm.CtrlSpriteProperties1.txtName.Text = SpriteSet.Current.NextUniqueSpriteName();
            // Both sizes are pre-filled with 24 before the dialog opens, so accepting them
            // unchanged gives a 24 by 24 sprite; unlike the C64 path, no rounding is applied to
            // the width.
            frm.CtrlSpriteProperties1.txtWidth.Text = "24";
            frm.CtrlSpriteProperties1.txtHeight.Text = "24";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.radSprite.Checked)
                {
                    int w = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtWidth.Text);
                    int h = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtHeight.Text);
                    var spr = new SpectrumSprite(w, h);
                    // The transparency check box sets MaskDataInline on the new sprite before
                    // PopulateSprite is called.
                    spr.MaskDataInline = frm.chkTransparent.Checked;
                    frm.CtrlSpriteProperties1.PopulateSprite(spr);
                    return spr;
                }
                else
                {
                    // The loading-screen branch reads neither the size text nor the transparency
                    // check box.
                    var spr = new SpectrumLoadingScreen();
                    frm.CtrlSpriteProperties1.PopulateSprite(spr);
                    return spr;
                }
            }
            // Cancelling, or closing the dialog any other way, gives null.
            return null;
        }

        public override string InkDescription(byte ink)
        {
            // Every ink, whatever its value, is described by the empty string.
            return "";
        }

        private List<Color> _palette;
        public override IEnumerable<Color> Palette
        {
            get
            {
                // Built lazily, only once; all 16 slots are filled, and slots 0 and 8 are both
                // Black.
                if (_palette == null)
                {
                    _palette = new List<Color>(Enumerable.Repeat(Color.Empty, 16));
                    _palette[0] = Color.Black;
                    _palette[1] = Color.FromArgb(-16777011);
                    _palette[2] = Color.FromArgb(-3342336);
                    _palette[3] = Color.FromArgb(-3342131);
                    _palette[4] = Color.FromArgb(-16724736);
                    _palette[5] = Color.FromArgb(-16724531);
                    _palette[6] = Color.FromArgb(-3289856);
                    _palette[7] = Color.FromArgb(-3289651);
                    _palette[8] = Color.Black;
                    _palette[9] = Color.FromArgb(-16776961);
                    _palette[10] = Color.FromArgb(-65536);
                    _palette[11] = Color.FromArgb(-65281);
                    _palette[12] = Color.FromArgb(-16711936);
                    _palette[13] = Color.FromArgb(-16711681);
                    _palette[14] = Color.FromArgb(-256);
                    _palette[15] = Color.White;
                }
                return _palette;
            }
        }


        /// <summary>
        /// Null rather than an empty dictionary, so this set offers no palette commands and callers
        /// must null-check.
        /// </summary>
        public override IDictionary<string, Func<bool>> PaletteConfigCommands()
        {
            return null;
        }

        public override IDictionary<string, Func<bool>> ToolCommands()
        {
            return null;
        }

        [PlatformInfo(EPlatform.ZX_Spectrum, "Z80 Assembler")]
        public class SpectrumAssemberFormatter : ILanguageFormatter
        {
            private const int MAX_BYTES_PER_LINE = 10;
            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, System.Text.StringBuilder sb)
            {
                // Each byte becomes % followed by eight binary digits, zero-padded on the left, so
                // 5 becomes %00000101. Partition receives MAX_BYTES_PER_LINE, which is ten here
                // against forty in the hex formatter.
                var lines = bytes.Select(b => "%" + Convert.ToString(b, 2).PadLeft(8, '0')).Partition(MAX_BYTES_PER_LINE).Select(b => b);
                foreach (var line in lines)
                {
                    // Each group goes on its own defb line, started by CRLF and tagged with the
                    // same lineNum comment.
                    sb.Append("\r\ndefb ");
                    sb.Append(line.JoinWithCommas(",")
                        + " ; line " + lineNum);
                }
            }

            public override void FormatName(string spriteName, int numBytes, System.Text.StringBuilder sb, string comment = null)
            {
                // The name is written with a leading dot, so "ship" becomes .ship, whereas the
                // 6502 formatter writes the name bare.
                sb.Append("." + spriteName);
            }

            public override void FormatComment(string aComment, System.Text.StringBuilder sb)
            {
                sb.Append("; " + aComment);
            }

        }

    }

}
