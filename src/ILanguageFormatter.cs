/*
 * Turns sprites and game levels into source text for a target language. Derived classes decide how
 * names, byte lines and comments are written, while this base class walks the data. GenerateLevels
 * first builds a map from sprite to byte, then writes each level either as run-length pairs or as
 * a full tile grid. GenerateSpriteOutput groups sprites by category and returns one text block per
 * category. Both methods read options from SpriteSet.Current and My.MySettings, and both call
 * FormatEndLines after every block they emit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TELBEVAN
{
    public abstract class ILanguageFormatter
    {

        /// <summary>
        /// Receives the bytes for one output line plus its line number, which is the row index or a
        /// running line count, depending on the caller.
        /// </summary>
        public abstract void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb);
        public abstract void FormatName(string spriteName, int numOfBytes, StringBuilder sb, string comment = null);
        public abstract void FormatComment(string aComment, StringBuilder sb);

        /// <summary>
        /// Text written before any sprite whose Align256 flag is set; the base version writes
        /// nothing.
        /// </summary>
        protected virtual string Align256 { get { return ""; } }

        public virtual string GenerateSupportOutput() { return null; }

        public virtual string GenerateLevels(IEnumerable<GameLevel> levels)
        {
            var sb = new StringBuilder();

            IDictionary<SpriteBase, int> spriteIndex;

            // Byte used for null or unmapped tiles: 0 in label mode, changed to 255 in index mode.
            byte outOfRangeIndex = 0;
            if (My.MySettings.Default.ExportLevelSpritesUsingIndex)
            {
                // Index mode numbers every sprite by its position in the full image list, starting
                // at 0, and writes no label table.
                spriteIndex = SpriteSet.Current.ImageList.Select((spr, i) => new { sprite = spr, index = i }).ToDictionary(spr => spr.sprite, spr => spr.index);
                outOfRangeIndex = 255;
            }
            else
            {
                // Label mode numbers only the distinct sprites used by any level, starting at 1 so
                // that 0 stays free for empty tiles; for example, three used sprites get 1, 2 and
                // 3. Their label table is written before any level.
                spriteIndex = levels.SelectMany(lvl => lvl.UsedSprites).Distinct().Select((spr, i) => new { sprite = spr, index = i + 1 }).ToDictionary(spr => spr.sprite, spr => spr.index);
                generateLevelSpriteIndex(spriteIndex, sb);
            }



            // The checked cast throws OverflowException when an index passes 255, for example the
            // 257th image in index mode.
            Func<SpriteBase, byte> SpriteIndex = (s) =>
            (s != null && spriteIndex.ContainsKey(s)) ?
            checked((byte)spriteIndex[s]) :
            outOfRangeIndex;


            foreach (var level in levels)
            {
                sb.Append("\r\n");
                if (SpriteSet.Current.EncodeLevelsRLE)
                {
                    // Tiles are flattened row by row into (tile, run length) pairs, with no run
                    // longer than 254; the declared size is two bytes per pair.
                    var levelBytePairs = level.TileLines.SelectMany(aLine => aLine, (aLine, aTile) => aTile).ToRunLengths(254).ToList();
                    FormatName(level.Name, levelBytePairs.Count * 2 /* 2 bytes per pair */, sb);

                    // Five pairs go on each line, so each line holds ten bytes, and the last line
                    // may be shorter.
                    var partitioned = levelBytePairs.Partition(5);

                    int lineNum = 0;
                    foreach (var aLine in partitioned)
                    {
                        // Each pair is written run length first, then the sprite byte.
                        var lvlLine = aLine.SelectMany(aPair => new byte[] { checked((byte)aPair.Item2) /* emit run */, SpriteIndex(aPair.Item1) }, (aPair, b) => b).ToArray();
                        FormatLine(lvlLine, lineNum, sb);
                        lineNum++;
                    }
                }
                else
                {
                    // Without RLE every tile is one byte, so the size is height times width, with
                    // one output line per row numbered by y.
                    FormatName(level.Name, level.Height * level.Width, sb);
                    for (int y = 0; y <= level.Height - 1; y++)
                    {
                        var levelLine = new List<byte>();
                        for (int x = 0; x <= level.Width - 1; x++)
                        {
                            var tile = level.GetTile(x, y);
                            levelLine.Add(SpriteIndex(tile));

                        }
                        FormatLine(levelLine, y, sb);
                    }
                }

                FormatEndLines(sb);
            }



            return sb.ToString();
        }

        protected virtual void generateLevelSpriteIndex(IDictionary<SpriteBase, int> spriteIndex, StringBuilder sb)
        {
            // The declared size is the number of entries in the map, not a byte count.
            FormatName("tileSprites", spriteIndex.Count, sb, "labels Of sprites used In levels, in index order\r\n");
            foreach (var aSprite in spriteIndex)
            {
                // Writes a defw directive directly, whatever the formatter, in the dictionary's
                // enumeration order.
                sb.Append("defw " + aSprite.Key.Name + " ; tile " + aSprite.Value.ToString() + "\r\n");
            }
            FormatEndLines(sb);
        }

        public virtual string GenerateExample() { return null; }

        public virtual IDictionary<string, string> GenerateSpriteOutput(IEnumerable<SpriteBase> sprites)
        {
            var output = new Dictionary<string, string>();


            // GroupBy makes each category key unique, so each category becomes exactly one entry
            // in the result.
            foreach (var categoryGroup in sprites.GroupBy(sp => sp.Category))
            {
                var sb = new StringBuilder();

                foreach (var aSprite in categoryGroup)
                {
                    if (aSprite.Align256)
                    {
                        sb.Append(Align256);
                    }
                    sb.Append("\r\n");
                    // format bytes per line (bit over-complex)
                    var numOfBytesPerLine = aSprite.GenerateLineScreenBytes(0).Count();
                    // Size is rows times the byte width of row 0, plus 2 when dimensions are
                    // written; for example, 16 rows of 2 bytes with dimensions gives 34.
                    var numOfBytes = aSprite.RowOutputOrder().Count() * numOfBytesPerLine +
                                     (SpriteSet.Current.OutputSpriteDimensions ? 2 : 0);
                    FormatName(aSprite.Name, numOfBytes, sb);

                    // GenerateComment is called again on the next line, so it must return the same
                    // text both times.
                    if (!string.IsNullOrEmpty(aSprite.GenerateComment()))
                    {
                        sb.Append("\r\n"); 
                        FormatComment(aSprite.GenerateComment(), sb);
                    }

                    // The dimension line holds the width in bytes and then the height, and takes
                    // line number 0; sprite rows are then numbered from 1.
                    if (SpriteSet.Current.OutputSpriteDimensions)
                    {
                        // line zero is dimensions
                        FormatLine(new byte[] { checked((byte)(numOfBytesPerLine)), checked((byte)(aSprite.Height)) }, 0, sb);
                    }

                    // output each row
                    foreach (var lineIndex in aSprite.RowOutputOrder())
                    {
                        var lineBytes = aSprite.GenerateLineScreenBytes(lineIndex);
                        FormatLine(lineBytes, lineIndex + (SpriteSet.Current.OutputSpriteDimensions ? 1 : 0), sb);
                    }
                    FormatEndLines(sb);


                    // generate attribute block lines
                    var attributeBlocks = aSprite.GenerateAttributeBlockBytes();
                    // Each attribute block gets its own named section with a declared size of 0,
                    // and its key serves as both the label suffix and the comment; each line's key
                    // is passed as its line number.
                    if (attributeBlocks != null && attributeBlocks.Any())
                    {
                        foreach (var aBlock in attributeBlocks)
                        {
                            sb.Append("\r\n");
                            FormatName(aSprite.Name + aBlock.Key, 0, sb, aBlock.Key);
                            foreach (var lineBytes in aBlock.Value)
                            {
                                FormatLine(lineBytes, lineBytes.Key, sb);
                            }
                            FormatEndLines(sb);
                        }

                    }

                    // end of sprite
                    sb.Append("\r\n\r\n");
                }

                output[categoryGroup.Key] = sb.ToString();
            }


            return output;
        }

     



        /// <summary>
        /// Does nothing by default; a derived formatter can override it to close a block after each
        /// level, the tile table, each sprite and each attribute block.
        /// </summary>
        public virtual void FormatEndLines(StringBuilder sb)
        {
        }
    }
}
