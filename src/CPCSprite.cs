using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace TELBEVAN
{
    /// <summary>
    /// Software sprite in the pens of the set's screen mode. Without inline mask data, pen 0 is
    /// the transparent colour (the mask table is indexed by sprite byte). With inline mask data,
    /// pen 255 is the transparent "colour" and pen 0 draws as an ordinary solid ink.
    /// </summary>
    [DataContract]
    public class CPCSprite : AmstradBase
    {
        private bool _MaskDataInline;

        [DataMember]
        public bool MaskDataInline
        {
            get { return _MaskDataInline; }
            set { _MaskDataInline = value; }
        }

        public CPCSprite(int width, int height) : base(width, height)
        {
            MaskDataInline = false;
        }

        public override IDictionary<byte, ColourDescription> PenColours
        {
            get
            {
                var pens = base.PenColours;
                // Pen 255 is offered only with inline mask data, the only layout that can tell it
                // apart from pen 0.
                if (MaskDataInline)
                    pens[255] = new ColourDescription(Color.Transparent, "Transparent");
                return pens;
            }
        }

        /// <summary>
        /// With inline mask data each screen byte is preceded by its mask byte, so a row of n
        /// screen bytes gives 2n bytes: mask, sprite, mask, sprite...
        /// </summary>
        public override byte[] GenerateLineScreenBytes(int y)
        {
            var spriteBytes = base.GenerateLineScreenBytes(y);
            if (!MaskDataInline)
                return spriteBytes;

            var maskBytes = GenerateLineMaskBytes(y);
            return spriteBytes.SelectMany((b, i) => new byte[] { maskBytes[i], b }).ToArray();
        }

        /// <summary>
        /// One AND mask per screen byte of row y: the bits of a pixel stay set (the screen shows
        /// through) where the pixel is pen 255 or lies past the sprite's width, and are cleared
        /// under every other pen. For example in Mode 0 a byte whose left pixel is pen 255 and
        /// right pixel pen 0 gives 0xAA.
        /// </summary>
        public byte[] GenerateLineMaskBytes(int y)
        {
            var mode = SpriteSet.Current.Mode;
            // Pixels per byte, and the bits of the leftmost pixel; pixel k uses those bits
            // shifted right by k (Mode 0: 0xAA and 0x55, Mode 1: 0x88 to 0x11, Mode 2: one bit).
            int perByte = mode == EMode.Mode0 ? 2 : (mode == EMode.Mode1 ? 4 : 8);
            int firstPixelBits = mode == EMode.Mode0 ? 0xAA : (mode == EMode.Mode1 ? 0x88 : 0x80);

            var masks = new byte[(Width + perByte - 1) / perByte];
            for (int i = 0; i < masks.Length; i++)
            {
                int mask = 0xFF;
                for (int k = 0; k < perByte && i * perByte + k < Width; k++)
                {
                    if (GetPixel(i * perByte + k, y) != 255)
                        mask &= ~(firstPixelBits >> k);
                }
                masks[i] = (byte)mask;
            }
            return masks;
        }
    }
}
