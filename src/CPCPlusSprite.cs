/*
 * Implements a CPC Plus hardware sprite whose pens are looked up in the 12-bit PlusInks values of
 * AmstradSpriteSet.Current rather than in the palette. Pen 0 is listed as transparent. Each pixel
 * packs into its own byte or, when Compressed, two pixels share a byte. Import maps each scaled
 * pixel to the nearest Plus ink, and two static helpers convert between the 12-bit value and a
 * Color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Runtime.Serialization;

namespace TELBEVAN
{
    using PlatformProviders;
    
    [DataContract]
    public class CPCPlusSprite : AmstradBase
    {
        private bool _Compressed;
        private float _AspectPlus;

        [DataMember]
        public bool Compressed
        {
            get { return _Compressed; }
            set { _Compressed = value; }
        }

        [DataMember]
        public float AspectPlus
        {
            get { return _AspectPlus; }
            set { _AspectPlus = value; }
        }


        /// <summary>
        /// Defaults are uncompressed, aspect 1, and a 16 by 16 size set after the base constructor
        /// runs.
        /// </summary>
        public CPCPlusSprite()
        {
            Compressed = false;
            AspectPlus = 1f;
            Width = 16;
            Height = 16;
        }

        public override string Category
        {
            get { return "Hardware Sprites"; }
        }
        public override float PixelAspectRatioWidth
        {
            // The aspect comes from the sprite's own setting rather than from the screen mode.
            get { return AspectPlus; }
        }

        public override Color getInkColour(byte ink)
        {
            return PlusColourToColour(TELBEVAN.PlatformProviders.AmstradSpriteSet.Current.PlusInks[ink]);
        }

        public override byte[] GenerateLineScreenBytes(int y)
        {
            var bytesOut = new List<byte>();
            int wMinusOne = this.Width - 1;
            int incr = 1;
            // Compressed puts pixel j in the high nibble and pixel j+1 in the low nibble, so pens
            // 3 and 5 give 0x35; otherwise each pixel gets one byte.
            if (this.Compressed)
                incr = 2;
            
            for (int i = incr, j = 0; i >= 0 ? j <= wMinusOne : j >= wMinusOne; j += i)
            {
                var b = this.GetPixel(j, y);
                if (this.Compressed)
                {
                    b *= 16;
                    b += this.GetPixel(j + 1, y);
                }
                bytesOut.Add(b);
            }
            return bytesOut.ToArray();
        }

        public override IDictionary<byte, ColourDescription> PenColours
        {
            get
            {
                // Pen count still follows the current mode through the base property; only entry 0
                // is replaced by Transparent.
                var bbase = base.PenColours;
                bbase[0] = new ColourDescription(Color.Transparent, "Transparent");
                return bbase;
            }
        }

        public override void ImportImage(Bitmap aBMP, ImageImportParameters @params, bool canChangeInks = false)
        {
            var img = SpriteBase.CreateThumbnail(aBMP, this.Width, this.Height, false);

            var l = new List<Color>();
            for (int i = SpriteSet.Current.Inks.Length - 1, j = 0; j <= i; j++)
                l.Add(PlusColourToColour(TELBEVAN.PlatformProviders.AmstradSpriteSet.Current.PlusInks[j]));

            for (int loopTo1 = Height - 1, y = 0; y <= loopTo1; y++)
            {
                for (int loopTo = Width - 1, x = 0; x <= loopTo; x++)
                {
                    Color nearest = SpriteBase.findClosestColour(img.GetPixel(x, y), l.ToArray());
                    for (int i = 0; i <= 15; i++)
                    {
                        if (PlusColourToColour(TELBEVAN.PlatformProviders.AmstradSpriteSet.Current.PlusInks[i]) == nearest)
                        {
                            bool changed = false;
                            SetPixel(x, y, (byte)i, ref changed);
                            break;
                        }
                    }
                }
            }
            _version++;
        }

        /// <summary>
        /// In the 12-bit value, green is in bits 8-11, red in bits 4-7 and blue in bits 0-3, and
        /// each nibble is multiplied by 17 to span 0-255. For example, 0x123 gives R 34, G 17, B
        /// 51.
        /// </summary>
        public static Color PlusColourToColour(ushort aPlusColour)
        {
            return Color.FromArgb((int)Math.Round((aPlusColour & 240) / 16d * 17.0), (int)Math.Round((aPlusColour & 3840) / 256d * 17.0), (aPlusColour & 15) * 17);
        }

        public static ushort ColourToPlusColour(Color aColour)
        {
            // Inverts PlusColourToColour by integer division by 17, so channels round down: 100
            // becomes nibble 5 and reads back as 85. The locals named blue and green hold the G
            // and B nibbles respectively.
            var red = aColour.R / 17 * 16;
            var blue = aColour.G / 17 * 256;
            var green = aColour.B / 17;
            return (ushort)(red + blue + green);
        }
    }
}
