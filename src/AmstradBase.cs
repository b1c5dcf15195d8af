/*
 * Provides the Amstrad CPC behaviour shared by the sprite types built on SpriteBase. The screen
 * mode in SpriteSet.Current decides how many pens exist, how wide a pixel looks and how pixels
 * pack into bytes. A pen becomes a colour by looking it up in the current Inks table and then in
 * Palette, and PenColours, image import and the byte packer all use that mapping.
 * GenerateLineScreenBytes and MaskTable share the same bit layout per mode, so a mask byte clears
 * exactly the bits of the pixels that a screen byte sets. The static dialog helper creates a
 * sprite of the chosen kind, and ShowEditForm edits an existing one without letting its kind
 * change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

using System.Runtime.Serialization;

namespace TELBEVAN
{
    using TELBEVAN.PlatformProviders;
    
    /// <summary>
    /// Base for the CPC sprite kinds; CPCPlusSprite derives from it and overrides colour lookup,
    /// packing and import.
    /// </summary>
    [DataContract]
    public abstract class AmstradBase : SpriteBase
    {
        public AmstradBase()
        {
        }

        /// <summary>
        /// Width and height arrive as objects and are converted with Conversions.ToInteger before
        /// reaching the SpriteBase constructor, so numeric text works as well as numbers.
        /// </summary>
        public AmstradBase(object aWidth, object aHeight)
            : base(Conversions.ToInteger(aWidth), Conversions.ToInteger(aHeight))
        {
        }

        public override IDictionary<byte, ColourDescription> PenColours 
        {
            get
            {
                // Pen count follows the mode: 4 in Mode1, 2 in Mode2Spectrum, and the default of
                // 16 for Mode0 and any mode not listed.
                byte colourCount = 16;
                switch (SpriteSet.Current.Mode)
                {
                    case EMode.Mode1:
                        colourCount = 4;
                        break;
                    case EMode.Mode2Spectrum:
                        colourCount = 2;
                        break;
                }

                var list = new ListDictionary<byte, ColourDescription>();
                // Keys run from 0 to count minus 1, each pairing the colour from getInkColour with
                // the set's description for that ink, so a subclass that overrides getInkColour
                // changes the colours here too.
                for (byte loopTo = (byte)(colourCount - 1), i = 0; i <= loopTo; i++)
                    list[i] = new ColourDescription(this.getInkColour(i), SpriteSet.Current.InkDescription(i));

                return list;
            }
        }

        public override float PixelAspectRatioWidth
        {
            get
            {
                float colean;
                // Mode0 pixels are shown twice as wide as Mode1 pixels, and every other mode gives
                // half width.
                if (SpriteSet.Current.Mode == EMode.Mode0)
                    colean = 2;
                else if (SpriteSet.Current.Mode == EMode.Mode1)
                    colean = 1;
                else
                    colean = 0.5f;
                return colean;
            }
        }

        public virtual Color getInkColour(byte ink)
        {
            // Two-step lookup: the pen indexes Inks to get a palette position, then
            // ElementAtOrDefault returns the default Color, instead of throwing, when that
            // position is past the end of Palette.
            return SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[ink]);
        }

        /// <summary>
        /// Packs row y into screen bytes, one byte per group of incr pixels (2 in Mode0, 4 in
        /// Mode1, 8 otherwise), giving Width divided by incr, rounded up. For example, a 10-pixel
        /// Mode1 row gives j = 0, 4, 8 and three bytes, and the last byte holds pixels 8 and 9 with
        /// its two unused slots left as pen 0.
        /// </summary>
        public override byte[] GenerateLineScreenBytes(int y)
        {
            var mode = SpriteSet.Current.Mode;
            var bytesOut = new List<byte>();
            int wMinusOne = this.Width - 1;
            int incr = 8;
            if (mode== EMode.Mode1)           
                incr = 4;
            
            if (mode == EMode.Mode0)
                incr = 2;
            
            // The step i is always positive, so only the j <= wMinusOne branch of the condition is
            // used.
            for (int i = incr, j = 0; i >= 0 ? j <= wMinusOne : j >= wMinusOne; j += i)
            {
                var nib = new byte[8];
                int upTo;
                if(mode == EMode.Mode1)
                    upTo= 3;
                else if(mode == EMode.Mode0)
                    upTo= 1;
                else
                    upTo= 7;

                for (int k = 0, loopTo = upTo; k <= loopTo; k++)
                {
                    // Columns past the right edge are skipped, so a partial last group reads no
                    // pixel outside the sprite and its slots stay 0.
                    if (checked(k + j) <= this.Width - 1)
                    {
                        nib[k] = this.GetPixel(j + k, y);
                        // A stored 255 is packed as pen 0.
                        if (nib[k] == 255)
                            nib[k] = 0;
                    }
                }

                byte b = 0;
                if (mode == EMode.Mode0)
                {
                    // Mode0 spreads each pixel's four bits over alternate byte bits: the left
                    // pixel's bits 0,1,2,3 go to byte bits 7,3,5,1 and the right pixel's to
                    // 6,2,4,0. For example, pens 1 and 2 give 128 + 4 = 132.
                    b += (byte)((nib[0] & 1) * 128);
                    b += (byte)((nib[0] & 2) * 4);
                    b += (byte)((nib[0] & 4) * 8);
                    b += (byte)((nib[0] & 8) / 4);
                    b += (byte)((nib[1] & 1) * 64);
                    b += (byte)((nib[1] & 2) * 2);
                    b += (byte)((nib[1] & 4) * 4);
                    b += (byte)((nib[1] & 8) / 8);
                }
                else if (mode == EMode.Mode1)
                {
                    // Mode1 keeps two bits per pixel: bit 0 of pixel n goes to byte bit 7-n and
                    // its bit 1 to byte bit 3-n, so pens 3,0,0,1 give 128 + 8 + 16 = 152.
                    b += (byte)((nib[0] & 1) * 128);
                    b += (byte)((nib[0] & 2) * 4);
                    b += (byte)((nib[1] & 1) * 64);
                    b += (byte)((nib[1] & 2) * 2);
                    b += (byte)((nib[2] & 1) * 32);
                    b += (byte)((nib[2] & 2) * 1);
                    b += (byte)((nib[3] & 1) * 16);
                    b += (byte)((nib[3] & 2) / 2);
                }
                else if (mode == EMode.Mode2Spectrum)
                {
                    // One bit per pixel: any non-zero pen sets bit 7 minus its slot, with the
                    // leftmost pixel in the high bit.
                    short loopTo1 = 7;
                    for (short bits = 0; bits <= loopTo1; bits++)
                    {
                        {
                            if (nib[bits] > 0)
                                b = (byte)Math.Round(b + Math.Pow(2.0, 7 - bits));
                        }
                    }
                }
                bytesOut.Add(b);
            }
            return bytesOut.ToArray();
        }

        /// <summary>
        /// Shows the new-sprite form with a unique name filled in, and returns the created sprite,
        /// or null when the dialog is not confirmed.
        /// </summary>
        public static AmstradBase ShowNewSpriteDialog()
        {
            var f = new NewAmstradSpriteFrm();
            f.CtrlSpriteProperties1.txtName.Text = SpriteSet.Current.NextUniqueSpriteName();
            if (f.ShowDialog() == DialogResult.OK)
            {
                SpriteBase spr = null;
                // The kind comes from the radio buttons. A loading screen takes the current mode.
                // A Plus sprite keeps its 16 by 16 constructor size and reads only the aspect from
                // the dropdown's Tag. Only the plain CPCSprite uses the typed width and height.
                if (f.radLoadingScreen.Checked)
                    spr = new CPCLoadingScreen(SpriteSet.Current.Mode);
                else if (f.radPlusSprite.Checked)
                {
                    spr = new CPCPlusSprite
                    {
                        AspectPlus = Conversions.ToSingle(f.ddAspectPlus.Tag)
                    };
                }
                else
                {
                    spr = new CPCSprite(Conversions.ToInteger(f.CtrlSpriteProperties1.txtWidth.Text), Conversions.ToInteger(f.CtrlSpriteProperties1.txtHeight.Text))
                    {
                        UseInLevelDesigner = f.CtrlSpriteProperties1.chkIncludeInLevels.Checked
                    };
                    ((CPCSprite)spr).MaskDataInline = f.radMaskSeparate.Checked;
                }

                // These settings are applied to every kind after construction.
                spr.Name = f.CtrlSpriteProperties1.txtName.Text;
                spr.GenerateHorizontalMirror = f.CtrlSpriteProperties1.radHorizMirror.Checked;
                spr.GenerateVerticalMirror = f.CtrlSpriteProperties1.radVertMirror.Checked;
                spr.Align256 = f.chkAlign256.Checked;

                // The cast expects each kind created above to derive from AmstradBase.
                return (AmstradBase)spr;
            }

            return null;
        }

        /// <summary>
        /// Reuses the creation form for editing. The kind radios are disabled so the type cannot
        /// change, masking is offered only to CPCSprite, and Plus sprites and loading screens keep
        /// a fixed size.
        /// </summary>
        public override DialogResult ShowEditForm()
        {
            var frm = new NewAmstradSpriteFrm();
            frm.CtrlSpriteProperties1.PopulateFromSprite(this);
            frm.CtrlSpriteProperties1.chkIncludeInLevels.Enabled = true;
            frm.CtrlSpriteProperties1.chkIncludeInLevels.Checked = this.UseInLevelDesigner;
            frm.radLoadingScreen.Enabled = false;
            frm.radSprite.Enabled = false;
            frm.radPlusSprite.Enabled = false;
            frm.chkAlign256.Checked = Align256;
            frm.radMaskSeparate.Checked = (this as CPCSprite)?.MaskDataInline ?? false;
            frm.grpMasking.Enabled = this is CPCSprite;

            if (this is CPCPlusSprite || this is CPCLoadingScreen)
            {
                frm.CtrlSpriteProperties1.txtHeight.Enabled = false;
                frm.CtrlSpriteProperties1.txtWidth.Enabled = false;
            }

            if (this is CPCPlusSprite)
            {
                frm.ddAspectPlus.Visible = true;
                frm.SetAspectSelection(((CPCPlusSprite)this).AspectPlus);
            }

            // Nothing changes until the user confirms. If the new size is smaller in either
            // dimension, the user must also answer Yes to the truncation prompt; No or Cancel
            // there returns Cancel and leaves the sprite untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                int w = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtWidth.Text);
                int h = Conversions.ToInteger(frm.CtrlSpriteProperties1.txtHeight.Text);

                if ((w < Width || h < Height) && MessageBox.Show("Sprite will be truncated, OK to proceed?", "TELBEVAN", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    return DialogResult.Cancel;

                // Resize runs only when a dimension actually changes, before the other properties
                // are copied back.
                if (Width != w || Height != h)
                    Resize(w, h);

                UseInLevelDesigner = frm.CtrlSpriteProperties1.chkIncludeInLevels.Checked;
                Name = frm.CtrlSpriteProperties1.txtName.Text;
                GenerateHorizontalMirror = frm.CtrlSpriteProperties1.radHorizMirror.Checked;
                GenerateVerticalMirror = frm.CtrlSpriteProperties1.radVertMirror.Checked;
                Align256 = frm.chkAlign256.Checked;
                if (this is CPCSprite)
                    ((CPCSprite)this).MaskDataInline = frm.radMaskSeparate.Checked;

                if (this is CPCPlusSprite) 
                    ((CPCPlusSprite)this).AspectPlus = Conversions.ToSingle(frm.ddAspectPlus.Tag);

                return DialogResult.OK;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Scales the bitmap to the sprite's size, can reassign the inks to the image's most common
        /// palette colours, and then sets every pixel to a pen.
        /// </summary>
        public override void ImportImage(Bitmap aBMP, ImageImportParameters @params, bool canChangeInks = false)
        {
            aBMP = SpriteBase.CreateThumbnail(aBMP, this.Width, this.Height, false);
            if (canChangeInks)
            {
                Color[] l1 = Extensions.ColorTableMostCommonFirst(aBMP, SpriteSet.Current.Palette.ToArray(), true);
                // At most 16 inks are reassigned, starting with the image's most common colour.
                // Each is stored as that colour's position in Palette, found by comparing ARGB
                // values.
                for (int i = System.Math.Min(15, l1.Count() - 1), j = 0; j <= i; j++)
                {
                    int argb = l1[j].ToArgb();
                    int pos = Extensions.IndexOf(SpriteSet.Current.Palette.Select(col => col.ToArgb()), argb);
                    SpriteSet.Current.Inks[j] = (byte)pos;
                }
            }

            // Pens that share a colour are first reduced to one by Distinct, because ToDictionary
            // would throw on a duplicate ARGB key.
            System.Collections.Generic.Dictionary<int, byte> lookup = Extensions.Distinct(PenColours, kvp => kvp.Value.Colour.ToArgb()).ToDictionary(kvp => kvp.Value.Colour.ToArgb(), kvp => kvp.Key);

            // Transparent is left out, so the nearest-colour search never maps a pixel to a
            // transparent pen.
            System.Drawing.Color[] inksWithoutTrans = PenColours.Select(kvp => kvp.Value.Colour).Where(col => col != Color.Transparent).ToArray();

            aBMP = @params.ApplyToBitmap(aBMP, inksWithoutTrans);
            System.Func<int, int, Color> fn = Extensions.GetPixelNativeFn(aBMP);
            // Rows run in parallel, and each iteration writes only its own row y.
            System.Threading.Tasks.Parallel.For(0, this.Height, y =>
            {
                for (int x = 0, loopTo = this.Width - 1; x <= loopTo; x++)
                {
                    Color col = fn(x, y);
                    int argb = col.ToArgb();
                    // An exact ARGB match takes its pen straight from the lookup; any other colour
                    // goes to the nearest non-transparent pen colour.
                    if (lookup.ContainsKey(argb))
                    {
                        bool changed = false;
                        SetPixel(x, y, lookup[argb], ref changed);
                    }
                    else
                    {
                        Color nearest = SpriteBase.findClosestColour(col, inksWithoutTrans);
                        // Turns the nearest colour back into a pen by scanning inks 0 to 15 for
                        // the first whose palette colour equals it. With the base getInkColour,
                        // that first match is at or below the pen that supplied the colour, so it
                        // stays within the mode's pen count.
                        for (byte i = 0; i <= 15; i++)
                        {
                            if (SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[i]) == nearest)
                            {
                                bool changed = false;
                                this.SetPixel(x, y, i, ref changed);
                                break;
                            }
                        } ;
                    }
                }
            });
            // _version is incremented once, after all rows are written.
            _version++;
        }

        /// <summary>
        /// Builds a 256-entry table, indexed by a packed screen byte, of AND masks that keep only
        /// the bits of that byte's pen-0 pixels, using the same bit groups as
        /// GenerateLineScreenBytes.
        /// </summary>
        internal static byte[] MaskTable(EMode mode)
        {
            int i;
            var b = new List<byte>();

            int loopTo = 255;
            for (i = 0; i <= loopTo; i++)
            {
                int col = 255;
                // Mode0 groups are 0b10101010 (left pixel) and 0b01010101 (right pixel). A group
                // is subtracted from the starting 255 when any of its bits is set, so byte 0x80
                // gives mask 0x55.
                if (mode == EMode.Mode0)
                {
                    if ((i & 0b10101010) > 0)
                        col -= 0b10101010;
                    if ((i & 0b01010101) > 0)
                        col = col - 0b01010101;
                }
                else if (mode == EMode.Mode1)
                {
                    // Mode1 has one group per pixel, so byte 0x80 gives 255 - 136 = 119. The
                    // second test's constant, written 0b1000100, has the same value, 68, as
                    // 0b01000100.
                    if ((i & 0b10001000) > 0)
                    {
                        col = col - 0b10001000;
                    }
                    if ((i & 0b1000100) > 0)
                    {
                        col = col - 0b01000100;
                    }
                    if ((i & 0b00100010) > 0)
                    {
                        col = col - 0b00100010;
                    }
                    if ((i & 0b00010001) > 0)
                    {
                        col = col - 0b00010001;
                    }
                }
                // Any other mode leaves every entry at 255.
                b.Add((byte)(col));
            }

            return b.ToArray();
        }
    }
}
