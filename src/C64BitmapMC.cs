using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace TELBEVAN
{
	/// <summary>
	/// Describes a C64 MultiColour Bitmap Sprite.
	/// </summary>
	[DataContract]
	public class C64BitmapMC : C64Base
	{
		public C64BitmapMC() : base(12, 21) { }
		public C64BitmapMC(int wid, int high) : base(wid, high) {
			if (wid / 4 != (wid / 4.0d))
				throw new ArgumentException("Width must be a multiple of 4");
		}
		public override string Category {
			get { return "Bitmaps"; }
		}
		protected override Size? AttributeBlockSize => new Size(4, 8);

		// Return the inks used in the block, with 2 first and the rest in descending order, followed by every ink not already listed
		private IEnumerable<byte> blockInksInAttrOrder(int pixelX, int pixelY) {
			IEnumerable<PixelPoint> block = this[new Point(pixelX, pixelY)];
			// Ink 2 is added so it is always present, and OrderBy(b => b != 2) sorts it first
			// because false sorts before true. The other inks of the block follow in descending
			// order, so a block holding inks 0, 5 and 9 gives 2, 9, 5, 0.
			var ordered = block.Select(px => px.Ink).Concat(new byte[] {2}).Distinct().OrderBy(b => b != 2).ThenByDescending(b => b);
			// Range(0,15) yields 0 to 14 only, so ink 15 is appended only when the block itself
			// uses it.
			var dat = ordered.Concat( Enumerable.Range(0,15).Select(i => (byte)i).Except(ordered) );
			return dat;
		}
		// Finds the attributes (Ink to Map) for a specific attribute block
		// An array that can be searched by ink, returning its colour map
		protected IDictionary<byte, byte> attributesForBlock(int pixelX, int pixelY) {
			IEnumerable<byte> inksinorder = blockInksInAttrOrder(pixelX, pixelY);
			// Index 0 (ink 2) maps to 0, the next three map to 1, 2 and 3, and every later ink is
			// capped at 3. A block with more than four inks therefore shares map value 3 among its
			// extras.
			return inksinorder.ToDictionary(ink => ink, ink => (byte)Math.Min(3,inksinorder.IndexOf(ink)));	// Position in the attribute order, capped at 3
		}
		/// <summary>
		/// Generates the bytes for a specific line of this BitmapMC Sprite. Each byte is 4 pixels
		/// </summary>
		/// <param name="y">The pixel row</param>
		/// <returns>An array with each byte describing 4 pixels</returns>
		public override byte[] GenerateLineScreenBytes(int y) {
			// Each group of four pixels is reversed so the leftmost pixel gets i = 3 and lands in
			// the top two bits. For example, map values 1, 2, 3, 0 from left to right give 64 + 32
			// + 12 + 0 = 108.
			return this[null].Where(px => px.Location.Y == y).OrderBy(px => px.Location.X).Partition(4).Select(
					aBlock => (byte)Math.Round( Convert.ToDouble(aBlock.Reverse().Select((px,i) => attributesForBlock(px.Location.X,px.Location.Y)[px.Ink] * Math.Pow(2, i*2)).Sum()) )
				).ToArray();
		}
		/// <summary>
		/// Generate the bytes that describe the colour map and the screen map for attribute blocks of AttributeBlockSize in this C64BitmapMC
		/// </summary>
		/// <returns>A dictionary with "ColourMap" and "ScreenMap", each holding the bytes of every block grouped by block row</returns>
		public override IDictionary<string, IEnumerable<IGrouping<int, byte>>> GenerateAttributeBlockBytes() {
			var asz = AttributeBlockSize.Value;
			// Ceiling keeps a partial block at the right or bottom edge. A width of 12 and height
			// of 21 give 3 blocks across and 3 blocks down.
			var atts = Enumerable.Range(0, (int)Math.Round(Math.Ceiling(Height / (double)asz.Height) )) // No. blocks down
						.SelectMany(y => Enumerable.Range(0, (int)Math.Round(Math.Ceiling(Width / (double)asz.Width) )),
							(y, x) => new {x, y, pixelX = x * asz.Width}	// Three properties
						).Select(a => new { bkr = a, pixelY = a.y * asz.Height })
						// The inks of each block in attribute order
						.Select(a => new {a.bkr, attInks = blockInksInAttrOrder(a.bkr.pixelX, a.pixelY)})
						.Select(a => new
							{ colourMapNibble = SpriteSet.Current.Inks[a.attInks.ElementAtOrDefault(3)],
							  screenMapHigh = SpriteSet.Current.Inks[a.attInks.ElementAtOrDefault(1)],
							  screenMapLow = SpriteSet.Current.Inks[a.attInks.ElementAtOrDefault(2)],
							  a.bkr.y }							// Row it's on, used for grouping later
						);
			// Group by y (for the sake of the attributes), then by the byte value
			// The screen map byte is composed of the high and low nibbles
			var both = atts.GroupBy(att => att.y, att => (byte)(att.screenMapHigh * 16 + att.screenMapLow));
			return new ListDictionary<string, IEnumerable<IGrouping<int, byte>>>
				{ ["ColourMap"] = atts.GroupBy(att => att.y, att => att.colourMapNibble), ["ScreenMap"] = both };
		}
		// The inks that can be changed here - a dictionary of ink index, and colour description
		public override IDictionary<byte, ColourDescription> PenColours { get {
			var dict = new ListDictionary<byte, ColourDescription>();
			for (byte i=0; i <= 15; ++i) { dict[i] = new ColourDescription(getInkColour(i), SpriteSet.Current.InkDescription(i)); }
			return dict;
		} }
		public virtual Color getInkColour(byte ink) => SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[ink]);
		
		/// <summary>
		/// Imports an image for this BitmapMC sprite, scaling the image to the sprite's size and reducing each attribute block
		/// of 4x8 pixels to no more than 4 colours.
		/// </summary>
		/// <param name="aBMP">A System.Drawing.Bitmap that has been imported or dragged and dropped.</param>
		/// <param name="params">The parameters used to reduce the colours of each block.</param>
		/// <param name="canChangeInks">True if the inks may be reordered so that they follow the colours most common in the image</param>
		public override void ImportImage(Bitmap aBMP, ImageImportParameters @params, bool canChangeInks=false) {
			aBMP = CreateThumbnail(aBMP, Width, Height, false);		// Stretch it to this multicolour sprite's size. Note that AttributeBlockSize is NOT used here

			if (canChangeInks) {
				// Reording the inks in the colour map so that the most abundant becomes ink 2
				Color[] colorTable = aBMP.ColorTableMostCommonFirst(SpriteSet.Current.Palette.ToArray(), true);
				byte tmp = SpriteSet.Current.Inks[2];
				// A most common colour that no pen shows gives pen 0, so inks 0 and 2 swap, and the
				// loop below puts that colour in ink 2.
				byte mostCommonInk = PenColours.Where(kvp => kvp.Value.Colour.ToArgb() == colorTable.First().ToArgb()).Select(kvp => kvp.Key).FirstOrDefault();
				SpriteSet.Current.Inks[2] = SpriteSet.Current.Inks[mostCommonInk];
				SpriteSet.Current.Inks[mostCommonInk] = tmp;
				// This loop sets the inks in order of colour frequency, keeping the most common in
				// ink 2 as the swap just made; the third most common takes ink 0. Only min(16,
				// number of colours) entries change.
				for (int i=0; i <= System.Math.Min(15,colorTable.Count()-1); ++i) { SpriteSet.Current.Inks[i == 0 ? 2 : i == 2 ? 0 : i] = (byte)SpriteSet.Current.Palette.Select(col => col.ToArgb()).IndexOf(colorTable[i].ToArgb()); }
			}

			// Break the image into blocks of AttributeBlockSize
			var curBMP = aBMP.BreakIntoBlocks(AttributeBlockSize.Value);
			// Any pen colour equal to Transparent is excluded from the choice of colours for a
			// block.
			var cols = PenColours.Select(kvp => kvp.Value.Colour).Where(col => col != System.Drawing.Color.Transparent).ToArray();
			// Distinct keeps one pen per colour, so two pens sharing a colour both resolve to the
			// first one listed.
			var col2Int = PenColours.Distinct(kvp => kvp.Value.Colour.ToArgb()).ToDictionary(kvp => kvp.Value.Colour.ToArgb(),kvp => kvp.Key);	// A dictionary of the pen colours, keyed by colour, giving the pen
			// We have blocks, now transform them so that they fit into the attributes.
			// Essentialy rounding off the image
			Parallel.For(0, curBMP.GetLength(0), xBlock => {
				for (int j = 0; j <= curBMP.GetLength(1)-1; ++j) {
					var curBMPBlock = curBMP[xBlock, j];
					// Pen 2 first, then the most common of the other colours, up to four in all
					var useCols = new[] {PenColours[2].Colour}.Concat(Extensions.ColorTableMostCommonFirst(curBMPBlock, cols, false).Except(new [] {PenColours[2].Colour})).Take(4).ToArray();
					curBMPBlock = @params.ApplyToBitmap(curBMPBlock, useCols);
					Func<int,int, Color> getPix = curBMPBlock.GetPixelNativeFn();
					// Transform each pixel to the nearest colour in our palette
					for (int dy = 0; dy <= AttributeBlockSize.Value.Height-1; ++dy) {
						for (int dx = 0; dx <= AttributeBlockSize.Value.Width-1; ++dx) {
							// The pixel exactly matches a pen colour
							var getCurPix = getPix(dx,dy);
							var argb = getCurPix.ToArgb();
							if (col2Int.ContainsKey(argb))
								setBasePixel(xBlock * AttributeBlockSize.Value.Width + dx, j * AttributeBlockSize.Value.Height + dy, col2Int[argb]);
							else {
								var closestColour = SpriteBase.findClosestColour(getCurPix, useCols);
								// Find the pen with the closest colour
								for (int p =0; p <= 15; ++p) {
									// Found it
									if (SpriteSet.Current.Palette.ElementAtOrDefault(SpriteSet.Current.Inks[p]) == closestColour) {
										setBasePixel(xBlock * AttributeBlockSize.Value.Width + dx, j * AttributeBlockSize.Value.Height + dy, (byte)p);
										break;
									}
								}
							}
						}// Next dx
					}// Next dy
				}// Next j
			});
			// The version is bumped so anything caching on _version sees the import.
			++_version;
		}

		public override void SetPixel(int x, int y, byte pen, [Optional, DefaultParameterValue(false)] ref bool fullRefreshReq) {
			bool refresh = false;
			base.SetPixel(x, y, pen, ref refresh);
			// The new pen is written first, so the grouping below already sees it in the block.
			if (pen != 2) {	// Ink clash only applies to the other three pens
				// Only two other pens besides pen 2 may stay in the block; the rest are recoloured to this pen
				var samecoloured = this[new Point(x,y)].GroupBy(pix => pix.Ink).Where(gr => gr.Key != 2 && gr.Key != pen).OrderByDescending(gr => _usedPensHistory.IndexOf(gr.Key));
				if (samecoloured.Count() > 2) {
					foreach (var px in samecoloured.Skip(2).SelectMany(gr => gr)) {
						// Each call gets a fresh flag. The caller is told to do a full refresh
						// whenever any other pixel was recoloured.
						refresh = false;
						base.SetPixel(px.Location.X, px.Location.Y, pen, ref refresh);
						fullRefreshReq = true;
					}
				}
			}
		}

		// Sets a pixel without the ink clash handling of SetPixel
		private void setBasePixel(int x, int y, byte pen) {
			bool fullRefreshReq = false;
			base.SetPixel(x, y, pen, ref fullRefreshReq);
		}
	}
}
