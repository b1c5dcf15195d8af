#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

#endregion

namespace TELBEVAN
{
    /// <summary>
    /// Sprite whose pixel rows can carry mask data, inline with the pixel bytes or left out.
    /// </summary>
    [DataContract]
    public class SpectrumSprite : SpectrumBase
    {
        bool _MaskDataInline;
        [DataMember]
        public bool MaskDataInline
        {
            get { return _MaskDataInline; }
            set { _MaskDataInline = value; }
        }

        public SpectrumSprite() : base(16, 16)
        {
            MaskDataInline = false;
        }

        public SpectrumSprite(object aWidth, object aHeight) : base(Convert.ToInt32(aWidth), Convert.ToInt32(aHeight))
        {
            MaskDataInline = false;
        }

        public override IDictionary<byte, ColourDescription> PenColours
        {
            get
            {
                var _pc = new ListDictionary<byte, ColourDescription>();
                // Pen 255 is the mask ink. It is offered only when mask data is inlined, so it
                // never shows in the pen list otherwise.
                if (MaskDataInline)
                    _pc[255] = new ColourDescription(Color.Transparent, "Transparent");
                // Pens 0 to 15 take palette entries by index. ElementAtOrDefault yields a default
                // colour when the palette has fewer than 16 entries.
                for (int i = 0; i <= 15; i++)
                    _pc[(byte) i] = new ColourDescription(SpriteSet.Current.Palette.ElementAtOrDefault(i), SpriteSet.Current.InkDescription((byte) i));
                return _pc;
            }
        }

        public override byte[] GenerateLineScreenBytes(int y)
        {
            // get all the pixels for the current row
            var currentRow = this[null].Where((PixelPoint px) => px.Location.Y == y);

            // group each 8-pixel horizontal block of pixel data into a set of bytes
            var currentByteRow = currentRow.OrderBy((PixelPoint px) => px.Location.X).Partition(8).Select((IGrouping<int, PixelPoint> aBlock) =>
            {
                // aBlock is one block of 8 pixels
                // determine the colour byte to be used
                // we need to know which single colour should be used, so get all possible colours for this block (excluding MASK colours) or use black if none
                var _c = this[new Point(aBlock.First().Location.X, y)];
                // Mask pixels (ink 255) are left out when picking the block colour. A block of
                // only mask pixels falls back to colour 0.
                var _ca = _c.Select((px) => px.Ink).Where((b) => b != 255).DefaultIfEmpty((byte) 0);
                // The cell's foreground pen, the ink of its attribute byte: the higher of two pens.
                // A lone pen is the cell's paper, so none of its pixels sets a bit.
                byte colourByte = _c.Any((px) => px.Ink != 255) ? attributesForBlock(aBlock.First().Location.X, y).Foreground : _ca.Max();

                // next, we have to generate the pixel bytes themselves. 1 bit per pixel. Currently maintaining lots of recalculation of information we already have access to
                return new { aBlock, colourByte };
            }).Select(a =>
            {
                // Bit 7 is the leftmost pixel, so pixel i adds 2^(7-i). Example: only pixels 0 and
                // 7 matching gives 128+1=129. Pixels in any other ink become 0 bits.
                byte b = (byte) Math.Round(a.aBlock.Select((px, i) => (px.Ink == a.colourByte) ? Math.Pow(2d, 7 - i) : 0d).Sum());

                // The mask byte uses the same bit order, with a bit set wherever the ink is 255.
                byte maskBytes = (byte) Math.Round(a.aBlock.Select((px, i) => (px.Ink == 255) ? Math.Pow(2d, 7 - i) : 0d).Sum());

                // create a block of two bytes
                return new { pixelByte = b, maskByte = maskBytes };
            });

            // Inline layout emits the pixel byte and then the mask byte for each block, so a
            // 16-pixel row gives 4 bytes instead of 2.
            if (MaskDataInline)
                return currentByteRow.SelectMany((b) => new byte[] {b.pixelByte, b.maskByte}).ToArray();
            else
                return currentByteRow.Select((b)=>b.pixelByte).ToArray();

        }



    }

}
