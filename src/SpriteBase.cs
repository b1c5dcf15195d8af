/*
 * Keeps a sprite as a flat array of pen numbers, one byte per pixel, and builds editing, undo and
 * redo, image rendering, rotation and colour matching on top of it. Subclasses supply the palette,
 * image import, screen-byte generation and an optional attribute block size, and may override
 * SetPixel to add rules of their own. Whole-sprite edits such as the flips, scrolls and Clear call
 * CreateUndoPoint before they change anything, so that Undo can swap the snapshot back in. Pixel
 * writes bump _version, record the pen in the used-pens history and raise SpriteChanged when the
 * point lies inside the sprite.
 */
using System;
using Microsoft.VisualBasic;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;

using System.Xml.Linq;
using System.Xml.Serialization;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace TELBEVAN
{
	[DataContract]
	public abstract class SpriteBase : BaseTELBEVANObject
	{
		[DataMember]
		public bool Align256 = false;

		[DataMember]
		public bool GenerateVerticalMirror = false;

		[DataMember]
		public bool GenerateHorizontalMirror = false;

		/// <summary>
		/// Undo snapshots, with the most recent last; CreateUndoPoint caps the list at 100 and
		/// drops the oldest first.
		/// </summary>
		private List<byte[]> _undoPixels = new List<byte[]>();
		/// <summary>
		/// Redo snapshots, with the next one to redo at index 0. Undo inserts at the front and Redo
		/// takes from the front, so a run of undos is redone in reverse order.
		/// </summary>
		private List<byte[]> _redoPixels = new List<byte[]>();

		/// <summary>
		/// Row-major layout: pixel (x, y) sits at x + y * Width, so in a 4-wide sprite (1, 2) is
		/// index 9. The sized constructor allocates Width * Height + 1 bytes.
		/// </summary>
		[DataMember]
		protected byte[] pixels = new byte[16001];

		[DataMember]
		public int Width;

		[DataMember]
		public int Height;

		[DataMember]
		public Guid _guid = Guid.NewGuid();

		/// <summary>
		/// Pens in order of last use, most recent last. It is not a data member, so the getter
		/// below creates it on first use, including after deserialization.
		/// </summary>
		private List<byte> __usedPensHistory;

		/// <summary>
		/// Background colour picked by the first Rotate call and reused by later ones, so repeated
		/// rotations of one sprite fill with the same colour; _rotateBgColSet records that the pick
		/// has been made.
		/// </summary>
		private Color _rotateBgCol;
		private bool _rotateBgColSet;

		private bool _UseInLevelDesigner = false;
		[DataMember]
		public bool UseInLevelDesigner
		{
			get { return _UseInLevelDesigner; }
			set { _UseInLevelDesigner = value; }
		}

		protected List<byte> _usedPensHistory
		{
			get
			{
				if (__usedPensHistory == null)
					__usedPensHistory = new List<byte>();
				return __usedPensHistory;
			}
		}

		/// <summary>
		/// Handlers are copied into a local before each call, so a handler removed on another
		/// thread cannot turn the field null between the check and the call.
		/// </summary>
		private SpriteChangedEventHandler SpriteChangedEvent;
		public delegate void SpriteChangedEventHandler();
		public event SpriteChangedEventHandler SpriteChanged
		{
			// Compare-exchange loop: combines with the delegate it read and retries if another
			// thread changed the field in the meantime, so no subscription is lost without taking
			// a lock.
			add
			{
				SpriteChangedEventHandler SpriteChangedEventHandler_Temp = SpriteChangedEvent;
				SpriteChangedEventHandler SpriteChangedEventHandler_Temp2;
				do
				{
					SpriteChangedEventHandler_Temp2 = SpriteChangedEventHandler_Temp;
					SpriteChangedEventHandler_Temp = System.Threading.Interlocked.CompareExchange(ref SpriteChangedEvent, (SpriteChangedEventHandler)System.Delegate.Combine(SpriteChangedEventHandler_Temp2, value), SpriteChangedEventHandler_Temp);
				} while (SpriteChangedEventHandler_Temp != SpriteChangedEventHandler_Temp2);
			}
			remove
			{
				SpriteChangedEventHandler SpriteChangedEventHandler_Temp = SpriteChangedEvent;
				SpriteChangedEventHandler SpriteChangedEventHandler_Temp2;
				do
				{
					SpriteChangedEventHandler_Temp2 = SpriteChangedEventHandler_Temp;
					SpriteChangedEventHandler_Temp = System.Threading.Interlocked.CompareExchange(ref SpriteChangedEvent, (SpriteChangedEventHandler)System.Delegate.Remove(SpriteChangedEventHandler_Temp2, value), SpriteChangedEventHandler_Temp);
				} while (SpriteChangedEventHandler_Temp != SpriteChangedEventHandler_Temp2);
			}
		}

		public abstract IDictionary<byte, ColourDescription> PenColours { get; }

		public abstract void ImportImage(Bitmap aBMP, ImageImportParameters @params, bool canChangeInks = false);

		public abstract byte[] GenerateLineScreenBytes(int y);

		public SpriteBase()
		{
			UseInLevelDesigner = false;
			initialise(new StreamingContext());
		}

		/// <summary>
		/// Deserialization runs neither constructors nor field initialisers, and the undo and redo
		/// lists are not data members, so they are recreated here.
		/// </summary>
		[OnDeserialized()]
		void initialise(StreamingContext sc)
		{
			_undoPixels = new List<byte[]>();
			_redoPixels = new List<byte[]>();
		}

		/// <summary>
		/// The undo and redo lists come from the field initialisers on this path.
		/// </summary>
		public SpriteBase(int aWidth, int aHeight)
		{
			UseInLevelDesigner = false;

			Width = aWidth;
			Height = aHeight;

			pixels = new byte[Width * Height + 1];
		}

		public virtual string Category
		{
			get { return "Sprites"; }
		}

		/// <summary>
		/// Width and height are one less than the sprite's, so an 8 by 8 sprite gives (0, 0, 7, 7).
		/// </summary>
		public System.Drawing.Rectangle Rect
		{
			get { return new System.Drawing.Rectangle(0, 0, Width - 1, Height - 1); }
		}

		public virtual float PixelAspectRatioWidth
		{
			get { return 1; }
		}

        /// <summary>
        /// Allows you to specify an attribute block contained within the image to align
        /// the enumeration to. This can be useful if, say, you want to draw a custom 
        /// cursor on top of another sprite.
        /// </summary>
		[System.Runtime.CompilerServices.IndexerName("AllPixels")]
		public IEnumerable<PixelPoint> this[Point? inSameAttBlockAs = null]
		{
			get
			{
				// Snaps the point down to the corner of its attribute block. For example, with 4x8
				// blocks, point (5,13) gives the rectangle (4,8,4,8). Without a block size or a
				// point, the whole sprite is enumerated. A block at the edge is clipped to the
				// sprite, for example a 21-row sprite's last 4x8 block holds rows 16 to 20.
				var srcRects = AttributeBlockSize != null && inSameAttBlockAs != null
					? new Rectangle(checked(inSameAttBlockAs.Value.X / AttributeBlockSize.Value.Width * AttributeBlockSize.Value.Width),
					               checked(inSameAttBlockAs.Value.Y / AttributeBlockSize.Value.Height * AttributeBlockSize.Value.Height),
					               AttributeBlockSize.Value.Width,
					               AttributeBlockSize.Value.Height)
					: new Rectangle(0, 0, Width, Height);

				// Pixels are read lazily, row by row, so they reflect the sprite when the result
				// is enumerated, not when the indexer was called.
				Func<Rectangle, IEnumerable<PixelPoint>> iteratePixels = (rect) =>
				{
					return Enumerable.Range(rect.Top, rect.Height).SelectMany(y => Enumerable.Range(rect.Left, rect.Width).Select(x => new PixelPoint
					{
						Location = new Point(x, y),
						Ink = GetPixel(x, y)
					}));
				};

				return iteratePixels(Rectangle.Intersect(srcRects, new Rectangle(0, 0, Width, Height)));
			}
		}


		/// <summary>
		/// Null means the sprite has no attribute blocks; with null the gridline checks always
		/// return false and the indexer covers the whole sprite.
		/// </summary>
		protected virtual Size? AttributeBlockSize
		{
			get { return null; }
		}

		/// <summary>
		/// True on block boundaries: with 4-wide blocks, x = 0, 4, 8 and so on.
		/// </summary>
		public bool DrawMinorGridlineX(int x)
		{
			return AttributeBlockSize != null && x % AttributeBlockSize.Value.Width == 0;
		}

		public bool DrawMinorGridlineY(int y)
		{
			return AttributeBlockSize != null && y % AttributeBlockSize.Value.Height == 0;
		}

		/// <summary>
		/// No bounds check: x must lie in 0 to Width - 1, since x = Width with y = 0 reads pixel
		/// (0, 1).
		/// </summary>
		public byte GetPixel(int x, int y)
		{
			return pixels[x + y * Width];
		}

		/// <summary>
		/// Copies the overlap and fills any new area with pen 0; growing 4x4 to 6x4 keeps columns 0
		/// to 3 and sets 4 and 5 to 0, while shrinking crops the right and bottom. The pixels are
		/// built in a separate sprite whose array is then taken over.
		/// </summary>
		public void Resize(int newWidth, int newHeight)
		{
			var newSprite = new CPCSprite(newWidth, newHeight);

			for (int x = 0; x <= (newWidth - 1); x++)
			{
				for (int y = 0; y <= (newHeight - 1); y++)
				{
					bool fullRefreshReq = false;
					if (x < this.Width && y < this.Height)
					{
						newSprite.SetPixel(x, y, GetPixel(x, y), ref fullRefreshReq);
					}
					else
					{
						newSprite.SetPixel(x, y, 0, ref fullRefreshReq);
					}
				}
			}

			//copy in new settings
			this.Width = newWidth;
			this.Height = newHeight;
			this.pixels = newSprite.pixels;
			// Undo and redo snapshots hold the old size, so they cannot be restored any more.
			_undoPixels.Clear();
			_redoPixels.Clear();
			_version++;
		}

		/// <summary>
		/// Renders at three times scale, rotates, scales back to the sprite's size, imports into a
		/// copy without dithering and then marks fully transparent pixels as pen 255. The copy is
		/// returned.
		/// </summary>
		internal SpriteBase Rotate(int rotationDegs, Extensions.ERotateOptions opts, bool antiAlias)
		{
			var sprBitmap = (Bitmap)GetImage(3);
			// The lock keeps the check-then-set of the background colour atomic when rotations run
			// at once. If any pixel already uses pen 255 the background is transparent; otherwise
			// it is the first colour returned by Extensions.ColorTableMostCommonFirst for the
			// rendered bitmap.
			lock (this)
			{
				if (!_rotateBgColSet)
				{
					_rotateBgColSet = true;
					if (this[null].Any(px => px.Ink == 255))
						_rotateBgCol = Color.Transparent;
					else
						using (var copy = (System.Drawing.Bitmap)sprBitmap.Clone())
							_rotateBgCol = System.Linq.Enumerable.First<Color>(Extensions.ColorTableMostCommonFirst(copy, null, false));
				}
			}
			System.Drawing.Color bgCol = _rotateBgCol;

			// http://stackoverflow.com/questions/89013/transparent-backgrounds-and-antialiasing-with-system-drawing

			var rotated = (Extensions.RotateImage(sprBitmap, rotationDegs, bgCol, opts)); // you can try Color.Transparent too           
			sprBitmap.Dispose();
			sprBitmap = (Bitmap)Extensions.Resize(rotated, this.Width, this.Height, antiAlias);
			rotated.Dispose();

			// dither based on matched colours here
			var newSprite = (SpriteBase)this.MakeCopy(false);
			newSprite.ImportImage(sprBitmap, new ImageImportParameters() { DitherSize = 0 }); //no dithering to keep background check happy

			// Pixels left fully transparent by the rotation become pen 255, the same pen the
			// background check above looks for.
			Func<int, int, Color> fGetPixel = Extensions.GetPixelNativeFn(sprBitmap);
			foreach (int px in Enumerable.Range(0, sprBitmap.Width))
			{
				foreach (int py in Enumerable.Range(0, sprBitmap.Height))
				{
					//handle transparency
					var col = fGetPixel(px, py);
					if (col.A == 0) //if we had transparency in the original image, keep it in the sprite we've generated
					{
						bool fullRefreshReq = false;
						newSprite.SetPixel(px, py, 255, ref fullRefreshReq);
					}
				}
			}
			sprBitmap.Dispose();
			return newSprite;
		}

		/// <summary>
		/// Call before an edit. The clone keeps the snapshot apart from later in-place writes, and
		/// a new edit empties the redo list.
		/// </summary>
		public void CreateUndoPoint()
		{
			var newPixels = (byte[])this.pixels.Clone();
			_undoPixels.Add(newPixels);
			if (_undoPixels.Count > 100)
			{
				_undoPixels.RemoveAt(0);
			}
			_redoPixels.Clear();
		}

		/// <summary>
		/// Whole arrays move between the lists and the sprite without copying, which holds because
		/// every snapshot was cloned when it was taken.
		/// </summary>
		public void Undo()
		{
			if (_undoPixels.Count > 0)
			{
				var prevPixels = _undoPixels[_undoPixels.Count - 1];
				_redoPixels.Insert(0, this.pixels);
				this.pixels = prevPixels;
				_undoPixels.Remove(prevPixels);

				_version++;

				var hdr = SpriteChangedEvent;
				if (hdr != null)
					hdr();
			}
		}

		public void Redo()
		{
			if (_redoPixels.Count > 0)
			{
				_undoPixels.Add(this.pixels);
				this.pixels = _redoPixels[0];
				_redoPixels.RemoveAt(0);

				_version++;

				var hdr = SpriteChangedEvent;
				if (hdr != null)
					hdr();
			}
		}

		/// <summary>
		/// In this class the write goes straight to setPixelNoRules, and fullRefreshReq is left
		/// untouched.
		/// </summary>
		public virtual void SetPixel(int x, int y, byte pen, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool fullRefreshReq)
		{
			setPixelNoRules(x, y, pen);
		}

		/// <summary>
		/// SpriteBase's own write, without the colour-clash repair that subclasses add to SetPixel.
		/// The flips swap pixels through it, because repairing a cell whose pixels are only half
		/// swapped would recolour pixels not swapped yet.
		/// </summary>
		private void setPixelNoRules(int x, int y, byte pen)
		{
			if ((x < Width) && y < Height && x >= 0 && y >= 0)
			{
				pixels[x + y * Width] = pen;

				var hdr = SpriteChangedEvent;
				if (hdr != null)
					hdr();
			}

			// Moves the pen to the end of the history, so each pen appears once: history [1, 3, 2]
			// after drawing with 3 becomes [1, 2, 3].
			lock (this)
			{
				_version++;
				_usedPensHistory.RemoveAll(b => b == pen);
				_usedPensHistory.Add(pen);
			}
		}

		/// <summary>
		/// Four-way flood fill. It first collects every connected pixel of the starting pen,
		/// breadth first, and only then writes, so the writes cannot change which pixels match. The
		/// HashSet stops a pixel queued twice from being taken twice. Filling with the pen already
		/// there does nothing.
		/// </summary>
		public void FillFromPixel(int x, int y, byte pen)
		{
			if ((x < Width) && y < Height && x >= 0 && y >= 0)
			{
				byte colorToReplace = this.GetPixel(x, y);
				if (colorToReplace != pen)
				{
					Queue<Point> theQueue = new Queue<Point>();

					var cellsToReplace = new HashSet<Point>();

					theQueue.Enqueue(new Point(x, y));

					while (theQueue.Count > 0)
					{
						Point currentPixel = theQueue.Dequeue();
						if (this.GetPixel(currentPixel.X, currentPixel.Y) == colorToReplace && !cellsToReplace.Contains(currentPixel))
						{
							// we have a match:
							cellsToReplace.Add(currentPixel);

							//enqueue the next pixels
							if (currentPixel.X > 0)
								theQueue.Enqueue(new Point(currentPixel.X - 1, currentPixel.Y));

							if (currentPixel.X < Width - 1)
								theQueue.Enqueue(new Point(currentPixel.X + 1, currentPixel.Y));

							if (currentPixel.Y > 0)
								theQueue.Enqueue(new Point(currentPixel.X, currentPixel.Y - 1));

							if (currentPixel.Y < Height - 1)
								theQueue.Enqueue(new Point(currentPixel.X, currentPixel.Y + 1));
						}
					}

					//do the fill
					foreach (var pt in cellsToReplace)
					{
						bool fullRefreshReq = false;
						// Goes through SetPixel, so any rules a subclass adds apply to each filled
						// pixel.
						this.SetPixel(pt.X, pt.Y, pen, ref fullRefreshReq);
					}

					_version++;

					var hdr = SpriteChangedEvent;
					if (hdr != null)
						hdr();
				}
			}
		}

		/// <summary>
		/// The two indices meet in the middle: for width 5 it swaps columns 0 and 4 and columns 1
		/// and 3, and column 2 stays.
		/// </summary>
		public void FlipHorizontal()
		{
			CreateUndoPoint();
			for (int y = 0; y <= (Height - 1); y++)
			{
				for (int x = 0, x2 = Width - 1; x < x2; x++, x2--)
				{
					byte sLeft = this.GetPixel(x, y);
					byte sRight = this.GetPixel(x2, y);
					setPixelNoRules(x, y, sRight);
					setPixelNoRules(x2, y, sLeft);
				}
			}

			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();

		}

		/// <summary>
		/// Same swap as FlipHorizontal but down each column; an odd middle row stays.
		/// </summary>
		public void FlipVertical()
		{
			CreateUndoPoint();

			for (int x = 0; x <= (Width - 1); x++)
			{
				for (int y = 0, y2 = Height - 1; y < y2; y++, y2--)
				{
					byte sTop = this.GetPixel(x, y);
					byte sBot = this.GetPixel(x, y2);
					setPixelNoRules(x, y, sBot);
					setPixelNoRules(x, y2, sTop);
				}
			}
			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();
		}

		/// <summary>
		/// Works right to left so each source is read before it is overwritten. Column 0 keeps its
		/// value, so a row [1, 2, 3] becomes [1, 1, 2].
		/// </summary>
		public void ScrollRight()
		{
			CreateUndoPoint();
			for (int y = 0; y <= (Height - 1); y++)
			{
				for (int x = Width - 1; x >= 1; x--)
				{
					bool fullRefreshReq = false;
					this.SetPixel(x, y, GetPixel(x - 1, y), ref fullRefreshReq);
				}
			}

			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();
		}

		/// <summary>
		/// Works left to right; the last column keeps its value, so [1, 2, 3] becomes [2, 3, 3].
		/// </summary>
		public void ScrollLeft()
		{
			CreateUndoPoint();
			for (int y = 0; y <= (Height - 1); y++)
			{
				for (int x = 0; x <= (Width - 2); x++)
				{
					bool fullRefreshReq = false;
					this.SetPixel(x, y, GetPixel(x + 1, y), ref fullRefreshReq);
				}
			}

			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();
		}

		/// <summary>
		/// Works top down; the bottom row keeps its value.
		/// </summary>
		public void ScrollUp()
		{
			CreateUndoPoint();
			for (int x = 0; x <= (Width - 1); x++)
			{
				for (int y = 0; y <= (Height - 2); y++)
				{
					bool fullRefreshReq = false;
					this.SetPixel(x, y, this.GetPixel(x, y + 1), ref fullRefreshReq);
				}
			}

			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();
		}

		/// <summary>
		/// Works bottom up; the top row keeps its value.
		/// </summary>
		public void ScrollDown()
		{
			CreateUndoPoint();
			for (int x = 0; x <= (Width - 1); x++)
			{
				for (int y = Height - 1; y >= 1; y--)
				{
					bool fullRefreshReq = false;
					this.SetPixel(x, y, this.GetPixel(x, y - 1), ref fullRefreshReq);
				}
			}

			var hdr = SpriteChangedEvent;
			if (hdr != null)
				hdr();
		}

		public void Clear(byte aPen)
		{
			CreateUndoPoint();
			for (int y = 0; y <= (Height - 1); y++)
			{
				for (int x = 0; x <= (Width - 1); x++)
				{
					bool fullRefreshReq = false;
					this.SetPixel(x, y, aPen, ref fullRefreshReq);
				}
			}
		}

		/// <summary>
		/// Does nothing unless the sizes match. The copy goes through SetPixel, so this sprite's
		/// own rules apply.
		/// </summary>
		public void CopyPixelsFrom(SpriteBase src)
		{
			if (Width == src.Width && Height == src.Height)
			{
				foreach (var px in src[null])
				{
					bool fullRefreshReq = false;
					this.SetPixel(px.Location.X, px.Location.Y, px.Ink, ref fullRefreshReq);
				}
			}
		}

		public override string GetCategory()
		{
			return Category;
		}

		public override string GetDescription()
		{
			// For example "16*8".
			return Width + "*" + Height;
		}

		public override void Delete()
		{
			SpriteSet.Current.ImageList.Remove(this);
		}

		/// <summary>
		/// Built afresh on every read. Each command returns true only when Batch Rotate added at
		/// least one sprite to the set.
		/// </summary>
		public override IDictionary<string, Func<bool>> CustomCommands
		{
			get
			{
                ListDictionary<String, Func<Boolean>> iDictionary
                    = new ListDictionary<string, Func<bool>>();
				iDictionary["Export to bitmap file"] = () =>
				{
					// With a ratio other than 1 the user can keep wide pixels or export them one
					// pixel wide.
					var AspectRatio = PixelAspectRatioWidth;
					if (AspectRatio != 1)
					{
						var r1 = vb.MsgBox("Retain aspect ratio (YES), or make all pixels width 1(NO)?", MsgBoxStyle.OkCancel | MsgBoxStyle.Question | MsgBoxStyle.AbortRetryIgnore, null);
						if (r1 == MsgBoxResult.Cancel)
							return false;
						else if (r1 == MsgBoxResult.No)
							AspectRatio = 1;
					}

					// Scale 1 with the chosen ratio: a 10-wide sprite with ratio 2 exports 20
					// pixels wide.
					var img = getImageInt(1, AspectRatio);

					var saveDlg = new SaveFileDialog() { DefaultExt = "bmp", AddExtension = true, Filter = "BMP|*.bmp" };
					if (saveDlg.ShowDialog() == DialogResult.OK)
					{
						img.Save(saveDlg.FileName, ImageFormat.Bmp);
					}
					saveDlg.Dispose();
					img.Dispose();
					return false;
				};

				iDictionary["Batch Rotate"] = () =>
				{
					var results = dialogBulkRotate.ShowGetCopies(this).ToList();
					foreach (var img in results)
					{
						SpriteSet.Current.ImageList.Add(img);
					}
					return results.Any();
				};

				// Only offered while a debugger is attached.
				if (System.Diagnostics.Debugger.IsAttached)
				{
					iDictionary["Generate Compiled Mask"] = () =>
					{
						var comment = "";
						Action<string> emitCode = (txt) => { comment += txt + "\r\n"; };
						
						var me = this;
						var maskTable = AmstradBase.MaskTable(SpriteSet.Current.Mode).ToList();
						// Pass 0 covers whole lines, pass 1 only the first two bytes of each line
						// and pass 2 the bytes from index 2 on; bytes outside the pass, or with
						// mask 0xff, emit nothing.
						foreach (int pass in Enumerable.Range(0, 3))
						{
							emitCode("\r\n\r\n_DrawBlock:: " + (pass == 2 ? "Right" : (pass == 1 ? "Left" : "")));

							foreach (var line in Enumerable.Range(0, me.Height))
							{
								emitCode("; Line " + line);
								int pixelNum = 0;
								var bytezz = me.GenerateLineScreenBytes(line).ToList();
								foreach (var pixel in bytezz)
								{
									var mask = maskTable[pixel];
									if (mask == 0xff || (pass == 1 && pixelNum >= 2) || (pass == 2 && pixelNum < 2)) { }
									else if (mask == 0x00) { emitCode("ld a, (hl)"); emitCode("ld (de), a"); }
									else if (mask == 0x55) { emitCode("ld a, (de)"); emitCode("and #0x55    ; solid, trans"); emitCode("or (hl)"); emitCode("ld (de), a  ; write back to screen"); }
									else if (mask == 0xAA) { emitCode("ld a, (de)"); emitCode("and #0xAA    ; solid, trans"); emitCode("or (hl)"); emitCode("ld (de), a  ; write back to screen"); }

									pixelNum++;
									emitCode("inc hl");
									// Every byte advances hl; de moves on by one, except after the
									// last byte of a line, where it steps back three and the
									// nextLine macro is emitted.
									if (pixelNum == bytezz.Count) { emitCode("dec de"); emitCode("dec de"); emitCode("dec de"); emitCode("nextLine"); }
									else emitCode("inc de");
								}
							}
							emitCode("ret\r\n");
						}
						return false;
					};
				}
				return iDictionary;
			}
		}

		/// <summary>
		/// Top to bottom by default; subclasses may reorder the rows.
		/// </summary>
		public virtual IEnumerable<int> RowOutputOrder()
		{
			return Enumerable.Range(0, Height);
		}

		public virtual string GenerateComment()
		{
			return null;
		}

		public virtual IDictionary<string, IEnumerable<IGrouping<int, byte>>> GenerateAttributeBlockBytes()
		{
			return null;
		}

		public Image GetImage(int scaleFactor = 1)
		{
			return getImageInt(scaleFactor, PixelAspectRatioWidth);
		}

		/// <summary>
		/// The bitmap width is rounded up: width 5 at scale 3 with ratio 1.5 gives 22.5 and so 23
		/// pixels. Pens missing from PenColours are left at the cleared background.
		/// </summary>
		private System.Drawing.Image getImageInt(int scaleFactor, float aspectRatio)
		{
			System.Drawing.Bitmap mapBitmap = new System.Drawing.Bitmap((int)Math.Round(Math.Ceiling((double)(this.Width * scaleFactor*aspectRatio))), this.Height * scaleFactor, PixelFormat.Format32bppArgb);
			using (System.Drawing.Graphics g = Graphics.FromImage(mapBitmap))
			{
				g.Clear(Color.FromArgb(16777215));

				var dictColours = Extensions.AsDictionary(PenColours);

				for (int x = 0; x <= (Width - 1); x++)
				{
					for (int y = 0; y <= (Height - 1); y++)
					{
						var b = GetPixel(x, y);

						ColourDescription ink = null;
						dictColours.TryGetValue(b, out ink);
						if (ink != null)
						{
							using (var brush = new SolidBrush(ink.Colour))
								g.FillRectangle(brush, checked(x * scaleFactor*aspectRatio), checked(y * scaleFactor), scaleFactor * aspectRatio, scaleFactor);
						}
					}
				}
			}
			return mapBitmap;
		}

		/// <summary>
		/// When the size already matches and forceNew is false, the same image is returned, cast to
		/// Bitmap, rather than a new one.
		/// </summary>
		public static Bitmap CreateThumbnail(Image img, int w, int h, bool forceNew = false)
		{
			if (img.Width != w || img.Height != h || forceNew)
			{
				var newimg = new Bitmap(w, h);
				var imgGraph = Graphics.FromImage(newimg);
				imgGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				// The whole picture is scaled into the new size (the source-rectangle form leaves one
				// dimension unscaled under Mono's drawing library when the other already matches).
				imgGraph.DrawImage(img, new Rectangle(0, 0, w, h));
				imgGraph.Dispose();
				var f = new Form();
				var pb = new PictureBox();
				pb.Image = newimg;
				f.Controls.Add(pb);
				f.Dispose();
				return newimg;
			}
			else
				return (Bitmap)img;

		}

		/// <summary>
		/// Sums squared differences in hue, saturation and brightness. Hue runs up to 180 degrees
		/// while the other two run from 0 to 1, so hue dominates: hues 10 and 350 differ by 20,
		/// which counts 400. An exact match returns at once, and an empty palette gives black.
		/// </summary>
		protected Color findClosestColourHSL(Color matchColour, Color[] colours)
		{
			double dist = double.MaxValue;
			double hue = matchColour.GetHue();
			double sat = matchColour.GetSaturation();
			double lum = matchColour.GetBrightness();
			Color closestColour = Color.Black;
			foreach (var c in colours)
			{
				// Hue is an angle, so the difference goes the shorter way round: 359 and 1 are 2 apart.
				var dh = Math.Abs(c.GetHue() - hue);
				var h = Math.Pow(Math.Min(dh, 360 - dh), 2);
				var s = Math.Pow(c.GetSaturation() - sat, 2);
				var l = Math.Pow(c.GetBrightness() - lum, 2);

				double newdist = h + s + l;

				if (newdist == 0)
				{
					return c; // exact match
				}

				if (newdist < dist)
				{
					dist = newdist;
					closestColour = c;
				}
			}
			return closestColour;

		}

		/// <summary>
		/// Squared RGB distance: (255, 0, 0) against (250, 10, 0) gives 25 + 100 = 125. An exact
		/// match returns at once, and an empty palette gives black.
		/// </summary>
		protected static Color findClosestColour(Color matchColour, Color[] colours)
		{
			double dist = double.MaxValue;
			double r1 = matchColour.R;
			double g1 = matchColour.G;
			double b1 = matchColour.B;
			Color closestColour = Color.Black;
			foreach (var c in colours)
			{
				var r = Math.Pow(c.R - r1, 2);
				var g = Math.Pow(c.G - g1, 2);
				var b = Math.Pow(c.B - b1, 2);

				double newdist = r + g + b;

				if (newdist == 0)
				{
					return c; // exact match
				}

				if (newdist < dist)
				{
					dist = newdist;
					closestColour = c;
				}
			}
			return closestColour;
		}
	}
}
