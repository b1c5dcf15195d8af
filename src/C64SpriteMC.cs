using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TELBEVAN
{
	/// <summary>
	/// The C64 multicolour hardware sprite: 12x21 double-width pixels, 3 bytes a row, 2 bits a
	/// pixel with the leftmost pixel in the top bits. The pens follow C64SpriteSet.InkDescription:
	/// pen 2 (screen background) is bit pair 00, i.e. transparent; pen 0 (sprite colour 1, $D025)
	/// is 01; pen 1 (sprite colour 2, $D026) is 11; and 10 is the sprite's own colour
	/// ($D027 + sprite number), which is whichever single pen from 3 to 15 the sprite uses.
	/// </summary>
	[DataContract]
	public class C64SpriteMC : C64Base
	{
		/// <summary>
		/// Starts empty: every pixel is pen 2, so every byte is 0 as on the machine.
		/// </summary>
		public C64SpriteMC() : base(12, 21)
		{
			for (int i = 0; i < Width * Height; i++)
				pixels[i] = 2;
		}

		/// <summary>
		/// The pen drawn with bit pair 10; pen 3 when the sprite uses none of pens 3 to 15.
		/// </summary>
		public byte OwnColourPen
		{
			get { return this[null].Select(px => px.Ink).Where(ink => ink > 2 && ink <= 15).DefaultIfEmpty((byte)3).First(); }
		}

		private static int bitPair(byte pen)
		{
			switch (pen)
			{
				case 0: return 1;
				case 1: return 3;
				case 2: return 0;
				default: return 2;
			}
		}

		public override byte[] GenerateLineScreenBytes(int y)
		{
			// Pixel k of a byte lands in bits 7-6 down to 1-0; pens 0, 1, 2, 5 give 01 11 00 10 = 0x72.
			return Enumerable.Range(0, (Width + 3) / 4)
				.Select(b => (byte)Enumerable.Range(0, 4).Where(k => b * 4 + k < Width).Sum(k => bitPair(GetPixel(b * 4 + k, y)) << (6 - 2 * k)))
				.ToArray();
		}

		/// <summary>
		/// The sprite's own colour, as the palette index the program writes to its colour register.
		/// </summary>
		public override IDictionary<string, IEnumerable<IGrouping<int, byte>>> GenerateAttributeBlockBytes()
		{
			return new ListDictionary<string, IEnumerable<IGrouping<int, byte>>>
				{ ["Colour"] = new[] { SpriteSet.Current.Inks[OwnColourPen] }.GroupBy(b => 0) };
		}

		public override IDictionary<byte, ColourDescription> PenColours { get {
			var dict = new ListDictionary<byte, ColourDescription>();
			for (byte i = 0; i <= 15; ++i)
				dict[i] = new ColourDescription(i == 2 ? Color.Transparent : SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[i]), SpriteSet.Current.InkDescription(i));
			return dict;
		} }

		/// <summary>
		/// Pen 255, the program's transparent pen, is stored as pen 2. Only one pen from 3 to 15
		/// can stay in the sprite: drawing with one recolours every pixel of another to it.
		/// </summary>
		public override void SetPixel(int x, int y, byte pen, [Optional, DefaultParameterValue(false)] ref bool fullRefreshReq)
		{
			if (pen == 255)
				pen = 2;
			bool refresh = false;
			base.SetPixel(x, y, pen, ref refresh);
			if (pen > 2)
			{
				foreach (var px in this[null].Where(p => p.Ink > 2 && p.Ink != pen).ToList())
				{
					refresh = false;
					base.SetPixel(px.Location.X, px.Location.Y, pen, ref refresh);
					fullRefreshReq = true;
				}
			}
		}

		/// <summary>
		/// Scales the picture to the sprite, keeps its fully transparent pixels transparent and
		/// draws the rest in pens 0, 1 and the one pen from 3 to 15 that is nearest to most of
		/// them. With canChangeInks the three most common colours become inks 0, 1 and 3 first.
		/// </summary>
		public override void ImportImage(Bitmap aBMP, ImageImportParameters @params, bool canChangeInks = false)
		{
			aBMP = CreateThumbnail(aBMP, Width, Height, false);
			Func<int, int, Color> getOrig = aBMP.GetPixelNativeFn();
			var opaque = (from y in Enumerable.Range(0, Height) from x in Enumerable.Range(0, Width)
						  where getOrig(x, y).A != 0 select getOrig(x, y)).ToList();

			var palette = SpriteSet.Current.Palette.ToArray();
			if (canChangeInks)
			{
				var mostCommon = opaque.GroupBy(col => Array.IndexOf(palette, findClosestColour(col, palette)))
					.OrderByDescending(gr => gr.Count()).Select(gr => (byte)gr.Key).Take(3).ToList();
				var inkSlots = new byte[] { 0, 1, 3 };
				for (int i = 0; i < mostCommon.Count; i++)
					SpriteSet.Current.Inks[inkSlots[i]] = mostCommon[i];
			}

			// The own colour is the pen from 3 to 15 that most pixels are nearest to.
			var pens = PenColours.Where(kvp => kvp.Key != 2).ToList();
			var penCols = pens.Select(kvp => kvp.Value.Colour).ToArray();
			byte ownPen = opaque.Select(col => pens[Array.IndexOf(penCols, findClosestColour(col, penCols))].Key)
				.Where(pen => pen > 2).GroupBy(pen => pen).OrderByDescending(gr => gr.Count())
				.Select(gr => gr.Key).DefaultIfEmpty((byte)3).First();

			var usePens = new byte[] { 0, 1, ownPen };
			var useCols = usePens.Select(p => PenColours[p].Colour).ToArray();
			Func<int, int, Color> getPix = @params.ApplyToBitmap(aBMP, useCols).GetPixelNativeFn();
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					bool refresh = false;
					byte pen = getOrig(x, y).A == 0 ? (byte)2 : usePens[Array.IndexOf(useCols, findClosestColour(getPix(x, y), useCols))];
					base.SetPixel(x, y, pen, ref refresh);
				}
			}
			++_version;
		}
	}
}
