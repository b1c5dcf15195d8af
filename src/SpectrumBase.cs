/*
 * Models a sprite whose pixels hold pen indices 0 to 15, with 255 meaning transparent, split into
 * 8x8 attribute cells where each cell holds at most two non-transparent pens from the same
 * brightness half (0–7 or 8–15). SetPixel enforces that rule as pixels are painted, and
 * ImportImage builds cells that keep it from a bitmap. attributesForBlock picks a cell's
 * foreground and background pens. GenerateLineScreenBytes and GenerateAttributeBlockBytes both use
 * that choice to emit the bitmap bytes of one pixel row and the attribute bytes of every cell.
 * ShowEditForm edits the name, size and mirror flags through a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TELBEVAN
{
    [DataContract]
    public abstract class SpectrumBase : SpriteBase
    {
        public SpectrumBase() : base()
        {
        }

        public SpectrumBase(int aWidth, int aHeight) : base(aWidth, aHeight)
        {
        }

        /// <summary>
        /// Opens the dialog with the sprite's current properties and applies changes only on OK.
        /// Loading screens keep their size because the width and height boxes are disabled.
        /// </summary>
        public override DialogResult ShowEditForm()
        {
            newSpriteZXSpectrumForm frm = new newSpriteZXSpectrumForm();
            frm.CtrlSpriteProperties1.PopulateFromSprite(this);
            frm.CtrlSpriteProperties1.chkIncludeInLevels.Enabled = false;
            frm.radLoadingScreen.Enabled = false;
            frm.radSprite.Enabled = false;
            frm.chkTransparent.Enabled = false;
            if (this is SpectrumLoadingScreen)
            {
                frm.CtrlSpriteProperties1.txtHeight.Enabled = false;
                frm.CtrlSpriteProperties1.txtWidth.Enabled = false;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                int aWidth = Convert.ToInt32(frm.CtrlSpriteProperties1.txtWidth.Text);
                int aHeight = Convert.ToInt32(frm.CtrlSpriteProperties1.txtHeight.Text);

                // Shrinking either dimension asks for confirmation first. Any answer but Yes
                // returns Cancel before the sprite is changed.
                if (aWidth < this.Width || aHeight < this.Height)
                {
                    if (MessageBox.Show("Sprite will be truncated, OK to proceed?", "Sprite Editor", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    {
                        return DialogResult.Cancel;
                    }
                }
                if (this.Width != aWidth || this.Height != aHeight)
                {
                    this.Resize(aWidth, aHeight);
                }
                this.Name = frm.CtrlSpriteProperties1.txtName.Text;
                this.GenerateHorizontalMirror = frm.CtrlSpriteProperties1.radHorizMirror.Checked;
                this.GenerateVerticalMirror = frm.CtrlSpriteProperties1.radVertMirror.Checked;


                return DialogResult.OK;
            }
            else
                return DialogResult.Cancel;
        }

        /// <summary>
        /// Foreground and background are full pen indices 0–15, and the nibble properties drop the
        /// brightness half.
        /// </summary>
        public struct AttribueInfo
        {
            private byte _Foreground;
            private byte _Background;

            public byte Foreground { get { return _Foreground; } set { _Foreground = value; } }
            public byte Background { get { return _Background; } set { _Background = value; } }

            /// <summary>
            /// The sprite is bright when the foreground is above 7 or the background is above 8.
            /// </summary>
            public bool Bright { get { return this.Foreground > 7 || this.Background > 8; } }

            public byte ForegroundNibble { get { return (byte)(this.Foreground % 8); } }
            public byte BackgroundNibble { get { return (byte)(this.Background % 8); } }

            /// <summary>
            /// Bit 6 holds brightness, bits 0–2 the foreground nibble and bits 3–5 the background
            /// nibble. Example: foreground 10 and background 9 give 64 + 2 + (1 &lt;&lt; 3) = 74.
            /// </summary>
            public byte ToAttributeByte()
            {
                return (byte)((this.Bright ? 1 << 6 : 0) + this.ForegroundNibble + (this.BackgroundNibble << 3));
            }
        }

        /// <summary>
        /// Chooses the cell's pen pair from the pixels the indexer returns for the given point.
        /// </summary>
        protected AttribueInfo attributesForBlock(int pixelX, int pixelY)
        {
            var pix = from px in this[new Point(pixelX, pixelY)]
                      select px.Ink;

            // Distinct non-transparent pens are sorted highest first, so the higher pen becomes
            // the foreground. Example: pens 3, 5, 5 give [5, 3], so the foreground is 5 and the
            // background is 3.
            List<byte> penidxs = (from b in pix
                                  where b != 255
                                  select b).Distinct().OrderByDescending(b => b).DefaultIfEmpty((byte)0).ToList();

            if (penidxs.Count > 1)
                return new AttribueInfo() { Background = penidxs[1], Foreground = penidxs[0] };

            // With a single pen the foreground is the next pen up so the pair still differs, and
            // it wraps inside its brightness half: 7 becomes 0, 15 becomes 8. An all-transparent
            // cell counts as a cell of pen 0.
            byte fg = (byte)(penidxs[0] + 1);
            if (fg == 8)
                fg = 0;
            else if (fg == 16)
                fg = 8;
            return new AttribueInfo() { Background = penidxs[0], Foreground = fg };
        }

        /// <summary>
        /// The pixels of row y are sorted by X and split into groups of eight. Each group becomes
        /// one byte whose bit 7−i is set when pixel i uses the cell's foreground pen. Example: with
        /// foreground 5 and pixels 0 and 2 in pen 5, the byte is 128 + 32 = 160. Every other pen
        /// counts as background.
        /// </summary>
        public override byte[] GenerateLineScreenBytes(int y)
        {
            return (from px in this[null]
                    where px.Location.Y == y
                    orderby px.Location.X
                    select px).Partition(8).Select(aBlock =>
                {
                    var Foreground = attributesForBlock(aBlock.First().Location.X, y).Foreground;

                    return new
                    {
                        aBlock = aBlock,
                        solidPen = Foreground
                    };
                }).Select(a => (byte)Math.Round(a.aBlock.Select((px, i) => px.Ink == a.solidPen ? (double)Math.Pow(2, (7 - i)) : 0).Sum())).ToArray();
        }

        /// <summary>
        /// Walks the cells row by row; the counts round up, so a height of 20 gives three cell
        /// rows. Each cell's attribute byte is grouped under its cell-row index, and the whole set
        /// is returned under the single key "Attributes".
        /// </summary>
        public override IDictionary<string, IEnumerable<IGrouping<int, byte>>> GenerateAttributeBlockBytes()
        {
            var attributeGroups = (from y in Enumerable.Range(0, (int)Math.Round(Math.Ceiling((decimal)this.Height / AttributeBlockSize.Value.Height)))
                    from x in Enumerable.Range(0, (int)Math.Round(Math.Ceiling((decimal)this.Width / AttributeBlockSize.Value.Width)))
                    select new { y = y, x = x, pixelX = x * AttributeBlockSize.Value.Width } into a
                    select new { a = a, pixelY = a.y * AttributeBlockSize.Value.Height } into a
                    select new
                    {
                        a = a,
                        attInfo = attributesForBlock(a.a.pixelX, a.pixelY)
                    } into a
                    select new
                    {
                        attByte = a.attInfo.ToAttributeByte(),
                        y = a.a.a.y
                    }).GroupBy(atts => atts.y, atts => atts.attByte);

            return new string[] { "Attributes" }.ToDictionary(desc => desc, desc => attributeGroups);
        }

        /// <summary>
        /// Every write goes through SetBasePixel, so the flag passed in is only ever set to true
        /// here and never cleared.
        /// </summary>
        public override void SetPixel(int x, int y, byte pen, ref bool fullRefreshReq)
        {
            byte thisPen = pen;
            var pen0 = GetPixel(x, y);
            SetBasePixel(x, y, thisPen, false);

            if (thisPen != 255)
            {
                // True when the other pen is in the same brightness half as the new pen.
                Func<byte, bool> bc = bOtherPen => (bOtherPen < 8 && thisPen < 8) || (bOtherPen >= 8 && thisPen >= 8);

                // Other pens in the other half are moved into the new pen's half by adding 8
                // modulo 16, so 3 becomes 11 and 12 becomes 4. A full refresh is asked for unless
                // the pen moved was 0 or 8.
                foreach (var otherPen in from px in this[new Point(x, y)]
                                         where px.Ink != 255 && !bc(px.Ink)
                                         select px)
                {
                    if (!(new byte[] { 0, 8 }).Contains(otherPen.Ink))
                        fullRefreshReq = true;
                    SetBasePixel(otherPen.Location.X, otherPen.Location.Y, (byte)((otherPen.Ink + 8) % 16), false);
                }

                // This runs after the shift, so it sees the shifted pens. The pen groups other
                // than the new pen are ordered so that the pen the painted pixel held before comes
                // last.
                var pen1 = (from pix in this[new Point(x, y)]
                            group pix by pix.Ink).Where(gr => gr.Key != 255 && gr.Key != thisPen).OrderBy(gr => gr.Key != pen0 ? 0 : 1);

                // With more than one other pen, all but the first group are repainted to the new
                // pen. This leaves two pens in the cell. Example: a cell with pens 1, 2 and 3,
                // painted with 4 over a pixel of 2, is ordered 1, 3, 2, so 3 and 2 become 4.
                if (pen1.Count() > 1)
                {
                    foreach (var p in pen1.Skip(1).SelectMany(gr => gr))
                    {
                        SetBasePixel(p.Location.X, p.Location.Y, thisPen, false);
                        fullRefreshReq = true;
                    }
                }

            }
        }

        /// <summary>
        /// Builds a new map of the 16 pens on every read. A pen past the end of the current palette
        /// gets the default colour.
        /// </summary>
        public override IDictionary<byte, ColourDescription> PenColours
        {
            get
            {
                var specColors = new ListDictionary<byte, ColourDescription>();
                for (int i = 0; i <= 15; i++)
                    specColors[(byte)i] = new ColourDescription(SpriteSet.Current.Palette.ElementAtOrDefault(i), SpriteSet.Current.InkDescription((byte)i));
                return specColors;
            }
        }

        /// <summary>
        /// The bitmap is scaled to the sprite size and cut into 8x8 blocks. argbToPenIdx keeps one
        /// pen for each distinct colour.
        /// </summary>
        public override void ImportImage(System.Drawing.Bitmap aBMP, ImageImportParameters @params, bool canChangeInks = false)
        {
            aBMP = SpriteBase.CreateThumbnail(aBMP, this.Width, this.Height);

            var bmps = aBMP.BreakIntoBlocks(AttributeBlockSize.Value);

            Color[] specPalette = (from kvp in this.PenColours
                                   select kvp.Value.Colour).Where(col => col != Color.Transparent).ToArray();
            Dictionary<int, byte> argbToPenIdx = this.PenColours.Distinct(kvp => kvp.Value.Colour.ToArgb()).ToDictionary(kvp => kvp.Value.Colour.ToArgb(), kvp => kvp.Key);


            // Each parallel iteration handles one block column and writes only the pixels of that
            // column.
            Parallel.For(0, bmps.GetLength(0), xBlock =>
                {
                    for (int yBlock = 0; yBlock <= bmps.GetLength(1) - 1; yBlock++)
                    {
                        var thisBMP = bmps[xBlock, yBlock];

                        IEnumerable<Color> blockCols = thisBMP.ColorTableMostCommonFirst(specPalette);
                        if (!blockCols.Any())
                            blockCols = new Color[] { Color.Black };

                        // The dominant colour is the most common non-black colour, or black when
                        // black is the only colour.
                        Color blockCol = blockCols.First(col => col.ToArgb() != Color.Black.ToArgb() || blockCols.Count()==1);

                        // Dividing the pen by 8 gives the block's brightness half, 0 or 1.
                        byte blockFillInk = (byte)(argbToPenIdx[blockCol.ToArgb()] / 8);

                        // Only colours from that half, or black, are kept, and the two most common
                        // are passed to the import parameters.
                        blockCols = blockCols.Where(col => argbToPenIdx[col.ToArgb()] / 8 == blockFillInk || col.ToArgb() == Color.Black.ToArgb());

                        Color[] cols = blockCols.Take(2).ToArray();

                        thisBMP = @params.ApplyToBitmap(thisBMP, cols);

                        Func<int, int, Color> getPixelFn = thisBMP.GetPixelNativeFn();

                        for (int blockY = 0; blockY <= AttributeBlockSize.Value.Height - 1; blockY++)
                        {
                            for (int blockX = 0; blockX <= AttributeBlockSize.Value.Width - 1; blockX++)
                            {
                                Color colorBMP = getPixelFn(blockX, blockY);
                                int colorBMP32 = colorBMP.ToArgb();


                                // A black pixel takes pen 0 or 8, whichever is in the block's
                                // brightness half.
                                if (colorBMP32 == Color.Black.ToArgb())
                                {
                                    var flashBit = blockFillInk * 8;
                                    SetBasePixel(xBlock * AttributeBlockSize.Value.Width + blockX, yBlock * AttributeBlockSize.Value.Height + blockY, (byte)flashBit, false);
                                }
                                else
                                {
                                    if (argbToPenIdx.ContainsKey(colorBMP32))
                                    {
                                        SetBasePixel(xBlock * AttributeBlockSize.Value.Width + blockX, yBlock * AttributeBlockSize.Value.Height + blockY, argbToPenIdx[colorBMP32], false);
                                    }
                                    else
                                    {
                                        // A colour that matches no pen goes to the nearer of the
                                        // block's two colours. The result is the first of pens
                                        // 0–15 whose ink shows that colour; if none matches, the
                                        // pixel is left as it was.
                                        var closest = SpriteBase.findClosestColour(colorBMP, cols);

                                        for (int i = 0; i <= 15; i++)
                                        {
                                            if (SpriteSet.Current.Palette.ElementAtOrDefault((int)SpriteSet.Current.Inks[i]) == closest)
                                            {
                                                SetBasePixel(xBlock * AttributeBlockSize.Value.Width + blockX, yBlock * AttributeBlockSize.Value.Height + blockY, (byte)i, false);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                });

            // The version is bumped once, after every block has been written.
            _version++;
        }

        /// <summary>
        /// The refresh flag is passed by value into the ref parameter, so any value the base sets
        /// is discarded.
        /// </summary>
        private void SetBasePixel(int x, int y, byte pen, bool fullRefreshReq)
        {
            base.SetPixel(x, y, pen, ref fullRefreshReq);
        }

        /// <summary>
        /// Spectrum attribute cells are always 8x8 pixels.
        /// </summary>
        protected override Size? AttributeBlockSize
        {
            get { return new Size(8, 8); }
        }
    }
}
