/*
 * Commodore 64 sprite set: on construction it becomes the current set, builds new sprites through
 * a modal dialog, names the sixteen inks and supplies a fixed palette. A nested formatter writes
 * sprite bytes as 6502 .byte lines in hex. The constructor calls Initialize, and that must run
 * before InkDescription, because InkDescription indexes the Inks array that Initialize fills. The
 * dialog yields either a multicolour bitmap, with its width rounded up to a multiple of four, or a
 * multicolour sprite; cancelling yields null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices; // For Conversions

namespace TELBEVAN.PlatformProviders
{
    [PlatformInfo (EPlatform.C64, "Commodore 64")]
    public class C64SpriteSet : SpriteSet
    {
        public C64SpriteSet()
        {
            this.Initialize();
        }

        /// <summary>
        /// Stores this instance in the shared _current field, fixes the platform to C64 and sets
        /// Inks to the identity map 0..15, so ink n maps to palette index n.
        /// </summary>
        public override void Initialize()
        {
            _current = this;
            _targetPlatform = EPlatform.C64;
            Inks = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
            SetVersionCheckpoint(new System.Runtime.Serialization.StreamingContext());
        }

        public override SpriteBase ShowNewSpriteDialog()
        {
            newSpriteC64Frm frm = new newSpriteC64Frm();
            // set default sprite name for new sprite
            frm.CtrlSpriteProperties1.txtName.Text = SpriteSet.Current.NextUniqueSpriteName();
            // Any dialog result other than OK falls through to return null, so callers must handle
            // a null sprite.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.radBitmap.Checked)
                {
                    // Width is rounded up rather than rejected: 13 gives 13/4 = 3.25, ceiling 4,
                    // times 4 = 16, while an exact multiple such as 24 stays 24.
                    int w = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtWidth.Text);
                    // Force width to be a multiple of 4 since this is required for a bitmap
                    w = (int)Math.Round(Math.Ceiling(w / 4d) * 4d);
                    int h = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtHeight.Text);
                    var bmc = new C64BitmapMC(w, h);
                    frm.CtrlSpriteProperties1.txtWidth.Text = w.ToString();  // show actual result in control
                    frm.CtrlSpriteProperties1.PopulateSprite(bmc);
                    return bmc;
                }
                else
                {
                    // The sprite branch builds C64SpriteMC with no size arguments, so the width
                    // and height text is not read on this path.
                    var spr = new C64SpriteMC();
                    frm.CtrlSpriteProperties1.PopulateSprite(spr);
                    return spr;
                }
            }
            return null;
        }

        public override string InkDescription(byte ink)
        {
            string[] desc = {"Black", "White", "Red", "Cyan", "Purple", "Dark green", "Dark blue", "Yellow", "Orange",
            "Brown", "Light red", "Dark grey", "Medium grey", "Light green", "Light blue", "Light grey"}; // Do not localise
            // Inks 0..15 are looked up through Inks into the name table, and any value above 15 is
            // reported as Transparent. Inks 0 and 1 are tagged as sprite colours 1 and 2 and ink 2
            // as the screen background, so ink 1 gives "White (sprite colour 2)".
            if (ink <= 15)
            {
                string s = desc[Inks[ink]];
                if (ink == 0 || ink == 1) s = s + " (sprite colour " + (ink + 1) + ")";
                else if (ink == 2) s = s + " (screen background)";
                return s;
            }
            else
            {
                return "Transparent";
            }
        }

        /// <summary>
        /// Built once on the first read and reused after that; all 16 slots are assigned, so no
        /// Color.Empty placeholder survives.
        /// </summary>
        private List<Color> _palette;
        public override IEnumerable<Color> Palette
        {
            get
            {
                if (_palette == null)
                {
                    _palette = new List<Color>(Enumerable.Repeat(Color.Empty, 16));
                    _palette[0] = Color.Black;
                    _palette[1] = Color.White;
                    _palette[2] = Color.FromArgb(-7849678);
                    _palette[3] = Color.FromArgb(-9980227);
                    _palette[4] = Color.FromArgb(-7651434);
                    _palette[5] = Color.FromArgb(-11165623);
                    _palette[6] = Color.FromArgb(-12570227);
                    _palette[7] = Color.FromArgb(-4206990);
                    _palette[8] = Color.FromArgb(-7646167);
                    _palette[9] = Color.FromArgb(-11058688);
                    _palette[10] = Color.FromArgb(-4691614);
                    _palette[11] = Color.FromArgb(-11513776);
                    _palette[12] = Color.FromArgb(-8882056);
                    _palette[13] = Color.FromArgb(-7020407);
                    _palette[14] = Color.FromArgb(-8885820);
                    _palette[15] = Color.FromArgb(-6316129);
                }
                // Returns the cached list itself, so every caller sees the same instance.
                return _palette;
            }
        }

        /// <summary>
        /// Holds a single command keyed by its menu label; its function opens InkSelectGeneric
        /// modally and reports true only when the form closes with OK.
        /// </summary>
        public override IDictionary<string, Func<bool>> PaletteConfigCommands()
        {
            var s = new Dictionary<string, Func<bool>>();
            s["Standard Palette"] = () =>
                {
                    var frm = new InkSelectGeneric();
                    return frm.ShowDialog() == DialogResult.OK;
                };
            return s;
        }

        /// <summary>
        /// Returns null rather than an empty dictionary, so callers must null-check before listing
        /// tool commands.
        /// </summary>
        public override IDictionary<string, Func<bool>> ToolCommands()
        {
            return null;
        }

        [PlatformInfo(EPlatform.C64, "6502 Assembler")]
        public class C64AssemberFormatter : ILanguageFormatter
        {
            /// <summary>
            /// Each byte is written as $ followed by two upper-case hex digits, so 10 becomes $0A.
            /// </summary>
            private const int MAX_BYTES_PER_LINE = 40;
            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, System.Text.StringBuilder sb)
            {
                // Partition receives MAX_BYTES_PER_LINE, and each group it yields is written out
                // as its own line.
                var lines = bytes.Select(b => "$" + b.ToString("X2")).Partition(MAX_BYTES_PER_LINE).Select(b => b);
                foreach (var line in lines)
                {
                    sb.Append("\r\n.byte ");
                    sb.Append(line.JoinWithCommas(",") 
                        + " ; line " + lineNum);
                }
            }

            public override void FormatName(string spriteName, int numBytes, System.Text.StringBuilder sb, string comment = null)
            {
                // Only the name is written, with no prefix, whereas the Z80 formatter adds a
                // leading dot.
                sb.Append(spriteName);
            }

            public override void FormatComment(string aComment, System.Text.StringBuilder sb)
            {
                // The semicolon starts a comment in this assembler syntax, the same marker
                // FormatLine uses for its line-number suffix.
                sb.Append("; " + aComment);
            }
        }

    }

}
