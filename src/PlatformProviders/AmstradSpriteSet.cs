/*
 * Provides the Amstrad CPC sprite set: a lazily built 27-colour hardware palette with matching ink
 * names, a 16-entry CPC+ ink table, mode choices, and decoding of one screen byte into pens for
 * the current screen mode. Its tool commands reuse that decoding to import raw screen bytes as a
 * sprite. They also pass binary files through the current formatter to produce source text. The
 * nested formatters emit BASIC DATA lines, Maxam or ASZ80 assembler with mask and palette tables
 * plus compiled Z80 drawing code, CPCRSLib defb lines, or a C array. Decoding, mask tables and
 * compiled output all read SpriteSet.Current and its Mode, and constructing this class makes it
 * the current set.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace TELBEVAN.PlatformProviders
{
    [PlatformInfo(EPlatform.Amstrad_CPC, "Amstrad CPC")]
    public class AmstradSpriteSet : SpriteSet
    {
        /// <summary>
        /// Sixteen CPC+ hardware inks as 12-bit values, each fitting three hex digits. They are
        /// written out as the hardware sprite palette table, whose label calls the format GRB.
        /// </summary>
        [DataMember]
        public UInt16[] PlusInks;

        /// <summary>
        /// Seeds the default CPC+ inks before Initialize runs, so the set is fully populated once
        /// it becomes current.
        /// </summary>
        public AmstradSpriteSet()
        {
            this.PlusInks = new ushort[]
            {
                0x0FF, 0x000, 0x444, 0x0F0, 0x7F0, 0xDF0,
                0xFA0, 0xF50, 0xF02, 0xF09, 0xF0F, 0xA0F,
                0x20F, 0x05F, 0x0AF, 0xFFF
            };


            this.Initialize();
        }

        /// <summary>
        /// Registers this instance as the process-wide current sprite set and tags it as CPC. Any
        /// code reading SpriteSet.Current afterwards sees this object.
        /// </summary>
        public override void Initialize()
        {
            _current = this;
            this._targetPlatform = EPlatform.Amstrad_CPC;

            SetVersionCheckpoint(new StreamingContext());
        }

        /// <summary>
        /// Casts the shared current set, so reading this while a set of another class is current
        /// throws InvalidCastException.
        /// </summary>
        public static new AmstradSpriteSet Current
        {
            get { return (AmstradSpriteSet)SpriteSet.Current; }

        }

        public override SpriteBase ShowNewSpriteDialog()
        {
            return AmstradBase.ShowNewSpriteDialog();

        }

        /// <summary>
        /// Built on first read of Palette and then reused.
        /// </summary>
        private List<Color> _palette;

        /// <summary>
        /// Index = 9×G + 3×R + B, where each level 0, 1, 2 maps to intensity 0, 102 or 255. For
        /// example, entry 16 = 9×1 + 3×2 + 1 gives G=102, R=255, B=102, which is (255,102,102).
        /// </summary>
        public override IEnumerable<Color> Palette
        {
            get
            {
                if (this._palette == null)
                {
                    this._palette = new List<Color>(new Color[27]);
                    this._palette[0] = Color.Black;
                    this._palette[1] = Color.FromArgb(0, 0, 102);
                    this._palette[2] = Color.FromArgb(0, 0, 255);
                    this._palette[3] = Color.FromArgb(102, 0, 0);
                    this._palette[4] = Color.FromArgb(102, 0, 102);
                    this._palette[5] = Color.FromArgb(102, 0, 255);
                    this._palette[6] = Color.FromArgb(255, 0, 0);
                    this._palette[7] = Color.FromArgb(255, 0, 102);
                    this._palette[8] = Color.FromArgb(255, 0, 255);
                    this._palette[9] = Color.FromArgb(0, 102, 0);
                    this._palette[10] = Color.FromArgb(0, 102, 102);
                    this._palette[11] = Color.FromArgb(0, 102, 255);
                    this._palette[12] = Color.FromArgb(102, 102, 0);
                    this._palette[13] = Color.FromArgb(102, 102, 102);
                    this._palette[14] = Color.FromArgb(102, 102, 255);
                    this._palette[15] = Color.FromArgb(255, 102, 0);
                    this._palette[16] = Color.FromArgb(255, 102, 102);
                    this._palette[17] = Color.FromArgb(255, 102, 255);
                    this._palette[18] = Color.FromArgb(0, 255, 0);
                    this._palette[19] = Color.FromArgb(0, 255, 102);
                    this._palette[20] = Color.FromArgb(0, 255, 255);
                    this._palette[21] = Color.FromArgb(102, 255, 0);
                    this._palette[22] = Color.FromArgb(102, 255, 102);
                    this._palette[23] = Color.FromArgb(102, 255, 255);
                    this._palette[24] = Color.FromArgb(255, 255, 0);
                    this._palette[25] = Color.FromArgb(255, 255, 102);
                    this._palette[26] = Color.FromArgb(255, 255, 255);

                }
                return this._palette;
            }
        }



        /// <summary>
        /// Builds a new dictionary on each read, so the selected flags reflect Mode at that moment.
        /// Each action switches Mode; the "Mode 2" entry selects EMode.Mode2Spectrum.
        /// </summary>
        public override IDictionary<String, ModeOption> ModesAvailable
        {
            get
            {
                return new ListDictionary<String, ModeOption>
                {
                    { "Mode 0", new ModeOption(Mode == EMode.Mode0, () => Mode = EMode.Mode0) },
                    { "Mode 1", new ModeOption(Mode == EMode.Mode1, () => Mode = EMode.Mode1) },
                    { "Mode 2", new ModeOption(Mode == EMode.Mode2Spectrum, () => Mode = EMode.Mode2Spectrum) }
                };
            }
        }

        /// <summary>
        /// Names in the same order as the Palette entries, so the name at position n describes
        /// Palette colour n.
        /// </summary>
        private String[] _inkDescriptions;
        /// <summary>
        /// Maps the pen through Inks to a hardware colour index, then returns the name at that
        /// index. The array is filled on the first call.
        /// </summary>
        public override string InkDescription(byte ink)
        {
            if (this._inkDescriptions == null)
            {
                this._inkDescriptions = new String[]
                {
                    "Black", "Blue", "Bright Blue", "Red", "Magenta", "Mauve",
                    "Bright Red", "Purple", "Bright Magenta", "Green", "Cyan", "Sky Blue",
                    "Yellow", "White", "Pastel Blue", "Orange", "Pink", "Pastel Magenta",
                    "Bright Green", "Sea Green", "Bright Cyan", "Lime", "Pastel Green", "Pastel Cyan",
                    "Bright Yellow", "Pastel Yellow", "Bright White"
                };

            }
            return this._inkDescriptions[Inks[ink]];

        }


        /// <summary>
        /// Each entry opens a modal ink dialog and returns true only when the user confirms it with
        /// OK.
        /// </summary>
        public override IDictionary<String, Func<bool>> PaletteConfigCommands()
        {

            var commands = new Dictionary<String, Func<bool>>()
            {
                {
                    "Standard Palette",() =>
                    {
                        var selectDialog = new InkSelectGeneric();
                        return (selectDialog.ShowDialog() == DialogResult.OK);
                    }
                },
                {
                    "CPC+ Palette",() =>
                    {
                        var selectDialog = new InkSelectPlus(SpriteSet.Current);
                        return (selectDialog.ShowDialog() == DialogResult.OK);
                    }

                }
            };

            return commands;
        }

        /// <summary>
        /// Splits one screen byte into pen numbers, leftmost pixel first, following the bit
        /// interleaving of the current mode. An unrecognised mode yields an empty array. Each
        /// division divides a masked bit by its own weight, so Math.Round only turns an exact
        /// result into an integer.
        /// </summary>
        public static byte[] PensFromScreenByte(byte aScreenByte)
        {
            List<byte> pens = new List<byte>();

            // Mode 0 has two pixels of 4 bits. Pen1 = bit7×1 + bit3×2 + bit5×4 + bit1×8, and pen2
            // uses bits 6, 2, 4 and 0 with the same weights. For example, 0x8A sets bits 7, 3 and
            // 1, giving pens [11, 0].
            if (SpriteSet.Current.Mode == EMode.Mode0)
            {
                byte pen1, pen2;

                pen1 = (byte)Math.Round((aScreenByte & 0x80) / (double)128);
                pen1 = (byte)Math.Round((pen1 + (aScreenByte & 0x08) / (double)4));
                pen1 = (byte)Math.Round((pen1 + (aScreenByte & 0x20) / (double)8));
                pen1 = (byte)(pen1 + (aScreenByte & 0x02) * 4);

                pen2 = (byte)Math.Round((aScreenByte & 0x40) / (double)64);
                pen2 = (byte)Math.Round((pen2 + (aScreenByte & 0x04) / (double)2));
                pen2 = (byte)Math.Round((pen2 + (aScreenByte & 0x10) / (double)4));
                pen2 = (byte)(pen2 + (aScreenByte & 0x01) * 8);


                pens.Add(pen1);
                pens.Add(pen2);
            }
            else if (SpriteSet.Current.Mode == EMode.Mode1)
            {
                byte pen1, pen2, pen3, pen4;

                pen1 = (byte)Math.Round((aScreenByte & 0x80) / (double)128);
                pen1 = (byte)Math.Round((pen1 + (aScreenByte & 0x08) / (double)4));

                pen2 = (byte)Math.Round((aScreenByte & 0x40) / (double)64);
                pen2 = (byte)Math.Round((pen2 + (aScreenByte & 0x04) / (double)2));

                pen3 = (byte)Math.Round((aScreenByte & 0x20) / (double)32);
                pen3 = (byte)(pen3 + (aScreenByte & 0x02));

                pen4 = (byte)Math.Round((aScreenByte & 0x10) / (double)16);
                pen4 = (byte)(pen4 + (aScreenByte & 0x01) * 2);

                pens.Add(pen1);
                pens.Add(pen2);
                pens.Add(pen3);
                pens.Add(pen4);
            }
            else if (SpriteSet.Current.Mode == EMode.Mode2Spectrum)
            {
                for (int i = 7; i >= 0; i--)
                {

                    var mask = (int)Math.Round(Math.Pow(2, i));
                    var lr = ((aScreenByte & mask) / (double)mask);
                    pens.Add((byte)Math.Round(lr));
                }
            }

            return pens.ToArray();
        }

        /// <summary>
        /// Resolves each pen to a colour through the current Inks and Palette. ElementAtOrDefault
        /// returns default(Color) instead of throwing when the ink index is past the palette's end.
        /// </summary>
        public static Color[] PixelsFromScreenByte(byte aScreenByte)
        {
            var pens = PensFromScreenByte(aScreenByte);

            return pens.Select(p => new Func<Color>(()=>SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[p]))()).ToArray();
        }

        /// <summary>
        /// Dialog-only tools return false. Only the sprite import can return true, after it adds a
        /// sprite.
        /// </summary>
        public override IDictionary<String, Func<bool>> ToolCommands()
        {
            var commands = new Dictionary<String, Func<bool>>
            {
                {
                    "Music/SFX editor (BETA)",
                    () =>
                    {
                        var sForm = new SoundFrm(SpriteSet.Current.Sound);
                        sForm.ShowDialog();
                        return false;
                    }
                },
                {
                    "Import sprite from binary",
                    spriteFromBin
                },
                {
                    "Convert binary file to assembly/C",
                    binFile2Assembler
                },
                {
                    "Compile video to CPC assembly",
                    () =>
                    {
                        var vForm = new VideoFrm();
                        vForm.ShowDialog();
                        return false;
                    } 
                },
                {
                    "Byte -> Pixels lookup chart",
                    () =>
                    {
                        var sbcForm = new ScreenByteChart(SpriteSet.Current);
                        sbcForm.ShowDialog();
                        return false;
                    }
                },
                {
                    "Play .YM music file",
                    () =>
                    {
                        // Plays the chosen file only when YMStream reports it Populated, then
                        // replays it for as long as the user answers Yes.
                        var openYM = new OpenFileDialog { Filter = "YM|*.ym;*.ym5|All files|*.*", DefaultExt = "ym5" };
                        if(openYM.ShowDialog() == DialogResult.OK)
                        {
                            var ymStream = new YMStream(openYM.FileName);
                            if(ymStream.Populated)
                            {
                                do
                                {
                                    ymStream.Play();
                                }
                                while (vb.MsgBox("Play again?", MsgBoxStyle.YesNo) == MsgBoxResult.Yes);
                            }
        
                        }
        
                        return false;
                    }
                }
            };


            return commands;
        }

        private bool binFile2Assembler()
        {

            var openBin = new OpenFileDialog { Filter = "Binary|*.bin|All files|*.*", DefaultExt = "bin" };
            if (openBin.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    byte[] binContent = My.Computer.FileSystem.ReadAllBytes(openBin.FileName);
                    // Asks the question only when the file exceeds 128 bytes; shorter files are
                    // used whole.
                    var removeFileHeader = (binContent.Length > 128 && vb.MsgBox("Remove 128 byte file header?", MsgBoxStyle.YesNo | MsgBoxStyle.Question) == MsgBoxResult.Yes);

                    var sbOutput = new StringBuilder();
                    var formatter = SpriteSet.Current.Formatter;

                    formatter.FormatComment(" Generated automatically by 8-bit Asset Studio from " + Path.GetFileName(openBin.FileName) + " at " + vb.Now().ToString("dd-MMM-yy HHmm") + "\r\n\r\n", sbOutput);
                    byte[] bytes = binContent.Skip(removeFileHeader ? 128 : 0).ToArray();
                    // Spaces in the file name become underscores so the name can serve as a label
                    // or identifier. The size passed is measured after any header is skipped.
                    formatter.FormatName(Path.GetFileNameWithoutExtension(openBin.FileName).Replace(" ", "_"), bytes.Length, sbOutput);

                    // The C-array formatter puts a comma before a group only when lineNum is above
                    // zero, so it depends on the first group's Key being zero.
                    foreach (var line in bytes.Partition(40))
                    {
                        formatter.FormatLine(line, line.Key, sbOutput);
                    }
                    formatter.FormatEndLines(sbOutput);

                    var binForm = new binaryFrm();
                    binForm.txtAssembly.Text = sbOutput.ToString();
                    binForm.ShowDialog();
                }
                catch (Exception ex)
                {
                    vb.MsgBox("Error opening binary file" + "\r\n" + ex.ToString(), MsgBoxStyle.OkOnly);
                }
            }

            return false;

        }


        /// <summary>
        /// Imports raw screen bytes as a new sprite, decoded with the current mode. It returns true
        /// only when the sprite was created, a file was chosen, and the sprite was added to
        /// ImageList. Cancelling the file dialog discards the new sprite.
        /// </summary>
        private bool spriteFromBin()
        {
            var sprite = SpriteSet.Current.ShowNewSpriteDialog();
            if (sprite != null)
            {
                var openBin = new OpenFileDialog { Filter = "Binary|*.bin|All files|*.*", DefaultExt = "bin" };
                if (openBin.ShowDialog() == DialogResult.OK)
                {
                    byte[] binContent = My.Computer.FileSystem.ReadAllBytes(openBin.FileName);

                    // Decodes all 256 byte values once up front, so each file byte becomes a
                    // dictionary lookup.
                    var screenByteLUT = Enumerable.Range(0, 256).ToDictionary(i => (byte)i, i => PensFromScreenByte((byte)i));

                    int x = 0, y = 0;

                    foreach (var b in binContent)
                    {
                        var pens = screenByteLUT[b];

                        // Each byte advances x by its pen count, which is 2, 4 or 8 depending on
                        // the mode.
                        for (int i = 0; i < pens.Length; i++)
                        {
                            var pen = pens[i];
                            bool changed = false;
                            sprite.SetPixel(x, y, pen, ref changed);
                            x++;
                        }
                        // The row wraps only after a whole byte. In Mode 0 a sprite 8 pixels wide
                        // therefore takes 4 bytes per row, while one 5 pixels wide has its third
                        // byte write x = 4 and 5 before wrapping.
                        if (x >= sprite.Width)
                        {
                            x = 0;
                            y++;
                        }
                    }

                    SpriteSet.Current.ImageList.Add(sprite);

                    
                    return true;
                }
            }

            return false;


        }

        /// <summary>
        /// Writes numbered Locomotive-style BASIC lines: REM for comments and names, DATA for
        /// bytes. Numbering restarts at 5000 per sprite export.
        /// </summary>
        [PlatformInfo(EPlatform.Amstrad_CPC, "Basic")]
        public class AmstradBasicFormatter : ILanguageFormatter
        {
            /// <summary>
            /// Caps the values per DATA line and also serves as the line-number step.
            /// </summary>
            private const int MAX_BYTES_PER_LINE = 10;
            /// <summary>
            /// The BASIC line number to use next. Only GenerateSpriteOutput resets it, so a direct
            /// binary dump continues from its current value.
            /// </summary>
            int _lineNum = 0;

            public AmstradBasicFormatter() { }

            private void lineNumInc()
            {
                _lineNum += MAX_BYTES_PER_LINE;
            }

            public override IDictionary<string, string> GenerateSpriteOutput(IEnumerable<SpriteBase> sprites)
            {
                _lineNum = 5000;

                return base.GenerateSpriteOutput(sprites);
            }

            /// <summary>
            /// No newline is added before or after the REM, so a comment that should end its line
            /// must carry its own line break.
            /// </summary>
            public override void FormatComment(string aComment, StringBuilder sb)
            {
                sb.Append(this._lineNum + " REM " + aComment);
                lineNumInc();
            }

            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb)
            {
                // A DATA statement holds at most 10 decimal values. A longer chunk spans several
                // numbered lines, each tagged with the same source line in a REM after a colon, as
                // a DATA item runs to the next comma, colon or line end.
                var groups = bytes.Select(b => b.ToString()).Partition(MAX_BYTES_PER_LINE).Select(b => b).ToList();

                foreach (var line in groups)
                {
                    sb.Append("\r\n" + this._lineNum + " DATA ");
                    sb.Append(line.JoinWithCommas(",") + ":REM line " + lineNum);
                    lineNumInc();
                }
            }


            /// <summary>
            /// A null comment adds nothing, because C# string concatenation treats null as empty.
            /// </summary>
            public override void FormatName(string spriteName, int numBytes , StringBuilder sb, string comment = null)
            {
                sb.Append(this._lineNum + " REM " + spriteName + comment);
                lineNumInc();
            }
        }

        /// <summary>
        /// Shared base for the assembler dialects. Subclasses supply the data directives, label
        /// syntax and hex notation. This base adds a mask lookup table, a CPC+ palette table and
        /// compiled drawing routines to the generated output.
        /// </summary>
        public abstract class AmstradAssemblerFormatter : ILanguageFormatter
        {
            private const int MAX_BYTES_PER_LINE = 40;

            protected abstract String DEFB { get; }

            protected abstract String DEFW { get; }



            protected abstract string formatLabel(string labelName);

            protected abstract string formatHexChar(byte n);
            protected abstract string formatHexChar(UInt16 n);



            protected AmstradAssemblerFormatter()
            {

            }

            /// <summary>
            /// Writes one directive line per group of up to 40 hex values, each ending in a comment
            /// with the source line number.
            /// </summary>
            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb)
            {
                var groups = bytes.Select(b => this.formatHexChar(b)).Partition(MAX_BYTES_PER_LINE).Select(b => b).ToList();

                foreach (var line in groups)
                {
                    sb.Append("\r\n" + DEFB + " ");
                    sb.Append(line.JoinWithCommas(",") + "; line " + lineNum);
                }
            }

            public override void FormatName(string spriteName, int numBytes, StringBuilder sb, string comment = null)
            {
                sb.Append(this.formatLabel(spriteName) + (!String.IsNullOrEmpty(comment) ? " ; " + comment : ""));
            }

            /// <summary>
            /// Emits the 256-entry mask table for the current mode, except in Mode 2, as 8
            /// directive lines of 32 values. The flush when (i+1) is a multiple of 32 fires at i =
            /// 255, so no values are left over.
            /// </summary>
            private void generateMaskTable(StringBuilder sb)
            {
                if (SpriteSet.Current.Mode != EMode.Mode2Spectrum)
                {
                    sb.Append("\r\n" + this.formatLabel("maskLookupTable") + " ; lookup table for masks, indexed by sprite byte. AND with screen data, then OR with pixel data.");

                    List<String> bytes = new List<string>();

                    byte[] maskTable = AmstradBase.MaskTable(SpriteSet.Current.Mode);

                    for (int i = 0; i <= 255; i++)
                    {
                        var b = maskTable[i];
                        bytes.Add(formatHexChar(b));
                        if ((i + 1) % 32 == 0)
                        {
                            sb.Append("\r\n" + DEFB + " " + bytes.ToArray().JoinWithCommas(","));
                            bytes = new List<string>();
                        }

                    }

                }

            }

            /// <summary>
            /// Writes one word directive per CPC+ ink, as three hex digits.
            /// </summary>
            private void generateHardwarePaletteTbl(StringBuilder sbSprites)
            {
                sbSprites.Append("\r\n" + this.formatLabel("palette") + " ; hardware sprite palette in GRB format");

                foreach (var item in AmstradSpriteSet.Current.PlusInks)
                {
                    sbSprites.Append("\r\n" + DEFW + " " + this.formatHexChar(item));

                }

            }

            public override String GenerateExample()
            {
                return null;
            }

            /// <summary>
            /// Adds the mask table to "Sprites" and the palette to "Hardware Sprites" only when the
            /// base output has those keys. It always sets "Compiled Sprites" to Z80 code that draws
            /// each CPCSprite at the screen address in HL.
            /// </summary>
            public override IDictionary<String, String> GenerateSpriteOutput(IEnumerable<SpriteBase> sprites)
            {
                var result = base.GenerateSpriteOutput(sprites);
                if (result.ContainsKey("Sprites"))
                {
                    var sb = new StringBuilder(result["Sprites"]);
                    this.generateMaskTable(sb);
                    result["Sprites"] = sb.ToString();
                }
                if (result.ContainsKey("Hardware Sprites"))
                {
                    var sb = new StringBuilder(result["Hardware Sprites"]);
                    this.generateHardwarePaletteTbl(sb);
                    result["Hardware Sprites"] = sb.ToString();
                }

                StringBuilder sbSprites = new StringBuilder();
                byte[] maskTable = AmstradBase.MaskTable(SpriteSet.Current.Mode);
                const String hl = "HL";

                foreach (CPCSprite sprite in sprites.OfType<CPCSprite>())
                {
                    sbSprites.Append("\r\n." + sprite.Name + "\r\n");

                    var lines = sprite.Height - 1;
                    for (int i = 0; i <= lines; i++)
                    {
                        var lineBytes = sprite.GenerateLineScreenBytes(i);
                        var maskBytes = sprite.GenerateLineMaskBytes(i);

                        // With inline mask data, only the odd-position entries are kept as pixel
                        // bytes. Otherwise each pixel byte's mask comes from the mode's mask
                        // table.
                        if (sprite.MaskDataInline == true)
                        {
                            lineBytes = lineBytes.Where((b, i1) => i1 % 2 == 1).ToArray();

                        }
                        else
                        {
                            maskBytes = lineBytes.Select(b => maskTable[b]).ToArray();
                        }

                        var bytePairs = lineBytes.Select((b, i1) => new { B = b, I = i1 }).Select(item => new { SpriteByte = item.B, MaskByte = maskBytes[item.I], Remainder = maskBytes.Skip(item.I + 1) });

                        // Trailing fully transparent bytes (mask 255) are dropped so no useless
                        // inc HL is emitted. Leading and inner transparent bytes stay, because HL
                        // still has to step past them.
                        var reverseBytes = bytePairs.Reverse().SkipWhile(m => m.MaskByte == 255).Reverse().ToList();

                        // A fully transparent row emits no code between rows.
                        if (reverseBytes.Any())
                        {
                            // HL is saved and restored around the row so that moveNextRow works
                            // from the row's start address. For example, pairs
                            // (00,FF),(3C,00),(11,CC),(00,FF) emit: inc HL; ld (HL),&3C; inc HL; a
                            // masked and/or of &11 with &CC; inc HL.
                            sbSprites.Append("push HL\r\n");
                            foreach (var item in reverseBytes)
                            {
                                if (item.MaskByte == 255)
                                {
                                    // fully transparent byte: only advance HL
                                }
                                else if (item.MaskByte == 0)
                                {
                                    sbSprites.Append("ld (HL), &" + item.SpriteByte.ToString("X2") + "\r\n");
                                }
                                else
                                {
                                    sbSprites.Append("ld a, (HL)\r\n");
                                    sbSprites.Append("and &" + item.MaskByte.ToString("X2") + "\r\n");
                                    sbSprites.Append("or &" + item.SpriteByte.ToString("X2") + "\r\n");
                                    sbSprites.Append("ld (HL), a\r\n");

                                }
                                sbSprites.Append("inc " + hl + "\r\n");

                            }
                            sbSprites.Append("pop HL\r\n");

                        }
                        // The step to the next row is emitted between rows only, not after the
                        // last one.
                        if (i != sprite.Height - 1)
                        {
                            sbSprites.Append("moveNextRow\r\n");
                        }

                    }

                    sbSprites.Append("ret\r\n");
                }
                result["Compiled Sprites"] = sbSprites.ToString();

                return result;
            }

            public override void FormatComment(string aComment, StringBuilder sb)
            {
                sb.Append("; " + aComment);
            }
        }

        /// <summary>
        /// Maxam/WinAPE syntax: labels begin with a dot, hex uses the &amp; prefix (for example,
        /// &amp;0F0 for the ink 0x0F0), and data uses defb/defw.
        /// </summary>
        [PlatformInfo(EPlatform.Amstrad_CPC, "Maxam/WinAPE assembler")]
        public class AmstradMaxamFormatter : AmstradAssemblerFormatter
        {

            public AmstradMaxamFormatter() { }
            protected override string DEFB
            {
                get { return "defb"; }
            }
            protected override string DEFW
            {
                get { return "defw"; }
            }


            protected override string formatLabel(string labelName)
            {
                return "." + labelName;
            }

            protected override string formatHexChar(byte n)
            {
                return "&" + n.ToString("X2");
            }

            protected override string formatHexChar(UInt16 n)
            {
                return "&" + n.ToString("X3");
            }

            protected override string Align256
            {
                get
                {
                    return "align 256";
                }
            }
        }

        /// <summary>
        /// SDCC ASZ80 syntax: labels end with a double colon to make them global, hex uses 0x, and
        /// data uses .db/.dw.
        /// </summary>
        [PlatformInfo(EPlatform.Amstrad_CPC, "SDCC/ASZ80 assembler")]
        public class AmstradASZ80Formatter : AmstradAssemblerFormatter
        {
            public AmstradASZ80Formatter() { }
            protected override string DEFB
            {
                get { return ".db"; }
            }
            protected override string DEFW
            {
                get { return ".dw"; }
            }

            protected override string formatLabel(string labelName)
            {
                return labelName + "::";
            }


            protected override string formatHexChar(byte n)
            {
                return "0x" + n.ToString("X2");
            }
            protected override string formatHexChar(UInt16 n)
            {
                return "0x" + n.ToString("X3");
            }

            protected override string Align256
            {
                get
                {
                    return ".bndry 256";
                }
            }

        }

        /// <summary>
        /// Writes CPCRSLib inline data as defb lines of up to 40 $-prefixed bytes. Labels take a
        /// leading "._", and the line number and name comment are ignored.
        /// </summary>
        [PlatformInfo(EPlatform.Amstrad_CPC, "CPCRSLib inline assembler")]
        public class AmstradCPCRSLibFormatter : ILanguageFormatter
        {
            private const int MAX_BYTES_PER_LINE = 40;

            public AmstradCPCRSLibFormatter() { }

            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb)
            {
                var groups = bytes.Select(b => "$" + b.ToString("X2")).Partition(MAX_BYTES_PER_LINE).Select(b => b).ToList();

                foreach (var line in groups)
                {
                    sb.Append("\r\ndefb ");
                    sb.Append(line.JoinWithCommas(","));
                }
            }

            public override void FormatName(string spriteName, int numBytes, StringBuilder sb, string comment = null)
            {
                sb.Append("._" + spriteName);
            }


            public override void FormatComment(string aComment, StringBuilder sb)
            {
                sb.Append("// " + aComment);
            }
        }

        /// <summary>
        /// Writes each blob as a C const unsigned char array named with a G_ prefix and sized by
        /// numBytes. The name call opens the brace and FormatEndLines closes it.
        /// </summary>
        [PlatformInfo(EPlatform.Amstrad_CPC, "CPCtelera/SDCC C Array")]
        public class AmstradCPCRSLibCArrayFormatter : ILanguageFormatter
        {
            private const int MAX_BYTES_PER_LINE = 16;

            public AmstradCPCRSLibCArrayFormatter() { }

            public override void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb)
            {
                var groups = bytes.Select(b => "0x" + b.ToString("X2")).Partition(MAX_BYTES_PER_LINE).Select(b => b).ToList();

                // Every group after the first needs a comma, and so does the first group of any
                // call whose lineNum is above zero. For 20 bytes with lineNum 0, this gives 16
                // values, then ", " and a new line, then 4 values.
                bool first = true;
                foreach (var line in groups)
                {
                    if (!first || lineNum > 0 )
                        sb.Append(", ");
                    
                    first = false;

                    sb.Append("\r\n\t");
                    sb.Append(line.JoinWithCommas(", "));
                }
            }

            public override void FormatName(string spriteName, int numBytes, StringBuilder sb, string comment = null)
            {
                sb.Append("const unsigned char G_" + spriteName + "[" + numBytes + "] = { " + (!String.IsNullOrEmpty(comment) ? " // " + comment : ""));
            }

            public override void FormatEndLines(StringBuilder sb)
            {
                sb.Append("};");
            }

            public override void FormatComment(string aComment, StringBuilder sb)
            {
                sb.Append("// " + aComment);
            }

            /// <summary>
            /// No level sprite index is written for C array output.
            /// </summary>
            protected override void generateLevelSpriteIndex(IDictionary<SpriteBase, int> spriteIndex, StringBuilder sb)
            {
                //Do nothing
            }
        }

    }
}
